/*
 * Runs one splash window at a time through static members. SetLanguage must be called first;
 * otherwise ShowSplash does nothing. ShowSplash records the start time and builds the form, with
 * texts looked up by task. Other code posts status text through SetMessage into a lock-guarded
 * field. The form's timer drains that field on the UI thread and shows the text. CloseSplash waits
 * until a minimum display time has passed since ShowSplash, pumping messages meanwhile, then
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AbFlexTrans;

public sealed class SplashForm2 : DevExpress.XtraEditors.XtraForm
{
	private static SplashForm2 mForm = null;
	private static DateTime mStartTime;
	/// <summary>
	/// The constructor dereferences this without a check, so only ShowSplash, which tests it for
	/// null, may create the form.
	/// </summary>
	private static AbFlexTrans.LanguageInfo m_CurrentLanguage = null;
	private System.ComponentModel.IContainer components;

    private SplashForm2(MaintenanceTask task)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
        this.defaultLookAndFeel.LookAndFeel.SkinName = SkinColors.GetSkinName();
        // Concatenation turns the task into its enum name, so the title and body keys differ per
        // task, and the title key adds a further suffix.
        the_pic_text.Text = m_CurrentLanguage.GetEntry(AppDefaults.GetSettingsPrefix() + StringTable.GetString(-14525890) + task + StringTable.GetString(-14527473));
        the_text.Text = m_CurrentLanguage.GetEntry(AppDefaults.GetSettingsPrefix() + StringTable.GetString(-14525890) + task);
		
		this.Text = m_CurrentLanguage.GetEntry(AppDefaults.GetSettingsPrefix() + StringTable.GetString(-14525939));
        the_text_2.Text = m_CurrentLanguage.GetEntry(AppDefaults.GetSettingsPrefix() + StringTable.GetString(-14525721));

        // The designer sets no Interval, so the Windows Forms default of 100 ms applies between
        // polls.
        m_CheckUI_Timer.Enabled = true;
	}

    /// <summary>
    /// An empty value means no message is pending; every read and write of it takes _lock.
    /// </summary>
    private static string _stateMessage = String.Empty;
    private static Object _lock = new Object();

    public static void SetLanguage(LanguageInfo lang)
    {
        m_CurrentLanguage = lang;
    }


    /// <summary>
    /// This runs from OnTick while _lock is already held; C# locks are reentrant, so taking it
    /// again on the same thread does not block. Clearing the field makes each posted message appear
    /// only once.
    /// </summary>
    private void CheckUI()
    {
        string text;
        lock (_lock)
        {
            text = _stateMessage;
            _stateMessage = String.Empty;
        }
        // Both labels start hidden in the designer and stay visible after the first message.
        the_text_2.Visible = true;
        the_error.Visible = true;
        the_error.Text = text;
    }

    /// <summary>
    /// A newer message overwrites an undisplayed one, so between two ticks only the last one shows,
    /// and passing an empty string cancels a pending message.
    /// </summary>
    public static void SetMessage(string text)
    {
        lock (_lock)
        {
            _stateMessage = text;
        }
    }

    /// <summary>
    /// This method will calculate the how much time took until it reaches the last entry point.
    /// If the amount is not yet reached, it will block the thread.
    /// </summary>
    /// <param name="shouldTakeAtLeast">The duration specification.</param>
    public static void WaitMinimumTime(TimeSpan shouldTakeAtLeast)
    {
        DateTime now = DateTime.Now;
        TimeSpan lastTotal = now.Subtract(mStartTime);
        if (lastTotal < shouldTakeAtLeast)
        {
            TimeSpan diff = shouldTakeAtLeast.Subtract(lastTotal);
            // The loop runs one 10 ms step per pass, so a 2 s minimum with 500 ms already elapsed
            // gives 150 passes. DoEvents keeps the form painting and ticking, and the real wait
            // can run longer than planned. If ShowSplash never ran, mStartTime is
            // DateTime.MinValue, so no wait happens.
            for (int milliseconds = 0; milliseconds < diff.TotalMilliseconds; milliseconds += 10)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

	public static void ShowSplash(System.Windows.Forms.Form owner, MaintenanceTask screenType)
	{
        if (m_CurrentLanguage == null)
			return;

		mStartTime = DateTime.Now;
		mForm = new SplashForm2(screenType);
		mForm.Show(owner);
	}

    public static void CloseSplash(TimeSpan shouldTakeAtLeast)
    {
        WaitMinimumTime(shouldTakeAtLeast);

        // With no open splash, the minimum-time wait still happens before the null reference is
        // left in place.
        if (mForm != null)
			mForm.Close();
		mForm = null;
	}

	public static void CloseAfterDelay(object sender, EventArgs e)
	{
        // Event-handler shape so it can be wired to an event; closes once the splash minimum time
        // has passed since ShowSplash.
        CloseSplash(AppDefaults.GetSplashMinimumTime());
	}

    private void OnTick(object sender, EventArgs e)
    {
        lock (_lock)
        {
            if (_stateMessage != String.Empty)
            {
                mForm.CheckUI();
            }
        }
    }


    /// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				// The container owns the timer and look-and-feel component, so disposing it also
				// stops further ticks.
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        this.the_white_panel = new DevExpress.XtraEditors.PanelControl();
        this.the_pic = new System.Windows.Forms.PictureBox();
        this.panel1 = new System.Windows.Forms.Panel();
        the_error = new DevExpress.XtraEditors.LabelControl();
        the_text_2 = new DevExpress.XtraEditors.LabelControl();
        the_text = new DevExpress.XtraEditors.LabelControl();
        the_pic_text = new DevExpress.XtraEditors.LabelControl();
        the_wait = new System.Windows.Forms.ProgressBar();
        this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
        m_CheckUI_Timer = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.the_white_panel)).BeginInit();
        this.the_white_panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.the_pic)).BeginInit();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // the_white_panel
        // 
        this.the_white_panel.Controls.Add(this.the_pic);
        this.the_white_panel.Location = new System.Drawing.Point(0, 1);
        this.the_white_panel.Name = StringTable.GetString(-14522824);
        this.the_white_panel.Size = new System.Drawing.Size(123, 125);
        this.the_white_panel.TabIndex = 1;
        // 
        // the_pic
        // 
        this.the_pic.BackColor = System.Drawing.Color.Transparent;
        this.the_pic.Image = Images.sd();
        this.the_pic.Location = new System.Drawing.Point(48, 29);
        this.the_pic.Name = StringTable.GetString(-14520283);
        this.the_pic.Size = new System.Drawing.Size(52, 65);
        this.the_pic.TabIndex = 0;
        this.the_pic.TabStop = false;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(the_error);
        this.panel1.Controls.Add(the_text_2);
        this.panel1.Controls.Add(the_text);
        this.panel1.Controls.Add(the_pic_text);
        this.panel1.Location = new System.Drawing.Point(120, 1);
        this.panel1.Name = StringTable.GetString(-14520221);
        this.panel1.Size = new System.Drawing.Size(457, 125);
        this.panel1.TabIndex = 9;
        // 
        // the_error
        // 
        this.the_error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.the_error.Location = new System.Drawing.Point(81, 90);
        this.the_error.Name = StringTable.GetString(-14525698);
        this.the_error.Size = new System.Drawing.Size(364, 13);
        this.the_error.TabIndex = 9;
        this.the_error.Text = StringTable.GetString(-14525733);
        this.the_error.Visible = false;
        // 
        // the_text_2
        // 
        this.the_text_2.Appearance.Font = new System.Drawing.Font(StringTable.GetString(-14520210), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.the_text_2.Appearance.Options.UseFont = true;
        this.the_text_2.Location = new System.Drawing.Point(18, 90);
        this.the_text_2.Name = StringTable.GetString(-14525791);
        this.the_text_2.Size = new System.Drawing.Size(57, 13);
        this.the_text_2.TabIndex = 8;
        this.the_text_2.Text = StringTable.GetString(-14525769);
        this.the_text_2.Visible = false;
        // 
        // the_text
        // 
        this.the_text.Appearance.Font = new System.Drawing.Font(StringTable.GetString(-14520210), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.the_text.Appearance.Options.UseFont = true;
        this.the_text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.the_text.Location = new System.Drawing.Point(55, 48);
        this.the_text.Name = StringTable.GetString(-14519825);
        this.the_text.Size = new System.Drawing.Size(320, 14);
        this.the_text.TabIndex = 7;
        this.the_text.Text = StringTable.GetString(-14525818);
        // 
        // the_pic_text
        // 
        this.the_pic_text.Appearance.Font = new System.Drawing.Font(StringTable.GetString(-14520210), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.the_pic_text.Appearance.Options.UseFont = true;
        this.the_pic_text.Location = new System.Drawing.Point(36, 23);
        this.the_pic_text.Name = StringTable.GetString(-14519876);
        this.the_pic_text.Size = new System.Drawing.Size(87, 19);
        this.the_pic_text.TabIndex = 1;
        this.the_pic_text.Text = StringTable.GetString(-14526087);
        // 
        // the_wait
        // 
        this.the_wait.Location = new System.Drawing.Point(12, 137);
        this.the_wait.MarqueeAnimationSpeed = 50;
        this.the_wait.Name = StringTable.GetString(-14526129);
        this.the_wait.Size = new System.Drawing.Size(553, 17);
        this.the_wait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        this.the_wait.TabIndex = 10;
        // 
        // defaultLookAndFeel
        // 
        this.defaultLookAndFeel.LookAndFeel.SkinName = StringTable.GetString(-14519000);
        // 
        // m_CheckUI_Timer
        // 
        m_CheckUI_Timer.Tick += new System.EventHandler(this.OnTick);
        // 
        // SplashForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(577, 166);
        this.Controls.Add(this.the_wait);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.the_white_panel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(-14526116);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString(-14526116);
        ((System.ComponentModel.ISupportInitialize)(this.the_white_panel)).EndInit();
        this.the_white_panel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.the_pic)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.PanelControl the_white_panel;
    private System.Windows.Forms.PictureBox the_pic;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.LabelControl the_text;
    private DevExpress.XtraEditors.LabelControl the_pic_text;
    private System.Windows.Forms.ProgressBar the_wait;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
    private DevExpress.XtraEditors.LabelControl the_error;
    private DevExpress.XtraEditors.LabelControl the_text_2;
    private System.Windows.Forms.Timer m_CheckUI_Timer;
}
