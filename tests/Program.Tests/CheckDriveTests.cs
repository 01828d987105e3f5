using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Mono.Unix.Native;
using Xunit;

// The check-a-drive job: checks through the main window (clean, problem and repair, cancel), the checker run through
// ProcessRunner, the volume map through FragmentationAnalyzer and RangeBarChartPanel, and the problem notice.
public class CheckDriveTests : IClassFixture<CheckDriveTests.Drives>
{
    static readonly Type Runner = typeof(MainForm).Assembly.GetType("ProcessRunner");
    static readonly AbFlexTrans.LanguageInfo Language = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    readonly MainForm form;
    readonly Drives drives;

    // The main window, started with two folders bound as drives of their own (as root): one clean, one with a
    // broken link. Its handle is made, as showing it would, so the checker's events reach the window's thread.
    public class Drives : IDisposable
    {
        public readonly string Clean = Bind("clean"), Broken = Bind("broken");
        public readonly OtherJobsTests.Window Window = new OtherJobsTests.Window();

        public Drives()
        {
            IntPtr handle = Window.Form.Handle;
        }

        static string Bind(string name)
        {
            string folder = NewFolder(name), drive = "/mnt/CheckDriveTest" + Guid.NewGuid().ToString("N");
            if (name == "broken")
                Syscall.symlink(Path.Combine(folder, "nowhere"), Path.Combine(folder, "dead"));
            Directory.CreateDirectory(drive);
            Process.Start("mount", "--bind " + folder + " " + drive).WaitForExit();
            return drive;
        }

        public void Dispose()
        {
            Window.Dispose();
            foreach (string drive in new[] { Clean, Broken })
            {
                Process.Start("umount", drive).WaitForExit();
                Directory.Delete(drive);
            }
        }
    }

    public CheckDriveTests(Drives fixture)
    {
        drives = fixture;
        form = fixture.Window.Form;
    }

    object Field(string name)
    {
        return typeof(MainForm).GetField(name, All).GetValue(form);
    }

    // Checks the folder as the drive buttons do, answers each dialog of the run once, and returns the dialogs
    // once the drive buttons are enabled again.
    List<Form> CheckThroughTheWindow(string folder, Action<Form> answer, Action whileRunning = null)
    {
        var dialogs = new List<Form>();
        var driveButton = ((List<DevExpress.XtraBars.BarButtonItem>)Field("mDriveButtonList"))[0];
        OtherJobsTests.WhileAnswering(dialog =>
        {
            if (!dialogs.Contains(dialog))
            {
                dialogs.Add(dialog);
                answer(dialog);
            }
        }, () =>
        {
            typeof(MainForm).GetMethod("CheckSelectedDrive", All).Invoke(form, new object[] { folder });
            whileRunning?.Invoke();
            OtherJobsTests.WaitFor(() => driveButton.Enabled);
            return 0;
        });
        Assert.True(driveButton.Enabled);
        return dialogs;
    }

    [Fact]
    public void CleanCheckShowsTheResultsAndRecordsTheCheck()
    {
        List<Form> dialogs = CheckThroughTheWindow(drives.Clean, dialog => dialog.Close());
        Assert.IsType<MessageDialog>(Assert.Single(dialogs));
        Assert.True(((Dictionary<string, bool>)Field("mCheckedDrives"))[drives.Clean]);
        Assert.Equal(StatusLevel.green, ((DriveStatusPanel)Field("mDriveStatusPanel")).RefreshReminderStatus());
    }

    // Problems: the notice; Yes runs the check again elevated (-RETINACHECK), which asks to confirm the repair;
    // Yes runs it interactively, and the repair warning is shown and remembered for the drive.
    [Fact]
    public void ProblemsLeadThroughTheNoticeAndTheElevatedRunToTheConfirmedRepair()
    {
        List<Form> dialogs = CheckThroughTheWindow(drives.Broken, dialog =>
        {
            if (dialog is UpdateNoticeForm)
                typeof(UpdateNoticeForm).GetMethod("CommandLink_Click", All).Invoke(dialog, new object[] { null, EventArgs.Empty });
            else
                dialog.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
        });
        Assert.IsType<UpdateNoticeForm>(dialogs[0]);
        Assert.Equal(new[] { Language.GetEntry("TID_SMART_CORRECTION"), Language.GetEntry("TID_SMART_WARNING") }, dialogs.Skip(1).Select(d => d.Text));
        var settings = (SettingsKeeper)Field("mSettings");
        Assert.NotNull(settings.GetEntry("WarningShown" + drives.Broken));
        settings.RemoveEntry(new SettingEntry { Key = "WarningShown" + drives.Broken });
    }

