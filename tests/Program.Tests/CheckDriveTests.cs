using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Mono.Unix.Native;
using Xunit;

// The check-a-drive job: the checker run through ProcessRunner, the volume map through FragmentationAnalyzer and
// RangeBarChartPanel, and the problem notice (UpdateNoticeForm).
public class CheckDriveTests
{
    static readonly Type Runner = typeof(MainForm).Assembly.GetType("ProcessRunner");

    static object RunChecker(string folder, List<int> progress)
    {
        object runner = Activator.CreateInstance(Runner);
        var done = new ManualResetEventSlim();
        Runner.GetMethod("AddProgressHandler").Invoke(runner, new object[] { new StatusChangedHandler(info => { lock (progress) progress.Add(info.GetRank()); }) });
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
        Assert.Contains("Running Classifier 3/3 \"Checking links\"" + Environment.NewLine, lines);
        Assert.DoesNotContain(lines, line => line != null && line.Contains('\0'));
    }

    [Fact]
    public void BrokenLinkIsReportedAndGivesAProblemExitCode()
    {
        string folder = NewFolder("bad");
        Syscall.symlink(Path.Combine(folder, "nowhere"), Path.Combine(folder, "dead"));
        object runner = RunChecker(folder, new List<int>());
        Assert.Equal((short)3, Runner.GetMethod("GetExitCode").Invoke(runner, null));
        var lines = (string[])Runner.GetMethod("GetOutputLines").Invoke(runner, null);
        Assert.Contains("Broken link: " + Path.Combine(folder, "dead") + " -> " + Path.Combine(folder, "nowhere") + Environment.NewLine, lines);
    }

    // The kernel32 stand-in counts the blocks of "/" (statvfs) as clusters, used ones first: one free run to the end.
    [Fact]
    public void FreeSpaceRunOfTheRootVolumeFollowsItsBlockCounts()
    {
        Statvfs before, after;
        long space = 0;
        Syscall.statvfs("/", out before);
        List<DiskInterop.FreeRun> runs = new FragmentationAnalyzer().GetFreeSpaceRuns("/", ref space);
        Syscall.statvfs("/", out after);
        ulong scale = before.f_blocks / (1 << 22) + 1;
        Assert.Equal((long)(before.f_blocks / scale), space);
        DiskInterop.FreeRun run = Assert.Single(runs);
        Assert.InRange(run.Start.Value, (long)((before.f_blocks - before.f_bfree) / scale) - 1, (long)((after.f_blocks - after.f_bfree) / scale) + 1);
        Assert.Equal(space, run.Start.Value + run.Length);
    }

    // 1,000,000 clusters make 28 columns of 19 blocks (532); at 40% the first 213 blocks are drawn as checked.
    [Fact]
    public void ProgressMarksTheBlocksBeforeThePercentAsChecked()
    {
        var panel = new RangeBarChartPanel();
        var run = new DiskInterop.FreeRun { Start = new DiskInterop.LargeInt { Low = 500000 }, Length = 500000 };
        panel.LoadSegments(1000000, new List<DiskInterop.FreeRun> { run });
        panel.BuildSlotsByPercent(40);
        var moveSeries = (DevExpress.XtraCharts.Series)typeof(RangeBarChartPanel).GetField("moveSeries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        Assert.Equal(213, moveSeries.Points.Count);
    }

    static UpdateNoticeForm NewNotice(SettingsKeeper settings, string[] lines)
    {
        var language = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();
        return new UpdateNoticeForm(language, lines, settings, 3);
    }

    // Program lines carry the two output markers of the string table; "ask later" keeps them for 7 days.
    [Fact]
    public void AskLaterKeepsTheListedProgramLinesFromPromptingAgain()
    {
        var settings = new SettingsKeeper(ManagerType.XmlFile, "CheckDriveTest" + Guid.NewGuid().ToString("N"));
        string[] lines = { "1 -14519534 (12) -14519526 first", "2 -14519534 (34) -14519526 second" };
        typeof(UpdateNoticeForm).GetMethod("NotContainThisSpoolerEnSrv", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(NewNotice(settings, lines), new object[] { null, EventArgs.Empty });
        UpdateNoticeForm again = NewNotice(settings, lines);
        again.Shown += (sender, e) => again.Close();
        Assert.Equal(DialogResult.No, again.ShowPrompt(null));
    }
}
