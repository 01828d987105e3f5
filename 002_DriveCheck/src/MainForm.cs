/*
 * Main window of a drive checker. At construction it lists the fixed, readable drives, builds a
 * check button and an export button for each one, draws the space charts for the first drive and
 * fills three status cards from DriveStatusPanel. A drive button starts a run on ProcessRunner.
 * Its progress, finished and cancelled callbacks may arrive off the UI thread, so each one
 * marshals itself with Invoke, and a self-stopping timer draws the stored progress onto the
 * free-space map. When a run ends, OnRunFinished picks a dialog from the exit code and may start
 * the run again elevated. mExiting, set only by CloseForm, makes late callbacks return before they
 * touch the closing form, and a refresh timer updates the status cards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using AbCommons.Internet;
using AbLiteRegistration;
using AbNewsletterAbo;
using AbSettingsKeeper;
using VelroRix;
using VelroRix.GUI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DriveCheck.GUI;
using log4net;

public sealed partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
    private static readonly ILog log = LogManager.GetLogger("MainForm");

    private const AbCommons.Enums.LicenseTypeEnum UpdateLicenseType = (AbCommons.Enums.LicenseTypeEnum)200;

    /// <summary>
    /// Both objects are taken from Program in the constructor and shared with every dialog opened
    /// from this form.
    /// </summary>
    readonly AbFlexTrans.LanguageInfo mTrans;
    readonly SettingsKeeper mSettings;

    /// <summary>
    /// Runs the check for one drive at a time; its three handlers are attached once, in the
    /// constructor.
    /// </summary>
    private readonly ProcessRunner mProcessRunner;
    /// <summary>
    /// Check buttons, one per accepted drive, in the same order as mExportDriveButtonList and as
    /// the keys added to mCheckedDrives; SetCorrectIcons relies on that shared order.
    /// </summary>
    private readonly List<BarButtonItem> mDriveButtonList;
    /// <summary>
    /// Keyed by drive name without the trailing backslash, e.g. "C:". The value stays false until
    /// SetCorrectIcons marks a drive whose run reached a results dialog.
    /// </summary>
    private readonly Dictionary<string, bool> mCheckedDrives;
    private readonly List<BarButtonItem> mExportDriveButtonList;
    /// <summary>
    /// Set by the cancel button, read by the progress and finished callbacks, and cleared at the
    /// end of OnRunFinished.
    /// </summary>
    private bool mCancelled;
    /// <summary>
    /// Latest percent reported by the runner; progressTimer_Tick draws it onto the map.
    /// </summary>
    private int mProgressPercent;
    private bool mExiting;
    /// <summary>
    /// Drive whose fragmentation map is redrawn when a run ends without starting another elevated
    /// run.
    /// </summary>
    private string mLastDrive;

    /// <summary>
    /// Used only to marshal UpdateHealthStatus onto the UI thread.
    /// </summary>
    private delegate void RefreshDelegate();

    public MainForm() {
        mTrans = Program.Language;
        mSettings = Program.Settings;

        // The registration check and the splash come before InitializeComponent, so they appear
        // before any control of this form exists; the drive loop below reports each drive on the
        // splash.
        LiteRegistrationDefaultGUI.ShowRegistrationDialogIfNecessary(mTrans, mSettings, AppDefaults.GetProductId());
        SplashForm.ShowSplash(mTrans);

        InitializeComponent();
        ApplyLanguage();
        SkinColors.InitializeLookAndFeel(components);

        // Both tab headers are hidden, so pages change only from code: SwitchToOverview,
        // SwitchToDetails, the ribbon page handler and the status item.
        mInnerTabbedControlGroup.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        mMainTabbedControlGroup.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

        mSmartControl.SelectedPage = mMainTabPage;
        mMainTabbedControlGroup.SelectedTabPage = mMainGroup;

        ShowStatusMessage(mTrans.GetEntry("TID_LOADING"));

        mDriveButtonList = new List<BarButtonItem>();
        mExportDriveButtonList = new List<BarButtonItem>();

        mProcessRunner = new ProcessRunner();
        // The handlers are attached before any run can start; runs need a drive button, and those
        // stay disabled until EnableUi at the end of the constructor.
        mProcessRunner.AddProgressHandler(new StatusChangedHandler(OnProgressChanged));
        mProcessRunner.AddFinishedHandler(new ProcessRunner.StepHandler(OnRunFinished));
        mProcessRunner.AddCancelledHandler(new ProcessRunner.StepHandler(OnRunCancelled));

        int driveCount = 0;
        string firstDrive = string.Empty;

        mCheckedDrives = new Dictionary<string, bool>();

        // Only fixed drives that DriveReadabilityChecker accepts are kept; an exception while
        // probing a drive skips just that drive.
        foreach (string s in Environment.GetLogicalDrives()) {
            DriveInfo drive;
            try {
                drive = new DriveInfo(s);
                if (drive.DriveType != DriveType.Fixed || !DriveReadabilityChecker.IsDriveReadable(drive)) continue;

                log.Debug("Drive " + drive.Name + " added, format=" + drive.DriveFormat);
            } catch {
                log.Debug("Drive impossible to add");
                continue;
            }

            // DriveInfo names end in a backslash, so "C:\" becomes "C:", the form used as
            // dictionary key, button tag and chart argument.
            string driveName = drive.Name.TrimEnd('\\');

            string message = mTrans.GetEntry("TID_DRIVE") + ": " + drive.Name;
            SplashForm.SetMessage(message);
            // mCheckedDrives, mDriveButtonList and mExportDriveButtonList all grow here, in the
            // same order.
            mCheckedDrives.Add(driveName, false);

            if (driveCount == 0) {
                firstDrive = driveName;
            }

            // New check buttons start disabled and use image 3; SetCorrectIcons later swaps a
            // checked drive's images to 86.
            var driveLetterButton = new BarButtonItem {
                Caption = "Drive " + driveName,
                ImageIndex = 3,
                LargeImageIndex = 3,
                RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large),
                LargeWidth = 80,
                Tag = driveName,
                Enabled = false
            };
            driveLetterButton.ItemClick += driveLetterButton_ItemClick;

            mDriveButtonList.Add(driveLetterButton);

            var driveLetterExportButton = new BarButtonItem {
                Caption = driveName + " Export",
                ImageIndex = 87,
                LargeImageIndex = 87,
                RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large),
                LargeWidth = 80,
                Enabled = false,
                Tag = driveName
            };
            driveLetterExportButton.ItemClick += driveDetailsButton_ItemClick;

            mExportDriveButtonList.Add(driveLetterExportButton);
            driveCount++;
        }

        mLastDrive = firstDrive;

        // The same check buttons are linked into both the main ribbon group and the application
        // menu.
        mDisksGroup.ItemLinks.AddRange(mDriveButtonList.ToArray());
        mAppMenu.ItemLinks.AddRange(mDriveButtonList.ToArray());
        mDetailGroup.ItemLinks.AddRange(mExportDriveButtonList.ToArray());

        // With no accepted drive the process ends here, before any chart is drawn for an empty
        // drive name.
        if (driveCount <= 0) {
            Environment.Exit(0);
        }

        // Every chart and status card is filled for the first drive before EnableUi makes the
        // drive buttons usable.
        UpdateFragmentationChart(firstDrive);

        mDriveStatusPanel.DrivePath = firstDrive;
        mDriveStatusPanel.LoadSettings(mSettings);
        UpdateSpaceChart(firstDrive);

        UpdateReminderStatus();
        UpdateHealthStatus();
        UpdateDriveStatus();
        EnableUi();

        // The exit item is added after the drive buttons, so it comes last in the application
        // menu.
        mAppMenu.AddItem(mExitBarItem);

        SplashForm.BeginClose();

        // The refresh timer (180000 ms in the designer, i.e. 3 minutes) starts only once the form
        // is fully built.
        mRefreshTimer.Enabled = true;
        SwitchToOverview();
    }

    /// <summary>
    /// With pPercent 40 and pCaption "Reading", the label reads "40% ", the translated statement
    /// word, ": Reading".
    /// </summary>
    private void ShowProgressMessage(string pCaption, int pPercent) {
        mLoaderLabel.Text = pPercent + "% " + mTrans.GetEntry("TID_STATEMENT") + ": " + pCaption;
    }

    private void ShowStatusMessage(string pCaption) {
        mLoaderLabel.Text = mTrans.GetEntry("TID_STATEMENT") + ": " + pCaption;
    }

    /// <summary>
    /// Marshals itself onto the UI thread, then retries the whole refresh up to three times:
    /// attempts 0 and 1 swallow an exception and loop, and attempt 2 rethrows it.
    /// </summary>
    private void UpdateHealthStatus() {
        if (InvokeRequired) {
            Invoke(new RefreshDelegate(UpdateHealthStatus));
            return;
        }

        for (int attempt = 0; attempt < 3; attempt++) {
            try {
                bool installed = RegistryLauncher.IsComponentTwoInstalled();

                // Component three is probed only when component two is missing. The launch text is
                // replaced only when component two is found, and mHealthLaunchButton_Click follows
                // the same order.
                if (!installed)
                    installed = RegistryLauncher.IsComponentThreeInstalled();
                else
                    mHealthLaunchButton.Text = mTrans.GetEntry("TID_DEFRAGMENTING_PARTITIONS");

                // Banner and launch button are exclusive: the banner shows only when neither
                // component is installed.
                mHealthBanner.Visible = !installed;
                mHealthLaunchButton.Visible = installed;

                StatusLevel status = mDriveStatusPanel.RefreshHealthStatus();
                mHealthStatusLabel.ForeColor = DriveStatusPanel.GetStatusColor(status);
                // Text keys are built from the lowered level name; e.g. StatusLevel.red gives
                // "TID_HEAD_SENSORS_red".
                mHealthStatusLabel.Text = mTrans.GetEntry("TID_HEAD_SENSORS_" + status.ToString().ToLower());
                mHealthDescLabel.Text = mTrans.GetEntry("TID_RIDDLE_TIME_" + status.ToString().ToLower());
                diskHealthPictureBox.SetStatus(status);

                mHealthBanner.Image = GetHealthBannerImage();
            } catch (Exception) {
                if (attempt == 2)
                    throw;
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// Same pattern as UpdateHealthStatus, applied to component one, but without retry or thread
    /// marshalling, so it must be called on the UI thread.
    /// </summary>
    private void UpdateDriveStatus() {
        bool installed = RegistryLauncher.IsComponentOneInstalled();

        mDriveBanner.Visible = !installed;
        mDriveLaunchButton.Visible = installed;

        StatusLevel status = mDriveStatusPanel.RefreshDriveStatus();
        mDriveStatusLabel.ForeColor = DriveStatusPanel.GetStatusColor(status);
        mDriveStatusLabel.Text = mTrans.GetEntry("TID_DRIVE_STATUS_" + status.ToString().ToLower());
        mDriveDescLabel.Text = mTrans.GetEntry("TID_DRIVE_DESC_" + status.ToString().ToLower());
        mTabWarningPictureBox.SetStatus(status);
    }

    /// <summary>
    /// Only the status level picks the texts; the range label is reset to its fixed translated text
    /// on each refresh.
    /// </summary>
    private void UpdateReminderStatus() {
        StatusLevel status = mDriveStatusPanel.RefreshReminderStatus();

        mDynamicRangeLabel.Text = mTrans.GetEntry("TID_DYNAMIC_RANGE");
        mReminderStatusLabel.Text = mTrans.GetEntry("TID_REMINDER_STATUS_" + status.ToString().ToLower());
        mReminderStatusLabel.ForeColor = DriveStatusPanel.GetStatusColor(status);
        mReminderDescLabel.Text = mTrans.GetEntry("TID_REMINDER_DESC_" + status.ToString().ToLower());
        reminderPictureBox.SetStatus(status);
    }

    /// <summary>
    /// Runs right after InitializeComponent and overwrites the designer's placeholder texts;
    /// UpdateHealthStatus may later replace the health launch button text.
    /// </summary>
    private void ApplyLanguage() {
        mDriveStatusPanel.ApplyLanguage(mTrans);
        SplashForm2.SetLanguage(mTrans);

        mNumberDisksLabel.Text = mTrans.GetEntry("TID_NUMBER_DISKS");
        mHealthInfoLabel.Text = mTrans.GetEntry("TID_HEALTH_INFO");
        mTabSmartReportDesc.Text = mTrans.GetEntry("TID_SMART_REPORT");
        mReminderTitleLabel.Text = mTrans.GetEntry("TID_REMINDER");
        mDriveTitleLabel.Text = mTrans.GetEntry("TID_DISK_MODEL");
        mHealthTitleLabel.Text = mTrans.GetEntry("TID_HEALTH");

        mMainTabPage.Text = mTrans.GetEntry("TID_TAB_MAIN");
        mDisksTabPage.Text = mTrans.GetEntry("TID_TAB_DETAILS");
        mHelpTabPage.Text = mTrans.GetEntry("TID_ABOUT");

        mDisksGroup.Text = mTrans.GetEntry("TID_TAB_MAIN");
        mDetailGroup.Text = mTrans.GetEntry("TID_TAB_DETAILS");
        mHelpPageGroup1.Text = mTrans.GetEntry("TID_ABOUT");

        mToolsGroup.Text = mTrans.GetEntry("TID_REPORT_HELP");
        mStatusBarItem.Caption = mTrans.GetEntry("TID_REPORT_HELP");

        mWebsiteItem.Caption = mTrans.GetEntry("TID_VISIT_WEBSITE");
        mNewsLetterItem.Caption = mTrans.GetEntry("TID_NEWSLETTER");
        mUpdateBarItem.Caption = mTrans.GetEntry("TID_CHECK_FOR_UPDATES");
        mHelpBarButtonItem.Caption = mTrans.GetEntry("TID_HELP");

        mSmartReportDesc.Text = mTrans.GetEntry("TID_HEALTH_DESCRIPTION");
        mTabCaptionLabel.Text = mTrans.GetEntry("TID_DRIVE_DESCRIPTION");
        mDynamicRangeLabel.Text = mTrans.GetEntry("TID_DYNAMIC_RANGE");

        mCancelButton.Text = mTrans.GetEntry("TID_CANCEL");
        mExitBarItem.Caption = mTrans.GetEntry("TID_EXIT");

        mTabCaptionGroupControl.Text = mTrans.GetEntry("TID_DISK_MODEL");
        groupControl1.Text = mTrans.GetEntry("TID_HEALTH");
        groupControl2.Text = mTrans.GetEntry("TID_REMINDER");

        labelControl7.Text = mTrans.GetEntry("TID_MORE_PRODUCTS");
        labelControl6.Text = mTrans.GetEntry("TID_PRODUCT_LINK_3");
        labelControl4.Text = mTrans.GetEntry("TID_GETTING_SMART_INFORMATION");
        labelControl5.Text = mTrans.GetEntry("TID_PRODUCT_LINK_2");

        mDriveLaunchButton.Text = mTrans.GetEntry("TID_START_DRIVE_TOOL");
        mHealthLaunchButton.Text = mTrans.GetEntry("TID_START_HEALTH_TOOL");
    }

    /// <summary>
    /// The analyzer fills space through the ref argument and returns the free runs, and both go to
    /// the map together. Any failure is only logged, and the map keeps what it showed before.
    /// </summary>
    private void UpdateFragmentationChart(string pDriveLetter) {
        long space = 0;

        try {
            var analyzer = new FragmentationAnalyzer();
            List<DiskInterop.FreeRun> runs = analyzer.GetFreeSpaceRuns(pDriveLetter, ref space);
            mRangeBarChartPanel.LoadSegments(space, runs);
        } catch {
            log.Error("cannot create free space chart");
        }
    }

    /// <summary>
    /// The button tag holds the drive name. The click starts a check of that drive, then redraws
    /// its space chart and shows the overview page.
    /// </summary>
    private void driveLetterButton_ItemClick(object sender, ItemClickEventArgs e) {
        CheckSelectedDrive(e.Item.Tag.ToString());
        UpdateSpaceChart(e.Item.Tag.ToString());
        SwitchToOverview();
    }

    /// <summary>
    /// Draws both charts for the drive and shows the details page, without starting a check.
    /// </summary>
    private void driveDetailsButton_ItemClick(object sender, ItemClickEventArgs e) {
        UpdateSpaceChart(e.Item.Tag.ToString());
        UpdateFragmentationChart(e.Item.Tag.ToString());
        SwitchToDetails();
    }

    /// <summary>
    /// The outer group is set too, because the status item may have left it on the disk information
    /// page.
    /// </summary>
    private void SwitchToDetails() {
        mInnerTabbedControlGroup.SelectedTabPage = mDetailsGroup;
        mMainTabbedControlGroup.SelectedTabPage = mMainGroup;
    }

    private void SwitchToOverview() {
        mInnerTabbedControlGroup.SelectedTabPage = mOverviewGroup;
        mMainTabbedControlGroup.SelectedTabPage = mMainGroup;
    }

    /// <summary>
    /// Buttons are disabled and the percent reset before the run starts, so a timer tick does not
    /// draw the previous run's progress.
    /// </summary>
    private void CheckSelectedDrive(string pDriveLetter) {
        DisableUi();
        mProgressPercent = 0;
        UpdateFragmentationChart(pDriveLetter);

        ShowStatusMessage(mTrans.GetEntry("TID_PROCESSING"));
        StartCheck(new CommandArgs(pDriveLetter, false));
    }

    /// <summary>
    /// Drive and export buttons follow pEnabled and the cancel button the opposite, so a run can be
    /// cancelled only while the drive buttons are locked.
    /// </summary>
    private void SetUiEnabled(bool pEnabled) {
        foreach (var driveButton in mDriveButtonList) {
            driveButton.Enabled = pEnabled;
        }

        foreach (var exportButton in mExportDriveButtonList) {
            exportButton.Enabled = pEnabled;
        }

        mCancelButton.Enabled = !pEnabled;

        // While busy, the 22-pixel loader icon at x=2 shows and the label moves to x=28 beside it;
        // when idle, the icon hides and the label moves back to x=3.
        if (!pEnabled) {
            mMessageIcon.Visible = true;
            mLoaderLabel.Location = new Point(28, 4);
            return;
        }

        mMessageIcon.Visible = false;
        mLoaderLabel.Location = new Point(3, 4);
    }

    private void DisableUi() {
        SetUiEnabled(false);
    }

    private void EnableUi() {
        SetUiEnabled(true);
    }

    /// <summary>
    /// A null argument falls back to drive "C:". Otherwise mLastDrive takes the command line of
    /// these arguments, which OnRunFinished uses to redraw the map.
    /// </summary>
    private void StartCheck(CommandArgs pArgs) {
        if (pArgs == null) {
            mLastDrive = "C:";
            pArgs = new CommandArgs("C:", false);
        } else {
            mLastDrive = pArgs.GetCommandLine();
        }
        // Each run, the elevated one too, draws its progress on the map from the start.
        mRangeBarChartPanel.HighWaterMark = 0;
        mProcessRunner.Start(pArgs);
    }

    /// <summary>
    /// Only moves itself onto the UI thread; the cancel state is read from mCancelled in
    /// OnRunFinished and OnProgressChanged.
    /// </summary>
    private void OnRunCancelled() {
        if (InvokeRequired) {
            Invoke(new MethodInvoker(OnRunCancelled));
        }
    }

    /// <summary>
    /// On the UI thread and when not cancelled, it reads the finished run's arguments and exit
    /// code, shows the matching dialog, and either re-enables the UI or starts the same arguments
    /// again elevated.
    /// </summary>
    private void OnRunFinished() {
        // As in OnProgressChanged, a run ended by CloseForm does not marshal onto the closing form.
        if (mExiting) {
            return;
        }
        if (InvokeRequired) {
            Invoke(new MethodInvoker(OnRunFinished));
            return;
        }

        if (!mCancelled) {
            CommandArgs args = mProcessRunner.runArgs;

            // When IsCommandSent reports true, the current time is stored under the drive's key, a
            // fixed warning is shown and the UI is re-enabled; no results dialog follows.
            if (mProcessRunner.IsCommandSent()) {
                // The key names the whole drive without its colon, e.g. "C:" gives "WarningShownC".
                mSettings.SetEntry("WarningShown" + args.GetCommandLine().TrimEnd(':'), DateTime.Now);
                MessageBox.Show(this, mTrans.GetEntry("TID_UPD_SMART_WARNING"), mTrans.GetEntry("TID_SMART_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                EnableUi();
                log.Debug("Checking disk " + args.GetCommandLine());
                log.Debug(mProcessRunner.GetOutputLines());
                return;
            }

            DialogResult dialogResult = DialogResult.None;
            MessageDialog messageDialog;

            // The entry is read back as a date; it is written only by the branch above, with
            // DateTime.Now.
            SettingEntry setting = mSettings.GetEntry("WarningShown" + args.GetCommandLine().TrimEnd(':'));
            if (setting != null) {
                DateTime time = setting.DateValue.Value;
                TimeSpan elapsed = DateTime.Now - time;

                // If the warning was shown within GetWarningQuietDays days, the exit code is forced to
                // 0. The plain results dialog then appears instead of the notice prompt.
                if (elapsed.TotalDays <= AppDefaults.GetWarningQuietDays()) {
                    mProcessRunner.SetExitCode(0);
                    log.Debug("Warning recently shown for disk " + args.GetCommandLine());
                    log.Debug(mProcessRunner.GetOutputLines());
                }
            }

            // Exit code -1 shows no dialog; the chart is redrawn and the UI re-enabled below.
            switch (mProcessRunner.GetExitCode()) {
                case -1:
                    break;

                // Codes 0 and 2 mark the drive checked, pause, and show the plain results dialog.
                // Only code 0 ignores exceptions from ShowDialog, so Dispose and EnableUi still
                // run.
                case 0:
                    SetCorrectIcons(args.GetCommandLine());
                    Pause();
                    messageDialog = new MessageDialog(mTrans, args.GetCommandLine(), false);
                    try {
                        messageDialog.ShowDialog(this);
                    } catch (Exception) {
                    }
                    messageDialog.Dispose();
                    EnableUi();
                    log.Debug("Results shown for disk " + args.GetCommandLine());
                    log.Debug(mProcessRunner.GetOutputLines());
                    break;

                case 2:
                    SetCorrectIcons(args.GetCommandLine());
                    Pause();
                    messageDialog = new MessageDialog(mTrans, args.GetCommandLine(), false);
                    messageDialog.ShowDialog(this);
                    messageDialog.Dispose();
                    EnableUi();
                    log.Debug("Results shown for disk " + args.GetCommandLine());
                    log.Debug(mProcessRunner.GetOutputLines());
                    break;

                // Code 1 shows the same dialog with its flag set to true and logs it as results
                // with correction.
                case 1:
                    SetCorrectIcons(args.GetCommandLine());
                    Pause();
                    messageDialog = new MessageDialog(mTrans, args.GetCommandLine(), true);
                    messageDialog.ShowDialog(this);
                    messageDialog.Dispose();
                    EnableUi();
                    log.Debug("Results with correction shown for disk " + args.GetCommandLine());
                    log.Debug(mProcessRunner.GetOutputLines());
                    break;

                // Any other code builds the notice form. An elevated run skips that prompt and
                // takes Yes at once, so the confirmation below decides.
                default:
                    var notice = new UpdateNoticeForm(mTrans, mProcessRunner.GetOutputLines(), mSettings, mProcessRunner.GetExitCode());
                    dialogResult = args.elevated ? DialogResult.Yes : notice.ShowPrompt(this);
                    break;
            }

            // dialogResult can be Yes only from the default case; every other code leaves it None
            // and falls to the else branch, which redraws and re-enables.
            DialogResult result;
            if (dialogResult == DialogResult.Yes) {
                // Trace with exit code 5: a non-elevated run where the user answers Yes is
                // restarted with elevated set. If code 5 comes back, Yes is taken automatically
                // and this confirmation is asked; Yes sets interactive and runs again, No redraws
                // and stops.
                if (args.elevated) {
                    result = MessageBox.Show(this, mTrans.GetEntry("TID_CONFIRM_FIX"), mTrans.GetEntry("TID_SMART_CORRECTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    log.Debug("Driving user choice (perform correction) on drive " + args.GetCommandLine());
                    log.Debug(mProcessRunner.GetOutputLines());

                    if (result == DialogResult.Yes) {
                        args.interactive = true;
                    } else {
                        UpdateFragmentationChart(mLastDrive);
                        EnableUi();
                        return;
                    }
                }

                args.elevated = true;
                StartCheck(args);
            } else {
                UpdateFragmentationChart(mLastDrive);
                EnableUi();
            }
        } else {
            UpdateFragmentationChart(mLastDrive);
            EnableUi();
        }

        // Every early return above lies inside the !mCancelled branch, where the flag is already
        // false, so it is false after every path.
        mCancelled = false;
    }

    /// <summary>
    /// Waits about 2.5 s (250 × 10 ms) while pumping messages, so the changed drive icon is painted
    /// before the modal dialog opens.
    /// </summary>
    private static void Pause() {
        for (int i = 0; i < 250; i++) {
            Thread.Sleep(10);
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Does nothing once exiting; otherwise it marshals itself with the same handler type the
    /// runner calls.
    /// </summary>
    private void OnProgressChanged(LabelInfo pInfo) {
        if (mExiting) {
            return;
        }
        if (InvokeRequired) {
            Invoke(new StatusChangedHandler(OnProgressChanged), new object[] { pInfo });
            return;
        }

        if (!mCancelled) {
            // With a null step the previous text stays, but the progress is still stored.
            if (pInfo.GetStep() != null)
                ShowProgressMessage(pInfo.GetStep(), pInfo.GetProgress());
            mProgressPercent = pInfo.GetProgress();
            // progressTimer_Tick turns the timer off again, so the map is redrawn once, 2500 ms
            // later, with whatever percent is stored by then.
            mProgressTimer.Enabled = true;
        } else {
            // After a cancel, a late progress report shows the completion text and clears the
            // percent instead of drawing.
            ShowStatusMessage(mTrans.GetEntry("TID_SMART_DETAIL_INFO_ALL_COMPLETE"));
            mProgressPercent = 0;
            mProgressTimer.Enabled = false;
        }
    }

    /// <summary>
    /// Marks the drive checked, adding the key if it is absent. It then walks the dictionary with a
    /// running index into mDriveButtonList, relying on the dictionary enumerating in the order the
    /// constructor added its keys.
    /// </summary>
    private void SetCorrectIcons(string pDriveLetter) {
        mCheckedDrives[pDriveLetter] = true;

        int index = 0;
        foreach (var drive in mCheckedDrives) {
            if (drive.Key == pDriveLetter) {
                mDriveButtonList[index].LargeImageIndex = 86;
                mDriveButtonList[index].ImageIndex = 86;
            }
            index++;
        }

        mDriveStatusPanel.RecordCheck(true);
    }

    /// <summary>
    /// mCancelled is set before Stop, so any callback raised while stopping already sees it. The
    /// button stays off until SetUiEnabled turns it on for the next run.
    /// </summary>
    private void mCancelButton_Click(object sender, EventArgs e) {
        mCancelButton.Enabled = false;
        mCancelled = true;
        mProcessRunner.Stop(false);
    }

    private void CloseForm() {
        // Mono's Application.Exit raises FormClosing again from inside itself; the second call returns here.
        if (mExiting) {
            return;
        }
        // The flag is raised before Stop(true), so progress and finished callbacks raised by
        // stopping return without touching the form.
        mExiting = true;
        mProcessRunner.Stop(true);
        Application.Exit();
    }

    /// <summary>
    /// The exit item calls CloseForm, and Application.Exit raises FormClosing, which calls it again;
    /// the second call returns at once.
    /// </summary>
    private void mainForm_Closing(object sender, FormClosingEventArgs e) {
        CloseForm();
    }

    /// <summary>
    /// Retries up to three times, like UpdateHealthStatus, but a drive that DriveInfo rejects
    /// breaks out at once, with no retry and no chart change. Example: 100 GB total and 40 GB free
    /// give a free slice of 40 GB and a used slice of 60 GB.
    /// </summary>
    private void UpdateSpaceChart(string pDriveLetter) {
        for (int attempt = 0; attempt < 3; attempt++) {
            try {
                DriveInfo drive;
                try {
                    drive = new DriveInfo(pDriveLetter);
                } catch {
                    log.Error("cannot open drive");
                    break;
                }

                var elements = new List<ChartElement>();

                var freeElement = new ChartElement(mTrans.GetEntry("TID_FREE_SPACE"));
                freeElement.Value = drive.TotalFreeSpace;

                var usedElement = new ChartElement(mTrans.GetEntry("TID_USED_SPACE"));
                usedElement.Value = drive.TotalSize - drive.TotalFreeSpace;

                elements.Add(freeElement);
                elements.Add(usedElement);

                var title = new ChartTitle();
                title.Text = mTrans.GetEntry("TID_DRIVE_SPACE") + " " + pDriveLetter + " (" + FileSizeFormatter.FormatByteSize(drive.TotalSize) + ")";

                chartControl1.Titles.Clear();
                chartControl1.Titles.AddRange(new ChartTitle[] { title });

                // The series binds Argument as argument and Value as value, and the designer sorts the
                // points descending by value.
                chartElementBindingSource.DataSource = elements;
                chartControl1.RefreshData();

                // The status panel's settings are reloaded on every space chart update.
                mDriveStatusPanel.LoadSettings(mSettings);
            } catch (Exception) {
                if (attempt == 2)
                    throw;
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// Layout is held for the whole drag and resumed once in ResizeEnd, so these two handlers must
    /// stay paired.
    /// </summary>
    private void mainForm_ResizeBegin(object sender, EventArgs e) {
        layoutControl.BeginUpdate();
        base.SuspendLayout();
    }

    private void mainForm_ResizeEnd(object sender, EventArgs e) {
        layoutControl.EndUpdate();
        base.ResumeLayout();
    }

    /// <summary>
    /// A failing update check is tried again; the third failure propagates out of the click
    /// handler.
    /// </summary>
    private void mUpdateBarItem_ItemClick(object sender, ItemClickEventArgs e) {
        for (int attempt = 0; attempt < 3; attempt++) {
            try {
                CheckForUpdates(mTrans, mSettings);
            } catch (Exception) {
                if (attempt == 2)
                    throw;
                continue;
            }
            break;
        }
    }

    private void mHelpBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) {
        OpenUrl(mTrans.GetEntry("TID_DOWNLOAD_URL"));
    }

    private void mNewsLetterItem_ItemClick(object sender, ItemClickEventArgs e) {
        NewsletterAboGui gui = new NewsletterAboGui(mTrans, mSettings);
        gui.ShowDialog(this);
    }

    private void mWebsiteItem_ItemClick(object sender, ItemClickEventArgs e) {
        OpenUrl("http://" + mTrans.GetEntry("TID_WEB_URL"));
    }

    /// <summary>
    /// Refreshes all three cards, then shows the disk information page; this is the only code that
    /// selects that page.
    /// </summary>
    private void mStatusBarItem_ItemClick(object sender, ItemClickEventArgs e) {
        UpdateDriveStatus();
        UpdateReminderStatus();
        UpdateHealthStatus();
        mMainTabbedControlGroup.SelectedTabPage = mDiskInformationGroup;
    }

    private void mExitBarItem_ItemClick(object sender, ItemClickEventArgs e) {
        CloseForm();
    }

    /// <summary>
    /// Starts a check without redrawing the space chart or switching pages.
    /// </summary>
    private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e) {
        CheckSelectedDrive(e.Item.Tag.ToString());
    }

    /// <summary>
    /// Any page change first shows the main group. The Main page then selects the overview and the
    /// Details page the details, while the About page leaves the inner tab as it was.
    /// </summary>
    private void smartControl_SelectedPageChanging(object sender, DevExpress.XtraBars.Ribbon.RibbonPageChangingEventArgs e) {
        mMainTabbedControlGroup.SelectedTabPage = mMainGroup;
        if (e.Page == mMainTabPage) {
            mInnerTabbedControlGroup.SelectedTabPage = mOverviewGroup;
        } else if (e.Page == mDisksTabPage) {
            mInnerTabbedControlGroup.SelectedTabPage = mDetailsGroup;
        }
    }

    private void mHealthLaunchButton_Click(object sender, EventArgs e) {
        if (RegistryLauncher.IsComponentTwoInstalled()) {
            RegistryLauncher.LaunchComponentTwo();
            return;
        }
        RegistryLauncher.LaunchComponentThree();
    }

    private void mDriveLaunchButton_Click(object sender, EventArgs e) {
        RegistryLauncher.LaunchComponentOne();
    }

    /// <summary>
    /// Leaving restores the same normal image that UpdateHealthStatus sets.
    /// </summary>
    private void mHealthBanner_MouseLeave(object sender, EventArgs e) {
        mHealthBanner.Image = GetHealthBannerImage();
    }

    private void mHealthBanner_MouseEnter(object sender, EventArgs e) {
        mHealthBanner.Image = GetHealthBannerHoverImage();
    }

    private void mHealthBanner_Click(object sender, EventArgs e) {
        OpenUrl(mTrans.GetEntry("TID_HEALTH_URL"));
    }

    private void mDriveBanner_MouseEnter(object sender, EventArgs e) {
        mDriveBanner.Image = Images.GetDriveBannerHoverImage();
    }

    private void mDriveBanner_MouseLeave(object sender, EventArgs e) {
        mDriveBanner.Image = Images.GetDriveBannerImage();
    }

    private void mDriveBanner_Click(object sender, EventArgs e) {
        OpenUrl(mTrans.GetEntry("TID_DRIVE_URL"));
    }

    /// <summary>
    /// The timer is stopped inside the try, so a retried attempt stops it again before drawing; the
    /// third failure propagates.
    /// </summary>
    private void progressTimer_Tick(object sender, EventArgs e) {
        for (int attempt = 0; attempt < 3; attempt++) {
            try {
                mProgressTimer.Enabled = false;
                mRangeBarChartPanel.BuildSlotsByPercent(mProgressPercent);
            } catch (Exception) {
                if (attempt == 2)
                    throw;
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// Every 3 minutes all three status cards are refreshed on the UI thread, since WinForms timers
    /// tick there.
    /// </summary>
    private void refreshTimer_Tick(object sender, EventArgs e) {
        UpdateReminderStatus();
        UpdateDriveStatus();
        UpdateHealthStatus();
    }

    /// <summary>
    /// Failures to open the address are swallowed, so a click never raises from here.
    /// </summary>
    public static void OpenUrl(string pUrl) {
        try {
            InternetTools.OpenURL(pUrl);
        } catch {
        }
    }

    /// <summary>
    /// Brings the window to the foreground when it first loads.
    /// </summary>
    private void mainForm_Load(object sender, EventArgs e) {
        Activate();
    }

    private static Image GetHealthBannerHoverImage() {
        return Images.GetHealthBannerHoverImage();
    }

    private static Image GetHealthBannerImage() {
        return Images.GetHealthBannerImage();
    }

    /// <summary>
    /// Closes any splash, then shows the update dialog modally without an owner window; it is
    /// static so callers without a form can use it.
    /// </summary>
    public static void CheckForUpdates(AbFlexTrans.LanguageInfo pTrans, SettingsKeeper pSettings) {
        SplashForm.BeginClose();
        var updateCheck = new ManualUpdateCheck(AppDefaults.GetSettingsPrefix(), AppDefaults.GetAppVersion(), UpdateLicenseType, pTrans, pSettings);
        var updateForm = new GuiBasedUpdateCheck(updateCheck, pTrans);
        updateForm.ShowDialog();
    }

    private void mDriveStatusPanel_Load(object sender, EventArgs e) {
    }

    /// <summary>
    /// First closes the splash on its own thread, ignoring InvalidOperationException if its handle
    /// is already gone. Then it asks the one-time follow-up question and, if that was accepted,
    /// sends the usage request.
    /// </summary>
    private void mainForm_Shown(object sender, EventArgs e) {
        // Under Mono the question below disables the splash's form too, and a disabled form ignores
        // the fade's Close, so the splash is closed on its own thread first.
        SplashForm splash = SplashForm.GetInstance();
        if (splash != null && splash.IsHandleCreated) {
            try {
                splash.Invoke(new MethodInvoker(splash.Close));
            } catch (InvalidOperationException) {
            }
        }

        // HTMPopupShown is stored before asking, so the question appears only on the first start
        // whatever the answer; Yes stores HTMsolution. Any exception in this block is swallowed.
        try {
            if (!Program.Settings.GetValue("HTMPopupShown", false)) {
                Program.Settings.SetEntry("HTMPopupShown", true);
                if (DialogResult.Yes == MessageBox.Show(mTrans.GetEntry("TID_TIP_NEWSLETTER"),
                        mTrans.GetEntry("CompassPlurs: Wie geht es weiter?"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) {
                    Program.Settings.SetEntry("HTMsolution", true);
                }
            }

            // Once HTMsolution is set, a random id from 1000000 to 9999998 is created once and
            // stored (Next's upper bound is exclusive). It is then sent with ideccID and the
            // language name through IsReachable each time the form is shown.
            if (Program.Settings.GetValue("HTMsolution", false)) {
                int ideENID = Program.Settings.GetValue("ideENID", 0);
                if (ideENID == 0) {
                    Random random = new Random();
                    ideENID = random.Next(1000000, 9999999);
                    Program.Settings.SetEntry("ideENID", ideENID);
                }

                int ideccID = Program.Settings.GetValue("ideccID", 0);
                string ideLNCD = mTrans.LanguageName;

                InternetTools.IsReachable(string.Format("http://stats.example/s3.php?enid={0}&ccid={1}&lncd={2}", ideENID, ideccID, ideLNCD));
            }
        } catch {
        }
    }
}