    // The repair warning of "/" is kept under that drive's own key, so another drive's problems still show.
    [Fact]
    public void ARepairWarningForOneDriveKeepsTheNoticeForAnother()
    {
        var settings = (SettingsKeeper)Field("mSettings");
        settings.SetEntry("WarningShown/", DateTime.Now);
        try
        {
            Assert.IsType<UpdateNoticeForm>(CheckThroughTheWindow(drives.Broken, dialog => dialog.Close())[0]);
        }
        finally
        {
            settings.RemoveEntry(new SettingEntry { Key = "WarningShown/" });
        }
    }

    [Fact]
    public void CancelEndsTheCheckerAndEnablesTheWindowWithoutADialog()
    {
        // The handler as the button's click calls it (a window that is not shown takes no PerformClick).
        var cancel = (Button)Field("mCancelButton");
        Assert.Empty(CheckThroughTheWindow("/", dialog => dialog.Close(), () => typeof(MainForm).GetMethod("mCancelButton_Click", All).Invoke(form, new object[] { cancel, EventArgs.Empty })));
        var process = (Process)Runner.GetField("proc", All).GetValue(Field("mProcessRunner"));
        Assert.True(process.HasExited);
        Assert.False(cancel.Enabled);
    }

    // A checker that ends with exit code -1 (set here on its last report, as a checker of that code would give it):
    // no dialog, and the window is enabled again.
    [Fact]
    public void ExitCodeMinusOneEnablesTheWindowWithoutADialog()
    {
        object runner = Field("mProcessRunner");
        var minusOne = new StatusChangedHandler(info => { if (info.GetProgress() == 100) Runner.GetMethod("SetExitCode").Invoke(runner, new object[] { (short)-1 }); });
        Runner.GetMethod("AddProgressHandler").Invoke(runner, new object[] { minusOne });
        try
        {
            Assert.Empty(CheckThroughTheWindow(drives.Clean, dialog => dialog.Close()));
        }
        finally
        {
            Runner.GetMethod("RemoveProgressHandler").Invoke(runner, new object[] { minusOne });
        }
    }

    static object RunChecker(string folder, List<int> progress)
    {
        object runner = Activator.CreateInstance(Runner);
        var done = new ManualResetEventSlim();
        Runner.GetMethod("AddProgressHandler").Invoke(runner, new object[] { new StatusChangedHandler(info => { lock (progress) progress.Add(info.GetProgress()); }) });
        Runner.GetMethod("AddFinishedHandler").Invoke(runner, new object[] { Delegate.CreateDelegate(Runner.GetNestedType("StepHandler"), done, "Set") });
        Runner.GetMethod("Start").Invoke(runner, new object[] { new CommandArgs(folder, false) });
        Assert.True(done.Wait(60000));
        return runner;
    }

