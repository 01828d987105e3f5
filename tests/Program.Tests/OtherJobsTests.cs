/*
 * Drives MainForm's private handlers and fields by reflection and checks their effects: chart
 * data, layout tab pages, started processes, settings entries and requests logged by a local
 * update server. All tests share one window built by the Window fixture. WhileAnswering is the
 * common tool: a timer on the test's thread answers each modal dialog a call opens, so the call
 * can return. External effects are seen through shell scripts that append their argument to a .ran
 * file, and WaitFor pumps messages until that file appears. Each test gets its own temporary
 * folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using DevExpress.XtraBars;
using Microsoft.Win32;
using VelroRix.Model;
using Xunit;

// DriveCheck's other jobs through the main window's own handlers: details chart, companion tools, links,
// update check, newsletter, first-run question, crash path.
public class OtherJobsTests : IClassFixture<OtherJobsTests.Window>, IDisposable
{
    /// <summary>
    /// Shared by all tests and by the fixture, so expected texts come from the same string table
    /// the window uses.
    /// </summary>
    static readonly AbFlexTrans.LanguageInfo Language = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();
    /// <summary>
    /// Program is looked up by name in the global namespace of MainForm's assembly, and its static
    /// fields are set by reflection.
    /// </summary>
    static readonly Type ProgramType = typeof(MainForm).Assembly.GetType("Program");
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    // One main window for the class; its start dialogs (registration) are closed as they come.
    public class Window : IDisposable
    {
        public readonly MainForm Form;

        public Window()
        {
            // Program's static Language and Settings are set before the form is built, so they are
            // in place when MainForm's constructor runs.
            ProgramType.GetField("Language").SetValue(null, Language);
            ProgramType.GetField("Settings").SetValue(null, new SettingsKeeper(ManagerType.Registry, "-14520437"));
            Form = WhileAnswering(f => f.Close(), () => new MainForm());
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    readonly MainForm form;
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so each test gets its own folder.
    /// </summary>
    readonly string temp = Path.Combine(Path.GetTempPath(), "OtherJobsTests-" + Guid.NewGuid().ToString("N"));

    public OtherJobsTests(Window window)
    {
        form = window.Form;
        Directory.CreateDirectory(temp);
    }

    public void Dispose()
    {
        Directory.Delete(temp, true);
    }

    // Runs action while a timer hands each modal form that opens to answer.
    internal static T WhileAnswering<T>(Action<Form> answer, Func<T> action)
    {
        // A WinForms timer ticks only from a message loop on this thread. A modal dialog opened by
        // action runs such a loop, so the tick can answer it while action is still blocked showing
        // the dialog.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form dialog = null;
            // If several modal forms are open, the last one listed in OpenForms is answered, one
            // per tick.
            foreach (Form f in Application.OpenForms)
                if (f.Modal)
                    dialog = f;
            if (dialog != null)
                answer(dialog);
        };
        timer.Start();
        try
        {
            return action();
        }
        finally
        {
            // Stopping in finally keeps the timer from answering dialogs of later calls when
            // action throws.
            timer.Stop();
        }
    }

    object Call(string name, params object[] args)
    {
        // A wrong name makes GetMethod return null, and the call then throws. Exceptions from the
        // handler come back wrapped in TargetInvocationException.
        return typeof(MainForm).GetMethod(name, All).Invoke(form, args);
    }

    T Field<T>(string name)
    {
        return (T)typeof(MainForm).GetField(name, All).GetValue(form);
    }

    /// <summary>
    /// Depth-first search by Text that checks each control before its children and returns the
    /// first match, or null.
    /// </summary>
    static Control Find(Control parent, string text)
    {
        foreach (Control c in parent.Controls)
        {
            if (c.Text == text)
                return c;
            Control inner = Find(c, text);
            if (inner != null)
                return inner;
        }
        return null;
    }

    internal static void WaitFor(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        // Gives up silently after 10 seconds, leaving the caller's next assertion to report the
        // failure. DoEvents keeps this thread's dialogs and timers running while it waits.
        while (!done() && watch.Elapsed.TotalSeconds < 10)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    // A script that records its first argument (or its own path) in a file and returns that file.
    string Script(string path)
    {
        string record = path + ".ran";
        // ${1:-$0} is the first argument, or the script's own path when there is none. Each run
        // appends one line, so callers Trim the record and compare it with a single value.
        File.WriteAllText(path, "#!/bin/sh\necho \"${1:-$0}\" >> \"" + record + "\"\n");
        // The script must be executable so Process.Start and a PATH lookup can run it, which ties
        // these tests to a Unix-like system.
        Process.Start("chmod", "755 \"" + path + "\"").WaitForExit();
        return record;
    }

    [Fact]
    public void ExportButtonShowsTheDriveSpacePieOnTheDetailsPage()
    {
        // The clicked item's Tag is the drive path "/", and the assertions below expect the chart
        // for that drive.
        Call("driveDetailsButton_ItemClick", null, new ItemClickEventArgs(new BarButtonItem { Tag = "/" }));

        var drive = new DriveInfo("/");
        var slices = (List<DriveCheck.GUI.ChartElement>)Field<BindingSource>("chartElementBindingSource").DataSource;
        Assert.Equal(Language.GetEntry("TID_FREE_SPACE"), slices[0].Argument);
        Assert.Equal(Language.GetEntry("TID_USED_SPACE"), slices[1].Argument);
        // The free and used slices must add up to the drive's total size.
        Assert.Equal(drive.TotalSize, slices[0].Value + slices[1].Value);
        Assert.Equal(Language.GetEntry("TID_DRIVE_SPACE") + " / (" + FileSizeFormatter.FormatByteSize(drive.TotalSize) + ")",
            Field<DevExpress.XtraCharts.ChartControl>("chartControl1").Titles[0].Text);
        // Besides filling the chart, the click must switch the inner tabs to the details page.
        Assert.Same(Field<object>("mDetailsGroup"), Field<DevExpress.XtraLayout.TabbedControlGroup>("mInnerTabbedControlGroup").SelectedTabPage);
    }

    // The ribbon pages pick the overview or details page of the hidden layout tabs; the status report item shows
    // the status page.
    [Fact]
    public void RibbonPagesAndTheStatusReportItemShowTheirPages()
    {
        var ribbon = Field<DevExpress.XtraBars.Ribbon.RibbonControl>("mSmartControl");
        var inner = Field<DevExpress.XtraLayout.TabbedControlGroup>("mInnerTabbedControlGroup");
        var main = Field<DevExpress.XtraLayout.TabbedControlGroup>("mMainTabbedControlGroup");
        // Selecting the disks ribbon page must select the details page. The status item then
        // selects the disk information page in the main tabs, and the main ribbon page brings back
        // both the overview and the main pages.
        ribbon.SelectedPage = Field<DevExpress.XtraBars.Ribbon.RibbonPage>("mDisksTabPage");
        Assert.Same(Field<object>("mDetailsGroup"), inner.SelectedTabPage);
        Field<BarItem>("mStatusBarItem").PerformClick();
        Assert.Same(Field<object>("mDiskInformationGroup"), main.SelectedTabPage);
        ribbon.SelectedPage = Field<DevExpress.XtraBars.Ribbon.RibbonPage>("mMainTabPage");
        Assert.Same(Field<object>("mOverviewGroup"), inner.SelectedTabPage);
        Assert.Same(Field<object>("mMainGroup"), main.SelectedTabPage);
    }

    // The drive tool's key under HKEY_LOCAL_MACHINE holds the install path; the launch button starts path + exe name.
    [Fact]
    public void DriveLaunchButtonStartsTheToolRegisteredUnderLocalMachine()
    {
        // The script gets the tool's executable name inside temp. The registry value ends with a
        // slash because the path and the exe name are joined by plain concatenation.
        string record = Script(Path.Combine(temp, "-14528174"));
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("-14528128-14528156"))
            key.SetValue("-14528136", temp + "/");
        try
        {
            Call("mDriveLaunchButton_Click", null, EventArgs.Empty);
            WaitFor(() => File.Exists(record));
            // Run without arguments, the script records its own path, which proves this exact file
            // was started.
            Assert.Equal(Path.Combine(temp, "-14528174"), File.ReadAllText(record).Trim());
        }
        finally
        {
            // Deleted in finally, so a failing run leaves no key behind under LocalMachine.
            Registry.LocalMachine.DeleteSubKeyTree("-14528128-14528156");
        }
    }

    // OpenUrl goes through InternetTools.OpenURL, i.e. xdg-open here.
    [Fact]
    public void DriveBannerOpensItsAddressWithTheDesktopBrowser()
    {
        string record = Script(Path.Combine(temp, "xdg-open"));
        string path = Environment.GetEnvironmentVariable("PATH");
        // With temp first on PATH, the xdg-open script is found before any other. PATH is
        // process-wide, so it is restored in finally.
        Environment.SetEnvironmentVariable("PATH", temp + ":" + path);
        try
        {
            Call("mDriveBanner_Click", null, EventArgs.Empty);
            WaitFor(() => File.Exists(record));
            // The script records its first argument, the address handed to xdg-open.
            Assert.Equal(Language.GetEntry("TID_DRIVE_URL"), File.ReadAllText(record).Trim());
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
    }

    // Update site stand-in reached as the proxy; it also logs each request on the console.
    UpdateServer.UpdateServer StartServer(StringWriter console)
    {
        // Binding to port 0 lets the system pick a free port, which is read and then released so
        // the server can bind it.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new UpdateServer.UpdateServer(port, temp);
        server.Start();
        // DefaultWebProxy is process-wide: every WebRequest without a proxy of its own goes to
        // this server, whatever host it names. Callers save it first and restore it afterwards.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        // Wrapped in a synchronized writer, so requests logged from other threads can be written
        // safely.
        Console.SetOut(TextWriter.Synchronized(console));
        return server;
    }

    [Fact]
    public void CheckForUpdatesAsksTheUpdateSiteForTheProgramsUpdateInfo()
    {
        // The update info is written under temp, the folder the server was given, at the path the
        // program's request is expected to name.
        string folder = Path.Combine(temp, "updatedata", "v2", "-14522674");
        Directory.CreateDirectory(folder);
        UpdateInfo.WriteToFile(new UpdateInfo { ApplicationName = "-14522674", LatestApplicationVersion = 1.6f, LatestSettingsVersion = 1.0f }, Path.Combine(folder, "UpdateInfo.xml"));
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        TextWriter stdout = Console.Out;
        UpdateServer.UpdateServer server = StartServer(new StringWriter());
        string result = null;
        try
        {
            // Each tick looks for labelResult. Only once it is visible is its text taken and the
            // dialog closed, so earlier ticks leave the dialog running.
            WhileAnswering(dialog =>
            {
                Control label = dialog.Controls.Find("labelResult", true)[0];
                if (label.Visible)
                {
                    result = label.Text;
                    dialog.Close();
                }
            }, () => { MainForm.CheckForUpdates(Language, new SettingsKeeper(ManagerType.XmlFile, "OtherJobsTests" + Guid.NewGuid().ToString("N"))); return 0; });
        }
        finally
        {
            server.Stop();
            WebRequest.DefaultWebProxy = proxy;
            Console.SetOut(stdout);
        }
        // The no-update message means version 1.6 in the info is not counted as newer than the
        // running program.
        Assert.Equal(Language.GetEntry("AbCore.VelroRix.MessageSuccessNoUpdate"), result);
    }

    // A subscribed address is recorded in the program's settings.
    [Fact]
    public void NewsletterRecordsTheSubscribedAddress()
    {
        // The newsletter form is filled in and submitted. Every other modal dialog, such as the
        // answer box the subscription opens, is simply closed.
        WhileAnswering(dialog =>
        {
            if (dialog is AbNewsletterAbo.NewsletterAboGui)
            {
                dialog.Controls.OfType<TextBox>().First().Text = "someone@example.org";
                // After this tick: the answer box opens a nested loop, in which the timer must tick again.
                dialog.BeginInvoke((Action)((Button)Find(dialog, "Subscribe")).PerformClick);
            }
            else
                dialog.Close();
        }, () => Call("mNewsLetterItem_ItemClick", null, null));

        // The address must be stored in the form's own mSettings under NewsletterSubscription.
        Assert.Equal("someone@example.org", Field<SettingsKeeper>("mSettings").GetEntry("NewsletterSubscription").Value);
    }

    // Asked once; after Yes each start sends the usage request (here to the stand-in through the proxy).
    [Fact]
    public void FirstRunQuestionIsAskedOnceAndYesSendsTheUsageRequestAtEachStart()
    {
        // Program.Settings is swapped for a fresh store so the question counts as never asked. The
        // old value is put back in finally because the shared window and later tests use it.
        object settings = ProgramType.GetField("Settings").GetValue(null);
        ProgramType.GetField("Settings").SetValue(null, new SettingsKeeper(ManagerType.XmlFile, "OtherJobsTests" + Guid.NewGuid().ToString("N")));
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        TextWriter stdout = Console.Out;
        var console = new StringWriter();
        UpdateServer.UpdateServer server = StartServer(console);
        int asked = 0;
        try
        {
            // Two starts are imitated by calling the Shown handler twice on the same form.
            for (int start = 0; start < 2; start++)
                WhileAnswering(dialog =>
                {
                    // Every modal dialog counts as a question, and its Yes button is found by its
                    // text.
                    asked++;
                    ((Button)Find(dialog, "Yes")).PerformClick();
                }, () => Call("mainForm_Shown", null, EventArgs.Empty));
        }
        finally
        {
            server.Stop();
            WebRequest.DefaultWebProxy = proxy;
            Console.SetOut(stdout);
            ProgramType.GetField("Settings").SetValue(null, settings);
        }
        // One question for two starts, and two logged usage requests. Splitting on the request
        // prefix yields one more part than there are occurrences, hence the minus one.
        Assert.Equal(1, asked);
        Assert.Equal(2, console.ToString().Split(new[] { "GET http://stats.example/s3.php?enid=" }, StringSplitOptions.None).Length - 1);
    }

    // A crash switch reaches HandleException: the report is logged, the question asked; Yes (clicked with xdotool)
    // starts the helper from the program's folder and the program exits.
    [Fact]
    public void CrashSwitchReportsAsksStartsTheHelperAndExits()
    {
        // The program runs as its own mono process from the DriveCheck folder next to the test
        // assembly. HOME points at temp, so its logs land under temp/.local/share/DriveCheck.
        string folder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(OtherJobsTests).Assembly.Location), "..", "DriveCheck"));
        var start = new ProcessStartInfo("mono", "DriveCheck.exe -14520422") { WorkingDirectory = folder, UseShellExecute = false };
        start.EnvironmentVariables["HOME"] = temp;
        using (Process program = Process.Start(start))
        {
            // The question may show before it takes clicks: Yes is clicked until the program ends.
            for (int i = 0; i < 40 && !program.WaitForExit(500); i++)
                Process.Start("xdotool", "search --onlyvisible --name ^Yes$ mousemove --window %1 5 5 click 1").WaitForExit();
            Assert.True(program.HasExited);
        }
        string data = Path.Combine(temp, ".local", "share", "DriveCheck");
        // The crash report must be in the program's log, and the helper's log must show it was
        // started from the program's folder.
        Assert.Contains("System.Exception: -14520756", File.ReadAllText(Path.Combine(data, "DriveCheck.log")));
        Assert.Contains("crash helper started from " + folder, File.ReadAllText(Path.Combine(data, "crash-helper.log")));
    }
}
