partial class MainForm {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PieSeriesView pieSeriesView5 = new DevExpress.XtraCharts.PieSeriesView();
        DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel5 = new DevExpress.XtraCharts.PieSeriesLabel();
        DevExpress.XtraCharts.PiePointOptions piePointOptions5 = new DevExpress.XtraCharts.PiePointOptions();
        DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new DevExpress.XtraCharts.PieSeriesView();
        DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel6 = new DevExpress.XtraCharts.PieSeriesLabel();
        this.mLoaderLabel = new DevExpress.XtraEditors.LabelControl();
        this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
        this.mPanelInfo = new DevExpress.XtraEditors.PanelControl();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.pictureBox14 = new System.Windows.Forms.PictureBox();
        this.pictureBox15 = new System.Windows.Forms.PictureBox();
        this.pictureBox13 = new System.Windows.Forms.PictureBox();
        this.mMessagePanel = new DevExpress.XtraEditors.PanelControl();
        this.mMessageIcon = new System.Windows.Forms.PictureBox();
        this.mDriveStatusPanel = new DriveStatusPanel();
        this.mRangeBarChartPanel = new RangeBarChartPanel();
        this.mTabCaptionGroupControl = new DevExpress.XtraEditors.GroupControl();
        this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
        this.mTabCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.mTabSmartReportDesc = new DevExpress.XtraEditors.LabelControl();
        this.mDriveBanner = new System.Windows.Forms.PictureBox();
        this.mDriveStatusLabel = new DevExpress.XtraEditors.LabelControl();
        this.mDriveLaunchButton = new DevExpress.XtraEditors.SimpleButton();
        this.mDriveDescLabel = new DevExpress.XtraEditors.LabelControl();
        this.mDriveTitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.mTabCaptionPictureBox = new System.Windows.Forms.PictureBox();
        this.mTabWarningPictureBox = new StatusLightControl();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
        this.mSmartReportDesc = new DevExpress.XtraEditors.LabelControl();
        this.mHealthInfoLabel = new DevExpress.XtraEditors.LabelControl();
        this.mHealthBanner = new System.Windows.Forms.PictureBox();
        this.mHealthLaunchButton = new DevExpress.XtraEditors.SimpleButton();
        this.mHealthStatusLabel = new DevExpress.XtraEditors.LabelControl();
        this.mHealthDescLabel = new DevExpress.XtraEditors.LabelControl();
        this.mHealthTitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.diskHealthPictureBox = new StatusLightControl();
        this.mLogo = new System.Windows.Forms.PictureBox();
        this.mPanelDetails = new DevExpress.XtraEditors.PanelControl();
        this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
        this.chartElementBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
        this.xtraScrollableControl4 = new DevExpress.XtraEditors.XtraScrollableControl();
        this.mDynamicRangeLabel = new DevExpress.XtraEditors.LabelControl();
        this.mNumberDisksLabel = new DevExpress.XtraEditors.LabelControl();
        this.mReminderStatusLabel = new DevExpress.XtraEditors.LabelControl();
        this.mReminderDescLabel = new DevExpress.XtraEditors.LabelControl();
        this.reminderPictureBox = new StatusLightControl();
        this.mReminderLogo = new System.Windows.Forms.PictureBox();
        this.mReminderTitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        this.mMainTabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
        this.mDiskInformationGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.mMainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.mInnerTabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
        this.mOverviewGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        this.mDetailsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.mInfoPanelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        this.mSmartControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
        this.mAppMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.mHelpBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
        this.mNewsLetterItem = new DevExpress.XtraBars.BarButtonItem();
        this.mWebsiteItem = new DevExpress.XtraBars.BarButtonItem();
        this.mUpdateBarItem = new DevExpress.XtraBars.BarButtonItem();
        this.mStatusBarItem = new DevExpress.XtraBars.BarButtonItem();
        this.mExitBarItem = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
        this.mMainTabPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.mDisksGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.mToolsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.mDisksTabPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.mDetailGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.mHelpTabPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.mHelpPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.mChartCaption = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.mHelpPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
        this.mProgressTimer = new System.Windows.Forms.Timer(this.components);
        this.mRefreshTimer = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
        this.layoutControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
        this.mPanelInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMessagePanel)).BeginInit();
        this.mMessagePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mMessageIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mTabCaptionGroupControl)).BeginInit();
        this.mTabCaptionGroupControl.SuspendLayout();
        this.xtraScrollableControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mDriveBanner)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mTabCaptionPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        this.xtraScrollableControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mHealthBanner)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mPanelDetails)).BeginInit();
        this.mPanelDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chartElementBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
        this.groupControl2.SuspendLayout();
        this.xtraScrollableControl4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mReminderLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMainTabbedControlGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mDiskInformationGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMainGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mInnerTabbedControlGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mOverviewGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mDetailsGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mInfoPanelLayoutControlItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mAppMenu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mChartCaption)).BeginInit();
        this.SuspendLayout();
        // 
        // mLoaderLabel
        // 
        this.mLoaderLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.mLoaderLabel.Appearance.Options.UseBackColor = true;
        this.mLoaderLabel.Location = new System.Drawing.Point(28, 4);
        this.mLoaderLabel.Name = "mLoaderLabel";
        this.mLoaderLabel.Size = new System.Drawing.Size(52, 13);
        this.mLoaderLabel.TabIndex = 4;
        this.mLoaderLabel.Text = "mLoaderLabel";
        // 
        // layoutControl
        // 
        this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
        this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
        this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
        this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
        this.layoutControl.Controls.Add(this.mPanelInfo);
        this.layoutControl.Controls.Add(this.mMessagePanel);
        this.layoutControl.Controls.Add(this.mDriveStatusPanel);
        this.layoutControl.Controls.Add(this.mRangeBarChartPanel);
        this.layoutControl.Controls.Add(this.mTabCaptionGroupControl);
        this.layoutControl.Controls.Add(this.groupControl1);
        this.layoutControl.Controls.Add(this.mPanelDetails);
        this.layoutControl.Controls.Add(this.groupControl2);
        this.layoutControl.Controls.Add(this.mCancelButton);
        this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl.Location = new System.Drawing.Point(0, 148);
        this.layoutControl.Name = "layoutControl";
        this.layoutControl.Root = this.layoutControlGroup;
        this.layoutControl.Size = new System.Drawing.Size(958, 561);
        this.layoutControl.TabIndex = 5;
        this.layoutControl.Text = "layoutControl";
        // 
        // mPanelInfo
        // 
        this.mPanelInfo.Controls.Add(this.labelControl7);
        this.mPanelInfo.Controls.Add(this.labelControl6);
        this.mPanelInfo.Controls.Add(this.labelControl5);
        this.mPanelInfo.Controls.Add(this.labelControl4);
        this.mPanelInfo.Controls.Add(this.pictureBox14);
        this.mPanelInfo.Controls.Add(this.pictureBox15);
        this.mPanelInfo.Controls.Add(this.pictureBox13);
        this.mPanelInfo.Location = new System.Drawing.Point(10, 483);
        this.mPanelInfo.Name = "mPanelInfo";
        this.mPanelInfo.Size = new System.Drawing.Size(725, 30);
        this.mPanelInfo.TabIndex = 11;
        // 
        // labelControl7
        // 
        this.labelControl7.Location = new System.Drawing.Point(6, 7);
        this.labelControl7.Name = "labelControl7";
        this.labelControl7.Size = new System.Drawing.Size(39, 13);
        this.labelControl7.TabIndex = 6;
        this.labelControl7.Text = "About  ";
        // 
        // labelControl6
        // 
        this.labelControl6.Location = new System.Drawing.Point(317, 7);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(41, 13);
        this.labelControl6.TabIndex = 5;
        this.labelControl6.Text = "MoneyX";
        // 
        // labelControl5
        // 
        this.labelControl5.Location = new System.Drawing.Point(185, 7);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(52, 13);
        this.labelControl5.TabIndex = 4;
        this.labelControl5.Text = "Website";
        // 
        // labelControl4
        // 
        this.labelControl4.Location = new System.Drawing.Point(88, 7);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(22, 13);
        this.labelControl4.TabIndex = 3;
        this.labelControl4.Text = "|  Tools";
        // 
        // pictureBox14
        // 
        this.pictureBox14.Image = Images.GetLinkIconTwo();
        this.pictureBox14.Location = new System.Drawing.Point(161, 8);
        this.pictureBox14.Name = "pictureBox14";
        this.pictureBox14.Size = new System.Drawing.Size(18, 14);
        this.pictureBox14.TabIndex = 2;
        this.pictureBox14.TabStop = false;
        // 
        // pictureBox15
        // 
        this.pictureBox15.Image = Images.GetLinkIconThree();
        this.pictureBox15.Location = new System.Drawing.Point(292, 8);
        this.pictureBox15.Name = "pictureBox15";
        this.pictureBox15.Size = new System.Drawing.Size(18, 14);
        this.pictureBox15.TabIndex = 1;
        this.pictureBox15.TabStop = false;
        // 
        // pictureBox13
        // 
        this.pictureBox13.Image = Images.GetLinkIconOne();
        this.pictureBox13.Location = new System.Drawing.Point(64, 8);
        this.pictureBox13.Name = "pictureBox13";
        this.pictureBox13.Size = new System.Drawing.Size(18, 14);
        this.pictureBox13.TabIndex = 0;
        this.pictureBox13.TabStop = false;
        // 
        // mMessagePanel
        // 
        this.mMessagePanel.Appearance.BackColor = System.Drawing.Color.White;
        this.mMessagePanel.Appearance.Options.UseBackColor = true;
        this.mMessagePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mMessagePanel.Controls.Add(this.mMessageIcon);
        this.mMessagePanel.Controls.Add(this.mLoaderLabel);
        this.mMessagePanel.Location = new System.Drawing.Point(11, 526);
        this.mMessagePanel.Name = "mMessagePanel";
        this.mMessagePanel.Size = new System.Drawing.Size(596, 22);
        this.mMessagePanel.TabIndex = 10;
        // 
        // mMessageIcon
        // 
        this.mMessageIcon.BackColor = System.Drawing.Color.Transparent;
        this.mMessageIcon.Image = Images.GetLoaderIcon();
        this.mMessageIcon.Location = new System.Drawing.Point(2, 3);
        this.mMessageIcon.Name = "mMessageIcon";
        this.mMessageIcon.Size = new System.Drawing.Size(22, 22);
        this.mMessageIcon.TabIndex = 5;
        this.mMessageIcon.TabStop = false;
        // 
        // mDriveStatusPanel
        // 
        this.mDriveStatusPanel.Appearance.BackColor = System.Drawing.Color.White;
        this.mDriveStatusPanel.Appearance.Options.UseBackColor = true;
        this.mDriveStatusPanel.Location = new System.Drawing.Point(743, 27);
        this.mDriveStatusPanel.Name = "mDriveStatusPanel";
        this.mDriveStatusPanel.Size = new System.Drawing.Size(207, 526);
        this.mDriveStatusPanel.TabIndex = 9;
        this.mDriveStatusPanel.Load += new System.EventHandler(this.mDriveStatusPanel_Load);
        // 
        // mRangeBarChartPanel
        // 
        this.mRangeBarChartPanel.BackColor = System.Drawing.Color.Transparent;
        this.mRangeBarChartPanel.Location = new System.Drawing.Point(10, 52);
        this.mRangeBarChartPanel.Name = "mRangeBarChartPanel";
        this.mRangeBarChartPanel.Size = new System.Drawing.Size(725, 430);
        this.mRangeBarChartPanel.TabIndex = 6;
        // 
        // mTabCaptionGroupControl
        // 
        this.mTabCaptionGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mTabCaptionGroupControl.Controls.Add(this.xtraScrollableControl2);
        this.mTabCaptionGroupControl.Controls.Add(this.mTabSmartReportDesc);
        this.mTabCaptionGroupControl.Controls.Add(this.mDriveBanner);
        this.mTabCaptionGroupControl.Controls.Add(this.mDriveStatusLabel);
        this.mTabCaptionGroupControl.Controls.Add(this.mDriveLaunchButton);
        this.mTabCaptionGroupControl.Controls.Add(this.mDriveDescLabel);
        this.mTabCaptionGroupControl.Controls.Add(this.mDriveTitleLabel);
        this.mTabCaptionGroupControl.Controls.Add(this.mTabCaptionPictureBox);
        this.mTabCaptionGroupControl.Controls.Add(this.mTabWarningPictureBox);
        this.mTabCaptionGroupControl.Location = new System.Drawing.Point(482, 193);
        this.mTabCaptionGroupControl.Name = "mTabCaptionGroupControl";
        this.mTabCaptionGroupControl.Size = new System.Drawing.Size(463, 355);
        this.mTabCaptionGroupControl.TabIndex = 4;
        this.mTabCaptionGroupControl.Text = "groupControl1";
        // 
        // xtraScrollableControl2
        // 
        this.xtraScrollableControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.xtraScrollableControl2.Controls.Add(this.mTabCaptionLabel);
        this.xtraScrollableControl2.Location = new System.Drawing.Point(51, 178);
        this.xtraScrollableControl2.Name = "xtraScrollableControl2";
        this.xtraScrollableControl2.Size = new System.Drawing.Size(407, 119);
        this.xtraScrollableControl2.TabIndex = 12;
        // 
        // mTabCaptionLabel
        // 
        this.mTabCaptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mTabCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mTabCaptionLabel.Location = new System.Drawing.Point(7, 0);
        this.mTabCaptionLabel.Name = "mTabCaptionLabel";
        this.mTabCaptionLabel.Size = new System.Drawing.Size(368, 52);
        this.mTabCaptionLabel.TabIndex = 9;
        this.mTabCaptionLabel.Text = resources.GetString("mTabCaptionLabel.Text");
        // 
        // mTabSmartReportDesc
        // 
        this.mTabSmartReportDesc.Location = new System.Drawing.Point(81, 71);
        this.mTabSmartReportDesc.Name = "mTabSmartReportDesc";
        this.mTabSmartReportDesc.Size = new System.Drawing.Size(31, 13);
        this.mTabSmartReportDesc.TabIndex = 11;
        this.mTabSmartReportDesc.Text = "labelControl2";
        // 
        // mDriveBanner
        // 
        this.mDriveBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.mDriveBanner.Cursor = System.Windows.Forms.Cursors.Hand;
        this.mDriveBanner.Image = Images.GetDriveBannerImage();
        this.mDriveBanner.Location = new System.Drawing.Point(22, 303);
        this.mDriveBanner.Name = "mDriveBanner";
        this.mDriveBanner.Size = new System.Drawing.Size(333, 50);
        this.mDriveBanner.TabIndex = 10;
        this.mDriveBanner.TabStop = false;
        this.mDriveBanner.MouseLeave += new System.EventHandler(this.mDriveBanner_MouseLeave);
        this.mDriveBanner.Click += new System.EventHandler(this.mDriveBanner_Click);
        this.mDriveBanner.MouseEnter += new System.EventHandler(this.mDriveBanner_MouseEnter);
        // 
        // mDriveStatusLabel
        // 
        this.mDriveStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.mDriveStatusLabel.Appearance.Options.UseFont = true;
        this.mDriveStatusLabel.Location = new System.Drawing.Point(144, 87);
        this.mDriveStatusLabel.Name = "mDriveStatusLabel";
        this.mDriveStatusLabel.Size = new System.Drawing.Size(65, 13);
        this.mDriveStatusLabel.TabIndex = 6;
        this.mDriveStatusLabel.Text = "labelControl1";
        // 
        // mDriveLaunchButton
        // 
        this.mDriveLaunchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.mDriveLaunchButton.Image = Images.GetDriveLaunchButtonImage();
        this.mDriveLaunchButton.Location = new System.Drawing.Point(67, 302);
        this.mDriveLaunchButton.Name = "mDriveLaunchButton";
        this.mDriveLaunchButton.Size = new System.Drawing.Size(274, 45);
        this.mDriveLaunchButton.TabIndex = 8;
        this.mDriveLaunchButton.Text = "Start";
        this.mDriveLaunchButton.Click += new System.EventHandler(this.mDriveLaunchButton_Click);
        // 
        // mDriveDescLabel
        // 
        this.mDriveDescLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mDriveDescLabel.Location = new System.Drawing.Point(144, 106);
        this.mDriveDescLabel.Name = "mDriveDescLabel";
        this.mDriveDescLabel.Size = new System.Drawing.Size(227, 13);
        this.mDriveDescLabel.TabIndex = 3;
        this.mDriveDescLabel.Text = "labelControl2";
        // 
        // mDriveTitleLabel
        // 
        this.mDriveTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F);
        this.mDriveTitleLabel.Appearance.Options.UseFont = true;
        this.mDriveTitleLabel.Location = new System.Drawing.Point(81, 46);
        this.mDriveTitleLabel.Name = "mDriveTitleLabel";
        this.mDriveTitleLabel.Size = new System.Drawing.Size(122, 23);
        this.mDriveTitleLabel.TabIndex = 2;
        this.mDriveTitleLabel.Text = "labelControl1";
        // 
        // mTabCaptionPictureBox
        // 
        this.mTabCaptionPictureBox.Image = Images.GetDriveLogo();
        this.mTabCaptionPictureBox.Location = new System.Drawing.Point(16, 34);
        this.mTabCaptionPictureBox.Name = "mTabCaptionPictureBox";
        this.mTabCaptionPictureBox.Size = new System.Drawing.Size(48, 70);
        this.mTabCaptionPictureBox.TabIndex = 1;
        this.mTabCaptionPictureBox.TabStop = false;
        // 
        // mTabWarningPictureBox
        // 
        this.mTabWarningPictureBox.Location = new System.Drawing.Point(67, 90);
        this.mTabWarningPictureBox.Name = "mTabWarningPictureBox";
        this.mTabWarningPictureBox.Size = new System.Drawing.Size(71, 41);
        this.mTabWarningPictureBox.TabIndex = 0;
        this.mTabWarningPictureBox.SetStatus(StatusLevel.red);
        // 
        // groupControl1
        // 
        this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupControl1.Controls.Add(this.xtraScrollableControl1);
        this.groupControl1.Controls.Add(this.mHealthInfoLabel);
        this.groupControl1.Controls.Add(this.mHealthBanner);
        this.groupControl1.Controls.Add(this.mHealthLaunchButton);
        this.groupControl1.Controls.Add(this.mHealthStatusLabel);
        this.groupControl1.Controls.Add(this.mHealthDescLabel);
        this.groupControl1.Controls.Add(this.mHealthTitleLabel);
        this.groupControl1.Controls.Add(this.diskHealthPictureBox);
        this.groupControl1.Controls.Add(this.mLogo);
        this.groupControl1.Location = new System.Drawing.Point(11, 193);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(460, 355);
        this.groupControl1.TabIndex = 3;
        this.groupControl1.Text = "groupControl1";
        // 
        // xtraScrollableControl1
        // 
        this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.xtraScrollableControl1.Controls.Add(this.mSmartReportDesc);
        this.xtraScrollableControl1.Location = new System.Drawing.Point(45, 178);
        this.xtraScrollableControl1.Name = "xtraScrollableControl1";
        this.xtraScrollableControl1.Size = new System.Drawing.Size(410, 119);
        this.xtraScrollableControl1.TabIndex = 13;
        // 
        // mSmartReportDesc
        // 
        this.mSmartReportDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mSmartReportDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mSmartReportDesc.Location = new System.Drawing.Point(0, 0);
        this.mSmartReportDesc.Name = "mSmartReportDesc";
        this.mSmartReportDesc.Size = new System.Drawing.Size(370, 78);
        this.mSmartReportDesc.TabIndex = 8;
        this.mSmartReportDesc.Text = resources.GetString("mSmartReportDesc.Text");
        // 
        // mHealthInfoLabel
        // 
        this.mHealthInfoLabel.Location = new System.Drawing.Point(76, 71);
        this.mHealthInfoLabel.Name = "mHealthInfoLabel";
        this.mHealthInfoLabel.Size = new System.Drawing.Size(31, 13);
        this.mHealthInfoLabel.TabIndex = 12;
        this.mHealthInfoLabel.Text = "labelControl2";
        // 
        // mHealthBanner
        // 
        this.mHealthBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.mHealthBanner.Cursor = System.Windows.Forms.Cursors.Hand;
        this.mHealthBanner.Image = Images.GetHealthBannerDefaultImage();
        this.mHealthBanner.Location = new System.Drawing.Point(24, 303);
        this.mHealthBanner.Name = "mHealthBanner";
        this.mHealthBanner.Size = new System.Drawing.Size(333, 50);
        this.mHealthBanner.TabIndex = 9;
        this.mHealthBanner.TabStop = false;
        this.mHealthBanner.MouseLeave += new System.EventHandler(this.mHealthBanner_MouseLeave);
        this.mHealthBanner.Click += new System.EventHandler(this.mHealthBanner_Click);
        this.mHealthBanner.MouseEnter += new System.EventHandler(this.mHealthBanner_MouseEnter);
        // 
        // mHealthLaunchButton
        // 
        this.mHealthLaunchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.mHealthLaunchButton.Image = Images.GetHealthLaunchButtonImage();
        this.mHealthLaunchButton.Location = new System.Drawing.Point(61, 302);
        this.mHealthLaunchButton.Name = "mHealthLaunchButton";
        this.mHealthLaunchButton.Size = new System.Drawing.Size(275, 45);
        this.mHealthLaunchButton.TabIndex = 7;
        this.mHealthLaunchButton.Text = "Start";
        this.mHealthLaunchButton.Click += new System.EventHandler(this.mHealthLaunchButton_Click);
        // 
        // mHealthStatusLabel
        // 
        this.mHealthStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.mHealthStatusLabel.Appearance.Options.UseFont = true;
        this.mHealthStatusLabel.Location = new System.Drawing.Point(139, 87);
        this.mHealthStatusLabel.Name = "mHealthStatusLabel";
        this.mHealthStatusLabel.Size = new System.Drawing.Size(65, 13);
        this.mHealthStatusLabel.TabIndex = 5;
        this.mHealthStatusLabel.Text = "labelControl1";
        // 
        // mHealthDescLabel
        // 
        this.mHealthDescLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mHealthDescLabel.Location = new System.Drawing.Point(139, 106);
        this.mHealthDescLabel.Name = "mHealthDescLabel";
        this.mHealthDescLabel.Size = new System.Drawing.Size(218, 13);
        this.mHealthDescLabel.TabIndex = 3;
        this.mHealthDescLabel.Text = "labelControl2";
        // 
        // mDiskCapacityLabel
        // 
        this.mHealthTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F);
        this.mHealthTitleLabel.Appearance.Options.UseFont = true;
        this.mHealthTitleLabel.Location = new System.Drawing.Point(76, 46);
        this.mHealthTitleLabel.Name = "mDiskCapacityLabel";
        this.mHealthTitleLabel.Size = new System.Drawing.Size(72, 23);
        this.mHealthTitleLabel.TabIndex = 2;
        this.mHealthTitleLabel.Text = "30.3 GB";
        // 
        // diskHealthPictureBox
        // 
        this.diskHealthPictureBox.Location = new System.Drawing.Point(61, 90);
        this.diskHealthPictureBox.Name = "diskHealthPictureBox";
        this.diskHealthPictureBox.Size = new System.Drawing.Size(71, 41);
        this.diskHealthPictureBox.TabIndex = 1;
        this.diskHealthPictureBox.SetStatus(StatusLevel.red);
        // 
        // mLogo
        // 
        this.mLogo.Image = Images.GetHealthLogo();
        this.mLogo.Location = new System.Drawing.Point(7, 34);
        this.mLogo.Name = "mLogo";
        this.mLogo.Size = new System.Drawing.Size(48, 70);
        this.mLogo.TabIndex = 0;
        this.mLogo.TabStop = false;
        // 
        // mPanelDetails
        // 
        this.mPanelDetails.Controls.Add(this.chartControl1);
        this.mPanelDetails.Location = new System.Drawing.Point(15, 57);
        this.mPanelDetails.Name = "mPanelDetails";
        this.mPanelDetails.Size = new System.Drawing.Size(715, 451);
        this.mPanelDetails.TabIndex = 8;
        // 
        // chartControl1
        // 
        this.chartControl1.DataSource = this.chartElementBindingSource;
        this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
        this.chartControl1.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Bottom;
        this.chartControl1.Location = new System.Drawing.Point(2, 2);
        this.chartControl1.Name = "chartControl1";
        series5.Name = "Series 1";
        pieSeriesView5.RuntimeExploding = false;
        series5.View = pieSeriesView5;
        series5.ArgumentDataMember = "Argument";
        series5.ValueDataMembersSerializable = "Value";
        pieSeriesLabel5.Visible = false;
        pieSeriesLabel5.LineVisible = true;
        pieSeriesLabel5.OverlappingOptionsTypeName = "OverlappingOptions";
        series5.Label = pieSeriesLabel5;
        piePointOptions5.PercentOptions.PercentageAccuracy = 1;
        piePointOptions5.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
        piePointOptions5.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
        piePointOptions5.ValueNumericOptions.Precision = 0;
        series5.PointOptions = piePointOptions5;
        series5.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Descending;
        series5.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
        this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
    series5};
        pieSeriesView6.RuntimeExploding = false;
        this.chartControl1.SeriesTemplate.View = pieSeriesView6;
        pieSeriesLabel6.LineVisible = true;
        pieSeriesLabel6.OverlappingOptionsTypeName = "OverlappingOptions";
        this.chartControl1.SeriesTemplate.Label = pieSeriesLabel6;
        this.chartControl1.Size = new System.Drawing.Size(711, 447);
        this.chartControl1.TabIndex = 0;
        // 
        // chartElementBindingSource
        // 
        this.chartElementBindingSource.DataSource = typeof(DriveCheck.GUI.ChartElement);
        // 
        // groupControl2
        // 
        this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupControl2.Controls.Add(this.mReminderDescLabel);
        this.groupControl2.Controls.Add(this.xtraScrollableControl4);
        this.groupControl2.Controls.Add(this.mNumberDisksLabel);
        this.groupControl2.Controls.Add(this.mReminderStatusLabel);
        this.groupControl2.Controls.Add(this.reminderPictureBox);
        this.groupControl2.Controls.Add(this.mReminderLogo);
        this.groupControl2.Controls.Add(this.mReminderTitleLabel);
        this.groupControl2.Location = new System.Drawing.Point(11, 32);
        this.groupControl2.Name = "groupControl2";
        this.groupControl2.Size = new System.Drawing.Size(934, 150);
        this.groupControl2.TabIndex = 0;
        this.groupControl2.Text = "groupControl2";
        // 
        // xtraScrollableControl4
        // 
        this.xtraScrollableControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.xtraScrollableControl4.Controls.Add(this.mDynamicRangeLabel);
        this.xtraScrollableControl4.Location = new System.Drawing.Point(76, 77);
        this.xtraScrollableControl4.Name = "xtraScrollableControl4";
        this.xtraScrollableControl4.Size = new System.Drawing.Size(589, 68);
        this.xtraScrollableControl4.TabIndex = 14;
        // 
        // mDynamicRangeLabel
        // 
        this.mDynamicRangeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mDynamicRangeLabel.Location = new System.Drawing.Point(0, 0);
        this.mDynamicRangeLabel.Name = "mDynamicRangeLabel";
        this.mDynamicRangeLabel.Size = new System.Drawing.Size(385, 39);
        this.mDynamicRangeLabel.TabIndex = 4;
        this.mDynamicRangeLabel.Text = "labelControl3";
        // 
        // mNumberDisksLabel
        // 
        this.mNumberDisksLabel.Location = new System.Drawing.Point(76, 58);
        this.mNumberDisksLabel.Name = "mNumberDisksLabel";
        this.mNumberDisksLabel.Size = new System.Drawing.Size(31, 13);
        this.mNumberDisksLabel.TabIndex = 13;
        this.mNumberDisksLabel.Text = "labelControl2";
        // 
        // mDiskModelLabel
        // 
        this.mReminderStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.mReminderStatusLabel.Appearance.Options.UseFont = true;
        this.mReminderStatusLabel.Location = new System.Drawing.Point(535, 33);
        this.mReminderStatusLabel.Name = "mDiskModelLabel";
        this.mReminderStatusLabel.Size = new System.Drawing.Size(75, 13);
        this.mReminderStatusLabel.TabIndex = 8;
        this.mReminderStatusLabel.Text = "labelControl1";
        // 
        // mDriveErrorLabel
        // 
        this.mReminderDescLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.mReminderDescLabel.Location = new System.Drawing.Point(535, 52);
        this.mReminderDescLabel.Name = "mDriveErrorLabel";
        this.mReminderDescLabel.Size = new System.Drawing.Size(212, 13);
        this.mReminderDescLabel.TabIndex = 7;
        this.mReminderDescLabel.Text = "labelControl2";
        // 
        // driveHealthPictureBox
        // 
        this.reminderPictureBox.Location = new System.Drawing.Point(461, 31);
        this.reminderPictureBox.Name = "driveHealthPictureBox";
        this.reminderPictureBox.Size = new System.Drawing.Size(71, 41);
        this.reminderPictureBox.TabIndex = 3;
        this.reminderPictureBox.SetStatus(StatusLevel.red);
        // 
        // mReminderLogo
        // 
        this.mReminderLogo.Image = Images.GetReminderLogo();
        this.mReminderLogo.Location = new System.Drawing.Point(6, 24);
        this.mReminderLogo.Name = "mReminderLogo";
        this.mReminderLogo.Size = new System.Drawing.Size(48, 60);
        this.mReminderLogo.TabIndex = 1;
        this.mReminderLogo.TabStop = false;
        // 
        // mReminderTitleLabel
        // 
        this.mReminderTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.mReminderTitleLabel.Appearance.Options.UseFont = true;
        this.mReminderTitleLabel.Location = new System.Drawing.Point(76, 33);
        this.mReminderTitleLabel.Name = "mReminderTitleLabel";
        this.mReminderTitleLabel.Size = new System.Drawing.Size(91, 23);
        this.mReminderTitleLabel.TabIndex = 0;
        this.mReminderTitleLabel.Text = "labelControl1";
        // 
        // mCancelButton
        // 
        this.mCancelButton.Enabled = false;
        this.mCancelButton.Location = new System.Drawing.Point(618, 526);
        this.mCancelButton.Name = "mCancelButton";
        this.mCancelButton.Size = new System.Drawing.Size(119, 22);
        this.mCancelButton.StyleController = this.layoutControl;
        this.mCancelButton.TabIndex = 5;
        this.mCancelButton.Text = "Save Free Space";
        this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
        // 
        // layoutControlGroup
        // 
        this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
        this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.mMainTabbedControlGroup});
        this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
        this.layoutControlGroup.Name = "layoutControlGroup1";
        this.layoutControlGroup.Size = new System.Drawing.Size(958, 561);
        this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlGroup.Text = "layoutControlGroup1";
        this.layoutControlGroup.TextVisible = false;
        // 
        // mMainTabbedControlGroup
        // 
        this.mMainTabbedControlGroup.CustomizationFormText = "mMainTabbedControlGroup";
        this.mMainTabbedControlGroup.Location = new System.Drawing.Point(0, 0);
        this.mMainTabbedControlGroup.Name = "layoutControlGroup4";
        this.mMainTabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.mMainTabbedControlGroup.SelectedTabPage = this.mDiskInformationGroup;
        this.mMainTabbedControlGroup.SelectedTabPageIndex = 0;
        this.mMainTabbedControlGroup.Size = new System.Drawing.Size(956, 559);
        this.mMainTabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.mDiskInformationGroup,
        this.mMainGroup});
        this.mMainTabbedControlGroup.Text = "layoutControlGroup4";
        // 
        // mDiskInformationGroup
        // 
        this.mDiskInformationGroup.CustomizationFormText = "layoutControlGroup2";
        this.mDiskInformationGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3});
        this.mDiskInformationGroup.Location = new System.Drawing.Point(0, 0);
        this.mDiskInformationGroup.Name = "mDiskInformationGroup";
        this.mDiskInformationGroup.Size = new System.Drawing.Size(945, 527);
        this.mDiskInformationGroup.Text = "mDiskInformationGroup";
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.groupControl2;
        this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Size = new System.Drawing.Size(945, 161);
        this.layoutControlItem1.Text = "layoutControlItem1";
        this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem1.TextToControlDistance = 0;
        this.layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.groupControl1;
        this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 161);
        this.layoutControlItem2.MinSize = new System.Drawing.Size(111, 31);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Size = new System.Drawing.Size(471, 366);
        this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem2.Text = "layoutControlItem2";
        this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem2.TextToControlDistance = 0;
        this.layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.mTabCaptionGroupControl;
        this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
        this.layoutControlItem3.Location = new System.Drawing.Point(471, 161);
        this.layoutControlItem3.MinSize = new System.Drawing.Size(111, 31);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Size = new System.Drawing.Size(474, 366);
        this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem3.Text = "layoutControlItem3";
        this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem3.TextToControlDistance = 0;
        this.layoutControlItem3.TextVisible = false;
        // 
        // mMainGroup
        // 
        this.mMainGroup.CustomizationFormText = "layoutControlGroup3";
        this.mMainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem5,
        this.layoutControlItem7,
        this.mInnerTabbedControlGroup,
        this.mInfoPanelLayoutControlItem});
        this.mMainGroup.Location = new System.Drawing.Point(0, 0);
        this.mMainGroup.Name = "mMainGroup";
        this.mMainGroup.Size = new System.Drawing.Size(945, 527);
        this.mMainGroup.Text = "mMainGroup";
        // 
        // layoutControlItem5
        // 
        this.layoutControlItem5.Control = this.mCancelButton;
        this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
        this.layoutControlItem5.Location = new System.Drawing.Point(607, 494);
        this.layoutControlItem5.MaxSize = new System.Drawing.Size(130, 33);
        this.layoutControlItem5.MinSize = new System.Drawing.Size(130, 33);
        this.layoutControlItem5.Name = "layoutControlItem5";
        this.layoutControlItem5.Size = new System.Drawing.Size(130, 33);
        this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem5.Text = "layoutControlItem5";
        this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem5.TextToControlDistance = 0;
        this.layoutControlItem5.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        this.layoutControlItem7.Control = this.mDriveStatusPanel;
        this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
        this.layoutControlItem7.Location = new System.Drawing.Point(737, 0);
        this.layoutControlItem7.MaxSize = new System.Drawing.Size(208, 0);
        this.layoutControlItem7.MinSize = new System.Drawing.Size(208, 1);
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlItem7.Size = new System.Drawing.Size(208, 527);
        this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem7.Text = "layoutControlItem7";
        this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem7.TextToControlDistance = 0;
        this.layoutControlItem7.TextVisible = false;
        // 
        // mInnerTabbedControlGroup
        // 
        this.mInnerTabbedControlGroup.CustomizationFormText = "mInnerTabbedControlGroup";
        this.mInnerTabbedControlGroup.Location = new System.Drawing.Point(0, 0);
        this.mInnerTabbedControlGroup.Name = "layoutControlGroup5";
        this.mInnerTabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.mInnerTabbedControlGroup.SelectedTabPage = this.mOverviewGroup;
        this.mInnerTabbedControlGroup.SelectedTabPageIndex = 0;
        this.mInnerTabbedControlGroup.Size = new System.Drawing.Size(737, 494);
        this.mInnerTabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.mOverviewGroup,
        this.mDetailsGroup});
        this.mInnerTabbedControlGroup.Text = "layoutControlGroup5";
        // 
        // mOverviewGroup
        // 
        this.mOverviewGroup.CustomizationFormText = "layoutControlGroup2";
        this.mOverviewGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem16,
        this.layoutControlItem10});
        this.mOverviewGroup.Location = new System.Drawing.Point(0, 0);
        this.mOverviewGroup.Name = "mOverviewGroup";
        this.mOverviewGroup.Size = new System.Drawing.Size(726, 462);
        this.mOverviewGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.mOverviewGroup.Text = "Overview";
        // 
        // layoutControlItem16
        // 
        this.layoutControlItem16.Control = this.mRangeBarChartPanel;
        this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
        this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem16.MinSize = new System.Drawing.Size(101, 21);
        this.layoutControlItem16.Name = "layoutControlItem16";
        this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlItem16.Size = new System.Drawing.Size(726, 431);
        this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem16.Text = "layoutControlItem16";
        this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem16.TextToControlDistance = 0;
        this.layoutControlItem16.TextVisible = false;
        // 
        // layoutControlItem10
        // 
        this.layoutControlItem10.Control = this.mPanelInfo;
        this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
        this.layoutControlItem10.Location = new System.Drawing.Point(0, 431);
        this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 31);
        this.layoutControlItem10.MinSize = new System.Drawing.Size(111, 31);
        this.layoutControlItem10.Name = "layoutControlItem10";
        this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlItem10.Size = new System.Drawing.Size(726, 31);
        this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem10.Text = "layoutControlItem10";
        this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem10.TextToControlDistance = 0;
        this.layoutControlItem10.TextVisible = false;
        // 
        // mDetailsGroup
        // 
        this.mDetailsGroup.CustomizationFormText = "layoutControlGroup3";
        this.mDetailsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem8});
        this.mDetailsGroup.Location = new System.Drawing.Point(0, 0);
        this.mDetailsGroup.Name = "mDetailsGroup";
        this.mDetailsGroup.Size = new System.Drawing.Size(726, 462);
        this.mDetailsGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.mDetailsGroup.Text = "Details";
        // 
        // layoutControlItem8
        // 
        this.layoutControlItem8.Control = this.mPanelDetails;
        this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
        this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem8.MinSize = new System.Drawing.Size(111, 31);
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.layoutControlItem8.Size = new System.Drawing.Size(726, 462);
        this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem8.Text = "layoutControlItem8";
        this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem8.TextToControlDistance = 0;
        this.layoutControlItem8.TextVisible = false;
        // 
        // mInfoPanelLayoutControlItem
        // 
        this.mInfoPanelLayoutControlItem.Control = this.mMessagePanel;
        this.mInfoPanelLayoutControlItem.CustomizationFormText = "mInfoPanelLayoutControlItem";
        this.mInfoPanelLayoutControlItem.Location = new System.Drawing.Point(0, 494);
        this.mInfoPanelLayoutControlItem.Name = "mInfoPanelLayoutControlItem";
        this.mInfoPanelLayoutControlItem.Size = new System.Drawing.Size(607, 33);
        this.mInfoPanelLayoutControlItem.Text = "mInfoPanelLayoutControlItem";
        this.mInfoPanelLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
        this.mInfoPanelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        this.mInfoPanelLayoutControlItem.TextToControlDistance = 0;
        this.mInfoPanelLayoutControlItem.TextVisible = false;
        // 
        // mSmartControl
        // 
        this.mSmartControl.ApplicationButtonDropDownControl = this.mAppMenu;
        this.mSmartControl.ApplicationButtonKeyTip = "";
        this.mSmartControl.ApplicationIcon = Images.GetApplicationIcon();
        this.mSmartControl.Images = this.imageCollection1;
        this.mSmartControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.mHelpBarButtonItem,
        this.mNewsLetterItem,
        this.mWebsiteItem,
        this.mUpdateBarItem,
        this.mStatusBarItem,
        this.mExitBarItem,
        this.barButtonItem6,
        this.barButtonItem22,
        this.barButtonItem23,
        this.barButtonItem24});
        this.mSmartControl.LargeImages = this.imageCollection1;
        this.mSmartControl.Location = new System.Drawing.Point(0, 0);
        this.mSmartControl.MaxItemId = 24;
        this.mSmartControl.Name = "mSmartControl";
        this.mSmartControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        this.mMainTabPage,
        this.mDisksTabPage,
        this.mHelpTabPage});
        this.mSmartControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.mChartCaption});
        this.mSmartControl.SelectedPage = this.mMainTabPage;
        this.mSmartControl.Size = new System.Drawing.Size(958, 148);
        this.mSmartControl.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.smartControl_SelectedPageChanging);
        // 
        // mAppMenu
        // 
        this.mAppMenu.BottomPaneControlContainer = null;
        this.mAppMenu.Name = "popupMenu1";
        this.mAppMenu.Ribbon = this.mSmartControl;
        this.mAppMenu.RightPaneControlContainer = null;
        this.mAppMenu.RightPaneWidth = 240;
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        // 
        // mHelpBarButtonItem
        // 
        this.mHelpBarButtonItem.Caption = "Download Data Compass Free";
        this.mHelpBarButtonItem.Id = 11;
        this.mHelpBarButtonItem.ImageIndex = 79;
        this.mHelpBarButtonItem.LargeImageIndex = 79;
        this.mHelpBarButtonItem.LargeWidth = 80;
        this.mHelpBarButtonItem.Name = "mHelpBarButtonItem";
        this.mHelpBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
        this.mHelpBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpBarButtonItem_ItemClick);
        // 
        // mNewsLetterItem
        // 
        this.mNewsLetterItem.Caption = "Sports News";
        this.mNewsLetterItem.Id = 12;
        this.mNewsLetterItem.ImageIndex = 83;
        this.mNewsLetterItem.LargeImageIndex = 83;
        this.mNewsLetterItem.LargeWidth = 80;
        this.mNewsLetterItem.Name = "mNewsLetterItem";
        this.mNewsLetterItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
        this.mNewsLetterItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mNewsLetterItem_ItemClick);
        // 
        // mWebsiteItem
        // 
        this.mWebsiteItem.Caption = "Visit Website";
        this.mWebsiteItem.Id = 13;
        this.mWebsiteItem.ImageIndex = 62;
        this.mWebsiteItem.LargeImageIndex = 62;
        this.mWebsiteItem.LargeWidth = 80;
        this.mWebsiteItem.Name = "mWebsiteItem";
        this.mWebsiteItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
        this.mWebsiteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mWebsiteItem_ItemClick);
        // 
        // mUpdateBarItem
        // 
        this.mUpdateBarItem.Caption = "Create Report";
        this.mUpdateBarItem.Id = 14;
        this.mUpdateBarItem.ImageIndex = 35;
        this.mUpdateBarItem.LargeImageIndex = 35;
        this.mUpdateBarItem.LargeWidth = 120;
        this.mUpdateBarItem.Name = "mUpdateBarItem";
        this.mUpdateBarItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        this.mUpdateBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mUpdateBarItem_ItemClick);
        // 
        // mStatusBarItem
        // 
        this.mStatusBarItem.Caption = "Buy / Register";
        this.mStatusBarItem.Id = 15;
        this.mStatusBarItem.ImageIndex = 3;
        this.mStatusBarItem.LargeImageIndex = 32;
        this.mStatusBarItem.LargeWidth = 150;
        this.mStatusBarItem.Name = "mStatusBarItem";
        this.mStatusBarItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        this.mStatusBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mStatusBarItem_ItemClick);
        // 
        // mExitBarItem
        // 
        this.mExitBarItem.Caption = "Exit Application";
        this.mExitBarItem.Id = 17;
        this.mExitBarItem.ImageIndex = 43;
        this.mExitBarItem.LargeImageIndex = 43;
        this.mExitBarItem.Name = "mExitBarItem";
        this.mExitBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mExitBarItem_ItemClick);
        // 
        // barButtonItem6
        // 
        this.barButtonItem6.Caption = "Drive 2";
        this.barButtonItem6.Id = 20;
        this.barButtonItem6.Name = "barButtonItem6";
        // 
        // barButtonItem22
        // 
        this.barButtonItem22.Caption = "Drive 1";
        this.barButtonItem22.Id = 21;
        this.barButtonItem22.Name = "barButtonItem22";
        this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
        // 
        // barButtonItem23
        // 
        this.barButtonItem23.Caption = "Drive 1";
        this.barButtonItem23.Id = 22;
        this.barButtonItem23.ImageIndex = 3;
        this.barButtonItem23.LargeImageIndex = 3;
        this.barButtonItem23.Name = "barButtonItem23";
        this.barButtonItem23.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        this.barButtonItem23.Tag = "C:\\";
        // 
        // barButtonItem24
        // 
        this.barButtonItem24.Caption = "Drive 2";
        this.barButtonItem24.Id = 23;
        this.barButtonItem24.ImageIndex = 13;
        this.barButtonItem24.LargeImageIndex = 13;
        this.barButtonItem24.Name = "barButtonItem24";
        this.barButtonItem24.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        this.barButtonItem24.Tag = "C:\\";
        // 
        // mMainTabPage
        // 
        this.mMainTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.mDisksGroup,
        this.mToolsGroup});
        this.mMainTabPage.KeyTip = "";
        this.mMainTabPage.Name = "mMainTabPage";
        this.mMainTabPage.Text = "Main";
        // 
        // mDisksGroup
        // 
        this.mDisksGroup.KeyTip = "";
        this.mDisksGroup.Name = "mDisksGroup";
        this.mDisksGroup.ShowCaptionButton = false;
        this.mDisksGroup.Text = "Main";
        // 
        // mToolsGroup
        // 
        this.mToolsGroup.ItemLinks.Add(this.mStatusBarItem);
        this.mToolsGroup.KeyTip = "";
        this.mToolsGroup.Name = "mToolsGroup";
        this.mToolsGroup.ShowCaptionButton = false;
        this.mToolsGroup.Text = "Report & Help";
        // 
        // mDisksTabPage
        // 
        this.mDisksTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.mDetailGroup});
        this.mDisksTabPage.KeyTip = "";
        this.mDisksTabPage.Name = "mDisksTabPage";
        this.mDisksTabPage.Text = "Details";
        // 
        // mDetailGroup
        // 
        this.mDetailGroup.KeyTip = "";
        this.mDetailGroup.Name = "mDetailGroup";
        this.mDetailGroup.ShowCaptionButton = false;
        this.mDetailGroup.Text = "Details";
        // 
        // mHelpTabPage
        // 
        this.mHelpTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.mHelpPageGroup});
        this.mHelpTabPage.KeyTip = "";
        this.mHelpTabPage.Name = "mHelpTabPage";
        this.mHelpTabPage.Text = "About";
        // 
        // mHelpPageGroup
        // 
        this.mHelpPageGroup.ItemLinks.Add(this.mUpdateBarItem);
        this.mHelpPageGroup.ItemLinks.Add(this.mHelpBarButtonItem);
        this.mHelpPageGroup.ItemLinks.Add(this.mNewsLetterItem);
        this.mHelpPageGroup.ItemLinks.Add(this.mWebsiteItem);
        this.mHelpPageGroup.KeyTip = "";
        this.mHelpPageGroup.Name = "mHelpPageGroup";
        this.mHelpPageGroup.ShowCaptionButton = false;
        this.mHelpPageGroup.Text = "Register, Help & Information";
        // 
        // mChartCaption
        // 
        this.mChartCaption.AutoHeight = false;
        this.mChartCaption.Name = "mChartCaption";
        // 
        // mHelpPageGroup1
        // 
        this.mHelpPageGroup1.KeyTip = "";
        this.mHelpPageGroup1.Name = "mHelpPageGroup1";
        this.mHelpPageGroup1.Text = "Report & Help";
        // 
        // defaultLookAndFeel1
        // 
        this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2007 Blue";
        // 
        // mProgressTimer
        // 
        this.mProgressTimer.Interval = 2500;
        this.mProgressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
        // 
        // mRefreshTimer
        // 
        this.mRefreshTimer.Interval = 180000;
        this.mRefreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
        // 
        // MainForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(958, 709);
        this.Controls.Add(this.layoutControl);
        this.Controls.Add(this.mSmartControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimumSize = new System.Drawing.Size(800, 700);
        this.Name = "MainForm";
        this.Ribbon = this.mSmartControl;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Data Compass Plus";
        this.Load += new System.EventHandler(this.mainForm_Load);
        this.ResizeBegin += new System.EventHandler(this.mainForm_ResizeBegin);
        this.Shown += new System.EventHandler(this.mainForm_Shown);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_Closing);
        this.ResizeEnd += new System.EventHandler(this.mainForm_ResizeEnd);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
        this.layoutControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
        this.mPanelInfo.ResumeLayout(false);
        this.mPanelInfo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMessagePanel)).EndInit();
        this.mMessagePanel.ResumeLayout(false);
        this.mMessagePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mMessageIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mTabCaptionGroupControl)).EndInit();
        this.mTabCaptionGroupControl.ResumeLayout(false);
        this.mTabCaptionGroupControl.PerformLayout();
        this.xtraScrollableControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mDriveBanner)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mTabCaptionPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        this.xtraScrollableControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mHealthBanner)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mPanelDetails)).EndInit();
        this.mPanelDetails.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chartElementBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
        this.groupControl2.ResumeLayout(false);
        this.groupControl2.PerformLayout();
        this.xtraScrollableControl4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mReminderLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMainTabbedControlGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mDiskInformationGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mMainGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mInnerTabbedControlGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mOverviewGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mDetailsGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mInfoPanelLayoutControlItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mAppMenu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mChartCaption)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl mLoaderLabel;
    private DevExpress.XtraBars.Ribbon.RibbonControl mSmartControl;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraBars.Ribbon.RibbonPage mMainTabPage;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mDisksGroup;
    private DevExpress.XtraBars.Ribbon.RibbonPage mDisksTabPage;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mDetailGroup;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mHelpPageGroup1;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    private DevExpress.XtraLayout.TabbedControlGroup mInnerTabbedControlGroup;
    private DevExpress.XtraLayout.LayoutControlGroup mDetailsGroup;
    private DevExpress.XtraEditors.SimpleButton mCancelButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private RangeBarChartPanel mRangeBarChartPanel;
    private System.Windows.Forms.Timer mProgressTimer;
    private DevExpress.XtraBars.Ribbon.ApplicationMenu mAppMenu;
    private DevExpress.XtraEditors.PanelControl mPanelDetails;
    private DevExpress.XtraCharts.ChartControl chartControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private System.Windows.Forms.BindingSource chartElementBindingSource;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mChartCaption;
    private DevExpress.XtraBars.Ribbon.RibbonPage mHelpTabPage;
    private DriveStatusPanel mDriveStatusPanel;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraBars.BarButtonItem mHelpBarButtonItem;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mHelpPageGroup;
    private DevExpress.XtraBars.BarButtonItem mNewsLetterItem;
    private DevExpress.XtraBars.BarButtonItem mWebsiteItem;
    private DevExpress.XtraBars.BarButtonItem mUpdateBarItem;
    private DevExpress.XtraBars.BarButtonItem mStatusBarItem;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mToolsGroup;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private System.Windows.Forms.PictureBox mReminderLogo;
    private DevExpress.XtraEditors.LabelControl mReminderTitleLabel;
    private DevExpress.XtraLayout.TabbedControlGroup mMainTabbedControlGroup;
    private DevExpress.XtraLayout.LayoutControlGroup mMainGroup;
    private DevExpress.XtraLayout.LayoutControlGroup mDiskInformationGroup;
    private DevExpress.XtraLayout.LayoutControlGroup mOverviewGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.GroupControl mTabCaptionGroupControl;
    private DevExpress.XtraEditors.LabelControl mDynamicRangeLabel;
    private StatusLightControl reminderPictureBox;
    private DevExpress.XtraEditors.LabelControl mReminderDescLabel;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private System.Windows.Forms.PictureBox mTabCaptionPictureBox;
    private StatusLightControl mTabWarningPictureBox;
    private System.Windows.Forms.PictureBox mLogo;
    private StatusLightControl diskHealthPictureBox;
    private DevExpress.XtraEditors.LabelControl mHealthTitleLabel;
    private DevExpress.XtraEditors.LabelControl mDriveTitleLabel;
    private DevExpress.XtraEditors.LabelControl mHealthDescLabel;
    private DevExpress.XtraEditors.LabelControl mDriveDescLabel;
    private DevExpress.XtraBars.BarButtonItem mExitBarItem;
    private DevExpress.XtraEditors.LabelControl mDriveStatusLabel;
    private DevExpress.XtraEditors.LabelControl mHealthStatusLabel;
    private DevExpress.XtraEditors.SimpleButton mDriveLaunchButton;
    private DevExpress.XtraEditors.SimpleButton mHealthLaunchButton;
    private DevExpress.XtraEditors.LabelControl mReminderStatusLabel;
    private DevExpress.XtraEditors.LabelControl mTabCaptionLabel;
    private DevExpress.XtraEditors.LabelControl mSmartReportDesc;
    private System.Windows.Forms.PictureBox mHealthBanner;
    private System.Windows.Forms.PictureBox mDriveBanner;
    private DevExpress.XtraEditors.PanelControl mMessagePanel;
    private System.Windows.Forms.PictureBox mMessageIcon;
    private DevExpress.XtraLayout.LayoutControlItem mInfoPanelLayoutControlItem;
    private DevExpress.XtraEditors.LabelControl mTabSmartReportDesc;
    private DevExpress.XtraEditors.LabelControl mHealthInfoLabel;
    private DevExpress.XtraEditors.LabelControl mNumberDisksLabel;
    private DevExpress.XtraBars.BarButtonItem barButtonItem6;
    private DevExpress.XtraBars.BarButtonItem barButtonItem22;
    private DevExpress.XtraBars.BarButtonItem barButtonItem23;
    private DevExpress.XtraBars.BarButtonItem barButtonItem24;
    private DevExpress.XtraEditors.PanelControl mPanelInfo;
    private System.Windows.Forms.PictureBox pictureBox13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private System.Windows.Forms.PictureBox pictureBox14;
    private System.Windows.Forms.PictureBox pictureBox15;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl4;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
    private System.Windows.Forms.Timer mRefreshTimer;
}