    static string NewFolder(string name)
    {
        string folder = Path.Combine(Path.GetTempPath(), "CheckDriveTest" + Guid.NewGuid().ToString("N"), name);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "file.txt"), "text");
        return folder;
    }

    [Fact]
    public void CleanFolderRunsThroughTheThreeStagesAndExitsZero()
    {
        var progress = new List<int>();
        object runner = RunChecker(NewFolder("clean"), progress);
        Assert.Equal((short)0, Runner.GetMethod("GetExitCode").Invoke(runner, null));
        Assert.Equal(new[] { 0, 33, 66, 99, 100 }, progress.Distinct());
        var lines = (string[])Runner.GetMethod("GetOutputLines").Invoke(runner, null);
        Assert.DoesNotContain(lines, line => line != null && line.Contains('\0'));
    }

    // The volume of "/" ends on free clusters: its free run reaches the end of the volume.
    [Fact]
    public void FreeSpaceRunOfTheRootVolumeReachesItsEnd()
    {
        long space = 0;
        List<DiskInterop.FreeRun> runs = new FragmentationAnalyzer().GetFreeSpaceRuns("/", ref space);
        DiskInterop.FreeRun run = Assert.Single(runs);
        Assert.Equal(space, run.Start.Value + run.Length);
    }

    // A cluster number above 32 bits, split into halves for the device, joins back to itself.
    [Fact]
    public void ClusterNumberSplitIntoHalvesJoinsBackToItself()
    {
        const BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
        long lcn = 0x180000002L;
        object halves = typeof(LargeIntConverter).GetMethod("FromLong", statics).Invoke(null, new object[] { lcn });
        Assert.Equal(lcn, typeof(LargeIntConverter).GetMethod("ToLong", statics).Invoke(null, new[] { halves }));
    }

    // Before any skin is chosen the map takes the default skin's background.
    [Fact]
    public void MapThemeBeforeAnySkinIsChosenTakesTheDefaultBackground()
    {
        var panel = new RangeBarChartPanel();
        panel.ApplyTheme();
        Assert.Equal(System.Drawing.Color.FromArgb(255, 227, 239, 255), panel.BackColor);
    }

    static DevExpress.XtraCharts.Series Series(RangeBarChartPanel panel, string name)
    {
        return (DevExpress.XtraCharts.Series)typeof(RangeBarChartPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
    }

    static RangeBarChartPanel NewMap()
    {
        var panel = new RangeBarChartPanel();
        var run = new DiskInterop.FreeRun { Start = new DiskInterop.LargeInt { Low = 500000 }, Length = 500000 };
        panel.LoadSegments(1000000, new List<DiskInterop.FreeRun> { run });
        return panel;
    }

    // 1,000,000 clusters make 28 columns of 19 blocks (532); at 40% the first 213 blocks are drawn as checked, and a
    // lower percent after it keeps them.
    [Fact]
    public void ProgressMarksTheBlocksBeforeThePercentAsChecked()
    {
        RangeBarChartPanel panel = NewMap();
        panel.BuildSlotsByPercent(40);
        panel.BuildSlotsByPercent(30);
        Assert.Equal(213, Series(panel, "moveSeries").Points.Count);
    }

    // Blocks of 1,800 clusters: an extent ending in block 5 is marked bad, then reserved, then bad again after a
    // flush, and ends bad; one ending in block 540, past the 532 of the map, is skipped.
    [Fact]
    public void MarksFromTheScheduleShowTheLastStatusAndSkipBlocksPastTheMap()
    {
        RangeBarChartPanel panel = NewMap();
        Func<int, DiskInterop.FileExtentInfo> endingIn = block => new DiskInterop.FileExtentInfo { Runs = new[] { new DiskInterop.ClusterExtent { Finish = new DiskInterop.LargeInt { Low = block * 1800 } } } };
        panel.MarkFromSchedule(endingIn(5), ChartData.BAD);
        panel.MarkFromSchedule(endingIn(5), ChartData.RESERVED);
        panel.FlushChanges();
        panel.MarkFromSchedule(endingIn(5), ChartData.BAD);
        panel.MarkFromSchedule(endingIn(540), ChartData.BAD);
        panel.FlushChanges();
        Assert.Single(Series(panel, "badSeries").Points);
        Assert.Empty(Series(panel, "unAllocSeries").Points);
    }

    static UpdateNoticeForm NewNotice(SettingsKeeper settings, string[] lines)
    {
        return new UpdateNoticeForm(Language, lines, settings, 3);
    }

    // Program lines carry the two output markers of the string table; "ask later" keeps them for 7 days.
    [Fact]
    public void AskLaterKeepsTheListedProgramLinesFromPromptingAgain()
    {
        var settings = new SettingsKeeper(ManagerType.XmlFile, "CheckDriveTest" + Guid.NewGuid().ToString("N"));
        string[] lines = { "1 -14519534 (12) -14519526 first", "2 -14519534 (34) -14519526 second" };
        typeof(UpdateNoticeForm).GetMethod("AskLater_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(NewNotice(settings, lines), new object[] { null, EventArgs.Empty });
        UpdateNoticeForm again = NewNotice(settings, lines);
        again.Shown += (sender, e) => again.Close();
        Assert.Equal(DialogResult.No, again.ShowPrompt(null));
    }
}
