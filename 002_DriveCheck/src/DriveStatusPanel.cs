/*
 * Shows three traffic-light groups for one drive, each rated red, yellow or green from a stored
 * date or an age code and shown as localized labels, a status light and a tooltip.
 * RefreshDriveStatus fills the health group, RefreshHealthStatus the fragmentation group and
 * RefreshReminderStatus the update group; each also shows or enables that group's buttons
 * according to which components are installed. DrivePath and ApplyLanguage must be set before
 * LoadSettings, which stores the settings keeper and runs all three refreshes. RecordCheck writes
 * to that keeper and refreshes again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using AbSettingsKeeper;
using AbFlexTrans;

public sealed class DriveStatusPanel : DevExpress.XtraEditors.XtraUserControl
{
	/// <summary>
	/// Null until LoadSettings; RefreshReminderStatus and RecordCheck read it.
	/// </summary>
	private AbSettingsKeeper.SettingsKeeper m_normalSettingsKeeper;
	/// <summary>
	/// Set only by ApplyLanguage; every refresh, tooltip and link-button click reads it.
	/// </summary>
	private AbFlexTrans.LanguageInfo m_LanguageInfo;
	/// <summary>
	/// Passed to DriveInfo by RefreshDriveStatus, so it must be set before LoadSettings.
	/// </summary>
	public string DrivePath;
	private static readonly ILog m_log = LogManager.GetLogger("CheckDrive.DriveInfoControl");
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.GroupControl groupControlFragmentation;
	private DevExpress.XtraEditors.GroupControl groupControlHealth;
	private DevExpress.XtraEditors.GroupControl groupControlUpdate;
	private StatusLightControl trafficLightHealth;
	private StatusLightControl trafficLightUpdate;
	private StatusLightControl trafficLightFragmentation;
	private DevExpress.XtraEditors.LabelControl labelControlFragmentation;
	private DevExpress.XtraEditors.LabelControl labelControlUpdate;
	private DevExpress.XtraEditors.LabelControl labelControlHealth;
	private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
	private DevExpress.XtraEditors.SimpleButton buttonDefrag;
	private DevExpress.XtraEditors.LabelControl labelControlFragmentationStatus;
	private DevExpress.XtraEditors.SimpleButton buttonUpdateFromInternet;
	private DevExpress.XtraEditors.SimpleButton buttonStartChkdsk;
	private DevExpress.XtraEditors.SimpleButton buttonUpdateOnline;
	private DevExpress.XtraEditors.LabelControl labelControlHealthStatus;
	private DevExpress.XtraEditors.LabelControl labelControlUpdateStatus;
	public DriveStatusPanel()
	{
		this.InitializeComponent();
	}
	/// <summary>
	/// The keeper is stored before the refreshes because RefreshReminderStatus reads it.
	/// </summary>
	public void LoadSettings(SettingsKeeper sk)
	{
		this.m_normalSettingsKeeper = sk;
		this.RefreshDriveStatus();
		this.RefreshHealthStatus();
		this.RefreshReminderStatus();
	}
	/// <summary>
	/// Starts red; a stored date under 11 days old gives green and 11 to 24 days gives yellow, so
	/// 15 days yields yellow while 30 days or no stored record stays red.
	/// </summary>
	public StatusLevel RefreshDriveStatus()
	{
		if (RegistryLauncher.IsComponentOneInstalled())
		{
			this.buttonUpdateFromInternet.Enabled = true;
		}
		else
		{
			this.buttonUpdateOnline.Visible = true;
			this.buttonUpdateFromInternet.Visible = false;
		}
		StatusLevel health = StatusLevel.red;
		// Built outside the try, so an invalid DrivePath throws to the caller instead of yielding
		// red.
		System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(this.DrivePath);
		string driveName = driveInfo.Name.TrimEnd('\\');
		try
		{
			TipStateStore tipStateStore = new TipStateStore();
			// The lookup key combines name, total size and format; a failing lookup or a result
			// that is not a DateTime lands in the catch and stays red.
			object storedDate = tipStateStore.GetStoredValue(new FileEntry(driveName, driveInfo.TotalSize, driveInfo.DriveFormat));
			if (storedDate != null)
			{
				DateTime value = (DateTime)storedDate;
				TimeSpan timeSpan = DateTime.Now - value;
				if (timeSpan.TotalDays < 11.0)
				{
					health = StatusLevel.green;
				}
				else
				{
					if (timeSpan.TotalDays >= 11.0 && timeSpan.TotalDays <= 24.0)
					{
						health = StatusLevel.yellow;
					}
				}
			}
		}
		catch
		{
			DriveStatusPanel.m_log.Error("An error occurred reading the Health status from the database. The setting is red.");
		}
		// Keys are built from the lowercase level name, so each prefix needs red, yellow and green
		// entries, e.g. fragment_header_umfrag_yellow.
		this.labelControlHealthStatus.Text = this.m_LanguageInfo.GetEntry("fragment_header_umfrag_" + health.ToString().ToLower());
		this.labelControlHealth.Text = this.m_LanguageInfo.GetEntry("complete_message_umfrag_" + health.ToString().ToLower());
		this.trafficLightUpdate.SetStatus(health);
		this.HealthSetToolTip(this.groupControlHealth, this.trafficLightUpdate, "tooltip_header_health", health);
		return health;
	}
	/// <summary>
	/// With component two installed, the check button is relabeled and enabled and its click
	/// launches component two; otherwise it is enabled for component three, or hidden and replaced
	/// by the defrag link button.
	/// </summary>
	public StatusLevel RefreshHealthStatus()
	{
		if (!RegistryLauncher.IsComponentTwoInstalled())
		{
			if (RegistryLauncher.IsComponentThreeInstalled())
			{
				this.buttonStartChkdsk.Enabled = true;
			}
			else
			{
				this.buttonDefrag.Visible = true;
				this.buttonStartChkdsk.Visible = false;
			}
		}
		else
		{
			this.buttonStartChkdsk.Text = this.m_LanguageInfo.GetEntry("gui_button_regsearch");
			this.buttonStartChkdsk.Enabled = true;
		}
		StatusLevel health = StatusLevel.red;
		try
		{
			// Any exception from the evaluator leaves the level red, and age codes other than
			// Recent or Moderate also map to red.
			health = DriveStatusPanel.ConvertHealthCode(DefragAgeEvaluator.GetDefragAge());
		}
		catch
		{
			DriveStatusPanel.m_log.Error("An error occurred determining the update status. The setting is red.");
		}
		this.labelControlFragmentationStatus.Text = this.m_LanguageInfo.GetEntry("fragment_header_update_" + health.ToString().ToLower());
		this.labelControlFragmentation.Text = this.m_LanguageInfo.GetEntry("complete_message_update_" + health.ToString().ToLower());
		this.trafficLightHealth.SetStatus(health);
		this.HealthSetToolTip(this.groupControlFragmentation, this.trafficLightHealth, "tooltip_header_regdata", health);
		return health;
	}
	/// <summary>
	/// Green needs an entry at most 10 days old whose value is not False; otherwise an entry at
	/// most 30 days old is yellow, so a failed run 5 days ago gives yellow, while a missing entry,
	/// a missing date or an age over 30 days stays red.
	/// </summary>
	public StatusLevel RefreshReminderStatus()
	{
		StatusLevel health = StatusLevel.red;
		AbSettingsKeeper.SettingEntry entry = this.m_normalSettingsKeeper.GetEntry("PreciseDefragCompleted");
		if (entry != null)
		{
			DateTime? dateValue = entry.DateValue;
			if (dateValue.HasValue)
			{
				DateTime value = dateValue.Value;
				TimeSpan timeSpan = DateTime.Now - value;
				if (timeSpan.TotalDays <= 10.0 && entry.Value != "False")
				{
					health = StatusLevel.green;
				}
				else
				{
					if (timeSpan.TotalDays <= 30.0)
					{
						health = StatusLevel.yellow;
					}
				}
			}
		}
		this.labelControlUpdateStatus.Text = this.m_LanguageInfo.GetEntry("fragment_header_defrag_" + health.ToString().ToLower());
		this.labelControlUpdate.Text = this.m_LanguageInfo.GetEntry("complete_message_defrag_" + health.ToString().ToLower());
		this.trafficLightFragmentation.SetStatus(health);
		this.HealthSetToolTip(this.groupControlUpdate, this.trafficLightFragmentation, "tooltip_header_defrag", health);
		return health;
	}
	/// <summary>
	/// Builds a title and body tooltip from the keys help_level and help_text_level and attaches it
	/// to the group; callers set the light's status before calling, so GetImage is read after the
	/// update.
	/// </summary>
	private void HealthSetToolTip(System.Windows.Forms.Control control, StatusLightControl light, string help, StatusLevel health)
	{
		DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
		toolTipTitleItem.Appearance.Image = light.GetImage();
		toolTipTitleItem.Appearance.Options.UseImage = true;
		toolTipTitleItem.Text = this.m_LanguageInfo.GetEntry(help + "_" + health.ToString().ToLower());
		DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
		toolTipItem.LeftIndent = 6;
		toolTipItem.Text = this.m_LanguageInfo.GetEntry(help + "_text_" + health.ToString().ToLower());
		DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
		superToolTip.Items.Add(toolTipTitleItem);
		superToolTip.Items.Add(toolTipItem);
		this.defaultToolTipController1.SetSuperTip(control, superToolTip);
	}
	public static StatusLevel ConvertHealthCode(DefragAge state)
	{
		StatusLevel result = StatusLevel.red;
		// Any DefragAge other than Recent or Moderate maps to red.
		switch (state)
		{
		case DefragAge.Recent:
			result = StatusLevel.green;
			break;
		case DefragAge.Moderate:
			result = StatusLevel.yellow;
			break;
		}
		return result;
	}
	/// <summary>
	/// Writes the current time with True or False under the key RefreshReminderStatus reads, then
	/// reruns all three refreshes through LoadSettings.
	/// </summary>
	public void RecordCheck(bool completed)
	{
		AbSettingsKeeper.SettingEntry settingEntry = new AbSettingsKeeper.SettingEntry();
		settingEntry.Key = "PreciseDefragCompleted";
		settingEntry.DateValue = DateTime.Now;
		if (completed)
		{
			settingEntry.Value = "True";
		}
		else
		{
			settingEntry.Value = "False";
		}
		this.m_normalSettingsKeeper.SetEntry(settingEntry);
		this.LoadSettings(this.m_normalSettingsKeeper);
	}
	/// <summary>
	/// Anything other than green or yellow, including red, falls through to Red; yellow is an
	/// opaque custom shade.
	/// </summary>
	public static Color GetStatusColor(StatusLevel health)
	{
		if (health == StatusLevel.green)
		{
			return Color.Green;
		}
		if (health != StatusLevel.yellow)
		{
			return Color.Red;
		}
		return Color.FromArgb(255, 213, 170, 0);
	}
	/// <summary>
	/// Stores the language for later refreshes but does not rerun them, so status labels keep their
	/// old text until the next refresh.
	/// </summary>
	public void ApplyLanguage(AbFlexTrans.LanguageInfo language)
	{
		this.m_LanguageInfo = language;
		this.buttonUpdateOnline.Text = language.GetEntry("start_chkdsk");
		this.buttonDefrag.Text = language.GetEntry("update_online");
		this.groupControlUpdate.Text = language.GetEntry("group_title_update");
		this.groupControlHealth.Text = language.GetEntry("group_title_health");
		this.groupControlFragmentation.Text = language.GetEntry("group_title_Fragmentation");
	}
	private void buttonUpdate_Click(object sender, EventArgs e)
	{
		if (RegistryLauncher.IsComponentTwoInstalled() == true)
		{
			RegistryLauncher.LaunchComponentTwo();
			return;
		}
		RegistryLauncher.LaunchComponentThree();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// The update group sits at the top, then fragmentation, then health; all lights start red,
	/// buttonStartChkdsk and buttonUpdateFromInternet start disabled and the two link buttons
	/// hidden until a refresh changes them.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
		DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
		DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
		this.groupControlFragmentation = new DevExpress.XtraEditors.GroupControl();
		this.labelControlFragmentation = new DevExpress.XtraEditors.LabelControl();
		this.buttonDefrag = new DevExpress.XtraEditors.SimpleButton();
		this.buttonStartChkdsk = new DevExpress.XtraEditors.SimpleButton();
		this.labelControlFragmentationStatus = new DevExpress.XtraEditors.LabelControl();
		this.trafficLightHealth = new StatusLightControl();
		this.groupControlHealth = new DevExpress.XtraEditors.GroupControl();
		this.labelControlHealth = new DevExpress.XtraEditors.LabelControl();
		this.buttonUpdateOnline = new DevExpress.XtraEditors.SimpleButton();
		this.buttonUpdateFromInternet = new DevExpress.XtraEditors.SimpleButton();
		this.labelControlHealthStatus = new DevExpress.XtraEditors.LabelControl();
		this.trafficLightUpdate = new StatusLightControl();
		this.groupControlUpdate = new DevExpress.XtraEditors.GroupControl();
		this.labelControlUpdate = new DevExpress.XtraEditors.LabelControl();
		this.labelControlUpdateStatus = new DevExpress.XtraEditors.LabelControl();
		this.trafficLightFragmentation = new StatusLightControl();
		this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
		((System.ComponentModel.ISupportInitialize)(this.groupControlFragmentation)).BeginInit();
		this.groupControlFragmentation.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlHealth)).BeginInit();
		this.groupControlHealth.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlUpdate)).BeginInit();
		this.groupControlUpdate.SuspendLayout();
		base.SuspendLayout();
		this.defaultToolTipController1.SetAllowHtmlText(this.groupControlFragmentation, DevExpress.Utils.DefaultBoolean.False);
		this.groupControlFragmentation.Controls.Add(this.labelControlFragmentation);
		this.groupControlFragmentation.Controls.Add(this.buttonDefrag);
		this.groupControlFragmentation.Controls.Add(this.buttonStartChkdsk);
		this.groupControlFragmentation.Controls.Add(this.labelControlFragmentationStatus);
		this.groupControlFragmentation.Controls.Add(this.trafficLightHealth);
		this.groupControlFragmentation.Location = new System.Drawing.Point(3, 165);
		this.groupControlFragmentation.Name = "groupControlFragmentation";
		this.groupControlFragmentation.Size = new System.Drawing.Size(199, 181);
		this.groupControlFragmentation.TabIndex = 0;
		this.groupControlFragmentation.Text = "groupControlFragmentation";
		this.labelControlFragmentation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlFragmentation.Location = new System.Drawing.Point(5, 80);
		this.labelControlFragmentation.Name = "labelControlFragmentation";
		this.labelControlFragmentation.Size = new System.Drawing.Size(189, 13);
		this.labelControlFragmentation.TabIndex = 5;
		this.labelControlFragmentation.Text = "labelControlFragmentation";
		this.buttonDefrag.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.buttonDefrag.Image = Images.GetDefragIcon();
		this.buttonDefrag.Location = new System.Drawing.Point(6, 134);
		this.buttonDefrag.Name = "buttonDefrag";
		this.buttonDefrag.Size = new System.Drawing.Size(188, 44);
		this.buttonDefrag.TabIndex = 4;
		this.buttonDefrag.Text = "startPreciseDefrag";
		this.buttonDefrag.Visible = false;
		this.buttonDefrag.Click += (sender, e) => MainForm.OpenUrl(this.m_LanguageInfo.GetEntry("gui_button_preciseMefrag"));
		this.buttonStartChkdsk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.buttonStartChkdsk.Enabled = false;
		this.buttonStartChkdsk.Image = Images.GetDefragIcon();
		this.buttonStartChkdsk.Location = new System.Drawing.Point(20, 133);
		this.buttonStartChkdsk.Name = "buttonStartChkdsk";
		this.buttonStartChkdsk.Size = new System.Drawing.Size(175, 44);
		this.buttonStartChkdsk.TabIndex = 3;
		this.buttonStartChkdsk.Text = "startChkdsk";
		this.buttonStartChkdsk.Click += new EventHandler(this.buttonUpdate_Click);
		this.labelControlFragmentationStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.labelControlFragmentationStatus.Appearance.Options.UseFont = true;
		this.labelControlFragmentationStatus.Location = new System.Drawing.Point(5, 63);
		this.labelControlFragmentationStatus.Name = "labelControlFragmentationStatus";
		this.labelControlFragmentationStatus.Size = new System.Drawing.Size(86, 13);
		this.labelControlFragmentationStatus.TabIndex = 1;
		this.labelControlFragmentationStatus.Text = "labelControlFragmentationStatus";
		this.defaultToolTipController1.SetAllowHtmlText(this.trafficLightHealth, DevExpress.Utils.DefaultBoolean.False);
		this.trafficLightHealth.Location = new System.Drawing.Point(62, 20);
		this.trafficLightHealth.Name = "trafficLightHealth";
		this.trafficLightHealth.Size = new System.Drawing.Size(71, 41);
		this.trafficLightHealth.TabIndex = 0;
		this.trafficLightHealth.SetStatus(StatusLevel.red);
		this.defaultToolTipController1.SetAllowHtmlText(this.groupControlHealth, DevExpress.Utils.DefaultBoolean.False);
		this.groupControlHealth.Controls.Add(this.labelControlHealth);
		this.groupControlHealth.Controls.Add(this.buttonUpdateOnline);
		this.groupControlHealth.Controls.Add(this.buttonUpdateFromInternet);
		this.groupControlHealth.Controls.Add(this.labelControlHealthStatus);
		this.groupControlHealth.Controls.Add(this.trafficLightUpdate);
		this.groupControlHealth.Location = new System.Drawing.Point(3, 352);
		this.groupControlHealth.Name = "groupControlHealth";
		this.groupControlHealth.Size = new System.Drawing.Size(199, 182);
		this.groupControlHealth.TabIndex = 1;
		this.groupControlHealth.Text = "groupControlHealth";
		this.labelControlHealth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlHealth.Location = new System.Drawing.Point(5, 81);
		this.labelControlHealth.Name = "labelControlHealth";
		this.labelControlHealth.Size = new System.Drawing.Size(189, 13);
		this.labelControlHealth.TabIndex = 4;
		this.labelControlHealth.Text = "labelControlHealth";
		this.buttonUpdateOnline.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.buttonUpdateOnline.Image = Images.GetCheckIcon();
		this.buttonUpdateOnline.Location = new System.Drawing.Point(6, 138);
		this.buttonUpdateOnline.Name = "buttonUpdateOnline";
		this.buttonUpdateOnline.Size = new System.Drawing.Size(188, 40);
		this.buttonUpdateOnline.TabIndex = 3;
		this.buttonUpdateOnline.Text = "gui_button_update_online";
		this.buttonUpdateOnline.Visible = false;
		this.buttonUpdateOnline.Click += (sender, e) => MainForm.OpenUrl(this.m_LanguageInfo.GetEntry("help_failed_updateonline"));
		this.buttonUpdateFromInternet.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.buttonUpdateFromInternet.Enabled = false;
		this.buttonUpdateFromInternet.Image = Images.GetCheckIcon();
		this.buttonUpdateFromInternet.Location = new System.Drawing.Point(20, 138);
		this.buttonUpdateFromInternet.Name = "buttonUpdateFromInternet";
		this.buttonUpdateFromInternet.Size = new System.Drawing.Size(175, 40);
		this.buttonUpdateFromInternet.TabIndex = 2;
		this.buttonUpdateFromInternet.Text = "gui_button_update";
		this.buttonUpdateFromInternet.Click += (sender, e) => RegistryLauncher.LaunchComponentOne();
		this.labelControlHealthStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.labelControlHealthStatus.Appearance.Options.UseFont = true;
		this.labelControlHealthStatus.Location = new System.Drawing.Point(6, 64);
		this.labelControlHealthStatus.Name = "labelControlHealthStatus";
		this.labelControlHealthStatus.Size = new System.Drawing.Size(122, 13);
		this.labelControlHealthStatus.TabIndex = 1;
		this.labelControlHealthStatus.Text = "labelControlHealthStatus";
		this.defaultToolTipController1.SetAllowHtmlText(this.trafficLightUpdate, DevExpress.Utils.DefaultBoolean.False);
		this.trafficLightUpdate.Location = new System.Drawing.Point(62, 21);
		this.trafficLightUpdate.Name = "trafficLightUpdate";
		this.trafficLightUpdate.Size = new System.Drawing.Size(71, 41);
		this.trafficLightUpdate.TabIndex = 0;
		this.trafficLightUpdate.SetStatus(StatusLevel.red);
		this.defaultToolTipController1.SetAllowHtmlText(this.groupControlUpdate, DevExpress.Utils.DefaultBoolean.Default);
		this.groupControlUpdate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left)));
		this.groupControlUpdate.Controls.Add(this.labelControlUpdate);
		this.groupControlUpdate.Controls.Add(this.labelControlUpdateStatus);
		this.groupControlUpdate.Controls.Add(this.trafficLightFragmentation);
		this.groupControlUpdate.Location = new System.Drawing.Point(3, 6);
		this.groupControlUpdate.Name = "groupControlUpdate";
		this.groupControlUpdate.Size = new System.Drawing.Size(199, 153);
		toolTipTitleItem.Appearance.Image = Images.GetInfoIcon();
		toolTipTitleItem.Appearance.Options.UseImage = true;
		toolTipTitleItem.Image = Images.GetInfoIcon();
		toolTipTitleItem.Text = "";
		toolTipItem.LeftIndent = 6;
		toolTipItem.Text = "";
		superToolTip.Items.Add(toolTipTitleItem);
		superToolTip.Items.Add(toolTipItem);
		superToolTip.OwnerAllowHtmlText = false;
		this.defaultToolTipController1.SetSuperTip(this.groupControlUpdate, superToolTip);
		this.groupControlUpdate.TabIndex = 2;
		this.groupControlUpdate.Text = "groupControlData";
		this.labelControlUpdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlUpdate.Location = new System.Drawing.Point(6, 87);
		this.labelControlUpdate.Name = "labelControlUpdate";
		this.labelControlUpdate.Size = new System.Drawing.Size(188, 13);
		this.labelControlUpdate.TabIndex = 2;
		this.labelControlUpdate.Text = "labelControlFragmentation";
		this.labelControlUpdateStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.labelControlUpdateStatus.Appearance.Options.UseFont = true;
		this.labelControlUpdateStatus.Location = new System.Drawing.Point(6, 68);
		this.labelControlUpdateStatus.Name = "labelControlUpdateStatus";
		this.labelControlUpdateStatus.Size = new System.Drawing.Size(72, 13);
		this.labelControlUpdateStatus.TabIndex = 1;
		this.labelControlUpdateStatus.Text = "labelControlUpdateStatus";
		this.defaultToolTipController1.SetAllowHtmlText(this.trafficLightFragmentation, DevExpress.Utils.DefaultBoolean.False);
		this.trafficLightFragmentation.Location = new System.Drawing.Point(62, 21);
		this.trafficLightFragmentation.Name = "trafficLightFragmentation";
		this.trafficLightFragmentation.Size = new System.Drawing.Size(71, 41);
		this.trafficLightFragmentation.TabIndex = 0;
		this.trafficLightFragmentation.SetStatus(StatusLevel.red);
		this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.False);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.Controls.Add(this.groupControlUpdate);
		base.Controls.Add(this.groupControlHealth);
		base.Controls.Add(this.groupControlFragmentation);
		base.Name = "DriveInfoControl";
		base.Size = new System.Drawing.Size(208, 536);
		((System.ComponentModel.ISupportInitialize)(this.groupControlFragmentation)).EndInit();
		this.groupControlFragmentation.ResumeLayout(false);
		this.groupControlFragmentation.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlHealth)).EndInit();
		this.groupControlHealth.ResumeLayout(false);
		this.groupControlHealth.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlUpdate)).EndInit();
		this.groupControlUpdate.ResumeLayout(false);
		this.groupControlUpdate.PerformLayout();
		base.ResumeLayout(false);
	}
}
