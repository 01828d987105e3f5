/*
 * Shows a borderless, modeless progress window for scanning or defragmentation, driven by static
 * methods that keep the latest instance. ShowWaitForm builds the form and shows it on the parent's
 * thread. A low-priority thread then invokes the tick handler every 300 ms, which steps the
 * progress bar and copies the shared status text into a label, and a designer timer calls the same
 * handler every second. CloseWaitForm keeps the window up until a minimum time since showTime has
 * passed, then closes it on the owner's thread. Language must be set before the first form is
 * created.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using global::AbFlexTrans;

namespace DriveCheck
{
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        #region Statics
        /// <summary>
        /// Replaced by every ShowWaitForm call and not cleared on close.
        /// </summary>
        private static WaitForm waitForm;
        /// <summary>
        /// Set when a form is built and after each close; Sleep measures the minimum display time
        /// from it.
        /// </summary>
        private static DateTime showTime;
        /// <summary>
        /// Written under synclock by ChangeStatusLabel(string) and read on the UI thread by the
        /// tick handler.
        /// </summary>
        private static string statusText;
        /// <summary>
        /// Also serializes the CloseWaitForm overloads.
        /// </summary>
        private static object synclock = new object();

        /// <summary>
        /// The constructor dereferences this, so it must be assigned through Language first.
        /// </summary>
        private static LanguageInfo language;
        #endregion

        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private DevExpress.XtraEditors.LabelControl lblMain;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.LabelControl lblCurrentlyScanning;
        private DevExpress.XtraEditors.LabelControl lblScanning;
        private System.Windows.Forms.Timer timChangeStatusLabel;

        #region Language
        public static LanguageInfo Language
        {
            set { language = value; }
        }
        #endregion



        #region Initialisation
        private WaitForm(WaitEnum wait)
        {
            InitializeComponent();

            if (wait == WaitEnum.SCAN)
            {
                lblMain.Text = language.Translate(Name + ".Scanning.Text");
                lblExplanation.Text = language.Translate(Name + ".LookingForDirectories.Text");
                lblScanning.Text = language.Translate(Name + ".Scanning.Text") + ":";
                statusText = "";
            }
            else // WaitEnum.DEFRAG
            {
                lblMain.Text = language.Translate(Name + ".Defragmentation.Text");
                lblExplanation.Text = language.Translate(Name + ".DefragTheDirectories.Text");
                lblScanning.Text = language.Translate(Name + ".Scanning.Text") + ":";
                statusText = "";
            }

            // Some initialisation
            showTime = DateTime.Now;

            progressBar1.Value = 0;
            // Ceiling of 0.8 s gives a maximum of 1, so the first step fills the bar.
            progressBar1.Maximum = (int)Math.Ceiling(VersionManager.DefaultWaitFormMinLength.TotalSeconds);
            progressBar1.Step = 1;
            

            lblCurrentlyScanning.Text = string.Empty;
            lblCurrentlyScanning.Visible = true;
            lblScanning.Visible = true;

            // Starting a thread that will update the progress bar.
            Thread thread = new Thread(new ThreadStart(ChangeStatusLabel));
            thread.Priority = ThreadPriority.Lowest;
            // Polls until the form is disposed and then aborts itself.
            thread.Start();
        }

        private void ChangeStatusLabel()
        {
            while (true)
            {
                Thread.Sleep(300);
                if (IsDisposed)
                {
                    Thread.CurrentThread.Abort();
                    break;
                }

                // The handler is only invoked while the bar is not full. Exceptions from Invoke,
                // such as before a handle exists or when the window closes between the check and
                // the call, are ignored, and the loop tries again next round.
                if (!IsDisposed && progressBar1.Value < progressBar1.Maximum)
                {
                    try
                    {
                        Invoke(new EventHandler(timChangeStatusLabel_Tick), this, EventArgs.Empty);
                    }
                    catch { }
                }
            }
        }

        public static void ChangeStatusLabel(string status)
        {
            lock (synclock)
            {
                statusText = status;
            }
        }
        #endregion



        #region Light Interaction
        public static void Sleep(TimeSpan minLength)
        {
            // Waits out the rest of the minimum: shown at t with a 0.8 s minimum and closed at
            // t+0.3 s, it sleeps 0.5 s; if the time has already passed, it returns at once.
            TimeSpan sleep = (showTime + minLength) - DateTime.Now;
            if (TimeSpan.Zero < sleep)
            {
                Thread.Sleep(sleep);
            }
        }

        public static void ShowWaitForm(Form parent, WaitEnum wait)
        {
            // The form is built on the calling thread; only Show is marshalled.
            waitForm = new WaitForm(wait);

            // The parent might be null.
            if ((parent != null) && parent.InvokeRequired)
            {
                // BeginInvoke followed by EndInvoke blocks until Show has run on the parent's
                // thread, and passing parent makes it the Owner that CloseWaitForm reads later.
                IAsyncResult result = parent.BeginInvoke(
                    new Action<IWin32Window>(waitForm.Show), parent);
                parent.EndInvoke(result);
            }
            else
            {
                waitForm.Show(parent);
            }
        }

        public static void CloseWaitForm(TimeSpan minLength)
        {
            if (waitForm != null)
            {
                lock (synclock)
                {
                    // Introducing minimal show time for a wait form.
                    Sleep(minLength);

                    Form parent = waitForm.Owner;

                    // The parent might be null.
                    if ((parent != null) && parent.InvokeRequired)
                    {
                        IAsyncResult result = parent.BeginInvoke(
                            new Action(waitForm.Close));

                        parent.EndInvoke(result);
                    }
                    else
                    {
                        waitForm.Close();
                    }

                    showTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// An event-handler form that closes at once, with no minimum wait and no marshalling to
        /// the owner's thread.
        /// </summary>
        public static void CloseWaitForm(Object sender, EventArgs e)
        {
            lock (synclock)
            {
                if (waitForm != null)
                {
                    waitForm.Close();
                }

                showTime = DateTime.Now;
            }
        }

        #endregion

        private void timChangeStatusLabel_Tick(object sender, EventArgs e)
        {
            // Each call adds 1 and PerformStep stops at Maximum; both the designer timer and the
            // polling thread call this.
            progressBar1.PerformStep();
            lblCurrentlyScanning.Text = statusText;
        }
        
        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblMain = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCurrentlyScanning = new DevExpress.XtraEditors.LabelControl();
            this.lblScanning = new DevExpress.XtraEditors.LabelControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.timChangeStatusLabel = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.panelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(492, 199);
            this.panelControl1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblCurrentlyScanning);
            this.panel1.Controls.Add(this.lblScanning);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblExplanation);
            this.panel1.Controls.Add(this.lblMain);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 195);
            this.panel1.TabIndex = 0;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Location = new System.Drawing.Point(176, 46);
            this.lblExplanation.Margin = new System.Windows.Forms.Padding(4);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(260, 17);
            this.lblExplanation.TabIndex = 1;
            this.lblExplanation.Text = "Doing the right thing, this may take a few minutes.";
            // 
            // lblMain
            // 
            this.lblMain.Location = new System.Drawing.Point(176, 22);
            this.lblMain.Margin = new System.Windows.Forms.Padding(4);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(30, 17);
            this.lblMain.TabIndex = 1;
            this.lblMain.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DriveCheck.Properties.Resources.Defrag;
            this.pictureBox1.Location = new System.Drawing.Point(18, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(142, 153);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblCurrentlyScanning
            // 
            this.lblCurrentlyScanning.Location = new System.Drawing.Point(229, 152);
            this.lblCurrentlyScanning.Margin = new System.Windows.Forms.Padding(4);
            this.lblCurrentlyScanning.Name = "lblCurrentlyScanning";
            this.lblCurrentlyScanning.Size = new System.Drawing.Size(235, 17);
            this.lblCurrentlyScanning.TabIndex = 2;
            this.lblCurrentlyScanning.Text = "C:\\Program Files\\Adobe\\CS2\\an_AdobeSuite_CS2_Master\\Bridge";
            // 
            // lblScanning
            // 
            this.lblScanning.Location = new System.Drawing.Point(176, 152);
            this.lblScanning.Margin = new System.Windows.Forms.Padding(4);
            this.lblScanning.Name = "lblScanning";
            this.lblScanning.Size = new System.Drawing.Size(45, 17);
            this.lblScanning.TabIndex = 2;
            this.lblScanning.Text = "Scanning:";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(13, 178);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(471, 2);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 3;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";
            // 
            // timChangeStatusLabel
            // 
            this.timChangeStatusLabel.Enabled = true;
            this.timChangeStatusLabel.Interval = 1000;
            this.timChangeStatusLabel.Tick += new System.EventHandler(this.timChangeStatusLabel_Tick);
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(492, 199);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DriveCheck";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
