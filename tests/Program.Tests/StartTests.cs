/*
 * Builds DriveStatusPanel instances for "/" on fresh settings stores, writes the data each status
 * reads, and checks the level the panel's refresh methods return. The other tests build MainForm
 * as the program does, show and close the splash screen, and exit during a check on a thread of
 * its own. Dialogs are answered and waits are done with OtherJobsTests.WhileAnswering and WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Xunit;

// The start job and the three maintenance statuses of DriveStatusPanel, on data written here.
public class StartTests
{
    static readonly AbFlexTrans.LanguageInfo Language = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();

    static DriveStatusPanel NewPanel(SettingsKeeper settings)
    {
        var panel = new DriveStatusPanel();
        // Each status concerns the root drive, the one whose data the tests write.
        panel.DrivePath = "/";
        panel.ApplyLanguage(Language);
        panel.LoadSettings(settings);
        return panel;
    }

    static SettingsKeeper NewSettings()
    {
        // A unique XmlFile store name gives each panel empty settings of its own.
        return new SettingsKeeper(ManagerType.XmlFile, "StartTest" + Guid.NewGuid().ToString("N"));
    }

    // DefragAgeEvaluator reads the date from the settings store named by the string table (the stand-in gives each id its own text).
    [Theory]
    [InlineData(3, StatusLevel.green)]
    [InlineData(10, StatusLevel.yellow)]
    [InlineData(30, StatusLevel.red)]
    public void HealthStatusFollowsTheAgeOfTheStoredDefragDate(int days, StatusLevel expected)
    {
        // The date goes into the Registry store and key the evaluator reads, not into the panel's
        // settings. Ages of 3, 10 and 30 days must give green, yellow and red.
        new SettingsKeeper(ManagerType.Registry, "-14525549").SetEntry("-14525853", DateTime.Now.AddDays(-days));
        Assert.Equal(expected, NewPanel(NewSettings()).RefreshHealthStatus());
    }

    [Fact]
    public void HealthStatusIsRedWithoutAnyDefragRecord()
    {
        var store = new SettingsKeeper(ManagerType.Registry, "-14525549");
        // The entry passed carries only the key, so the removal must match by key alone.
        store.RemoveEntry(new SettingEntry { Key = "-14525853" });
        Assert.Equal(StatusLevel.red, NewPanel(NewSettings()).RefreshHealthStatus());
    }

    [Theory]
    [InlineData(true, StatusLevel.green)]
    [InlineData(false, StatusLevel.yellow)]
    public void ReminderStatusShowsGreenOnlyAfterACompletedCheck(bool completed, StatusLevel expected)
    {
        var panel = NewPanel(NewSettings());
        // A check recorded as not completed must give yellow, not red.
        panel.RecordCheck(completed);
        Assert.Equal(expected, panel.RefreshReminderStatus());
    }

    [Fact]
    public void ReminderStatusIsRedForACheckOlderThanThirtyDays()
    {
        var settings = NewSettings();
        // Written directly as completed, but 31 days old, which must give red despite the
        // completion.
        settings.SetEntry(new SettingEntry { Key = "PreciseDefragCompleted", Value = "True", DateValue = DateTime.Now.AddDays(-31) });
        Assert.Equal(StatusLevel.red, NewPanel(settings).RefreshReminderStatus());
    }

    // TipStateStore's record for the drive ("/", its size and format); records of 35 days or more are dropped on load.
    [Theory]
    [InlineData(5, StatusLevel.green)]
    [InlineData(15, StatusLevel.yellow)]
    [InlineData(40, StatusLevel.red)]
    public void DriveStatusFollowsTheStoredTipRecord(int days, StatusLevel expected)
    {
        var drive = new DriveInfo("/");
        // The record must match the path, total size and format the panel sees for "/". At 40 days
        // it is dropped on load, so red there comes from having no record.
        var entry = new FileEntry("/", drive.TotalSize, drive.DriveFormat);
        new TipStateStore().SaveRecord(new TimedEntry(DateTime.Now.AddDays(-days), entry, new List<string>(), false));
        Assert.Equal(expected, NewPanel(NewSettings()).RefreshDriveStatus());
    }

    [Fact]
    public void MainWindowShowsTheRegistrationDialogAndListsTheFixedDrives()
    {
        Type program = typeof(MainForm).Assembly.GetType("Program");
        program.GetField("Language").SetValue(null, Language);
        program.GetField("Settings").SetValue(null, new SettingsKeeper(ManagerType.Registry, "-14520437"));

        string dialogTitle = null;
        // Each modal dialog's title is kept before it is closed, and the last one is asserted
        // below.
        using (var form = OtherJobsTests.WhileAnswering(dialog => { dialogTitle = dialog.Text; dialog.Close(); }, () => new MainForm()))
        {
            // mCheckedDrives maps drive paths to a bool, and "/" must be among its keys.
            var drives = (Dictionary<string, bool>)typeof(MainForm).GetField("mCheckedDrives", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("Registration", dialogTitle);
            Assert.Contains("/", drives.Keys);
        }
    }

    // The other version's splash, closed right after it is started, closes once its thread has made it.
    [Fact]
    public void SplashScreenClosedRightAfterItsStartCloses()
    {
        // CloseForm right after ShowSplashScreen must still end with a disposed form. WaitFor
        // polls for up to 10 seconds until SplashForm exists and is disposed.
        CheckDrive.SplashScreen.ShowSplashScreen(Language);
        CheckDrive.SplashScreen.CloseForm();
        OtherJobsTests.WaitFor(() => CheckDrive.SplashScreen.SplashForm != null && CheckDrive.SplashScreen.SplashForm.IsDisposed);
        Assert.True(CheckDrive.SplashScreen.SplashForm.IsDisposed);
    }

    // Exit from the app menu while "/" is being checked, in a window run as Program.Main runs it: the checker is
    // ended and the program closes without a dialog. Application.Exit ends its thread's loops: a thread of its own.
    [Fact]
    public void ExitDuringACheckEndsTheCheckerWithoutADialog()
    {
        Type program = typeof(MainForm).Assembly.GetType("Program");
        program.GetField("Language").SetValue(null, Language);
        var settings = new SettingsKeeper(ManagerType.Registry, "-14520437");
        // HTMPopupShown is stored as true in the Registry store the window reads through
        // Program.Settings.
        settings.SetEntry("HTMPopupShown", true);
        program.GetField("Settings").SetValue(null, settings);
        const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
        var dialogs = new List<string>();
        Process checker = null;
        // Building the form, Application.Run and the waits all happen on this thread, so the test
        // thread only starts and joins it.
        var thread = new Thread(() =>
        {
            MainForm form = OtherJobsTests.WhileAnswering(dialog => dialog.Close(), () => new MainForm());
            form.Shown += (sender, e) =>
            {
                // In Shown, the check of "/" starts, its Process is read from the runner's private
                // proc field, and then Exit is clicked.
                typeof(MainForm).GetMethod("CheckSelectedDrive", all).Invoke(form, new object[] { "/" });
                object runner = typeof(MainForm).GetField("mProcessRunner", all).GetValue(form);
                checker = (Process)runner.GetType().GetField("proc", all).GetValue(runner);
                ((DevExpress.XtraBars.BarItem)typeof(MainForm).GetField("mExitBarItem", all).GetValue(form)).PerformClick();
            };
            // Dialogs are recorded as well as closed, so the assertion at the end can prove that
            // none appeared.
            OtherJobsTests.WhileAnswering(dialog => { dialogs.Add(dialog.Text); dialog.Close(); }, () =>
            {
                Application.Run(form);
                // After Run returns, messages are pumped for 40 rounds of 50 ms, about 2 seconds,
                // so a late dialog would still be recorded.
                OtherJobsTests.WaitFor(() => checker.HasExited);
                for (int i = 0; i < 40; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                return 0;
            });
        });
        thread.Start();
        thread.Join();
        Assert.True(checker.HasExited);
        Assert.Empty(dialogs);
    }
}
