/*
 * Shows a borderless splash image on a background STA thread that runs its own message loop, fades
 * it in with a timer, and lets other threads update a status line and close it. ShowSplashScreen
 * starts that thread. ShowForm builds the form, signals a shared event once the window handle
 * exists, and runs the loop. SetStatus and CloseForm wait on that event when a thread was started,
 * then marshal their work onto the splash thread with Invoke. All of them share the static
 * instance, so ShowSplashScreen returns early once it is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using AbLiteRegistration;
using System.ComponentModel;
using global::AbFlexTrans;

namespace CheckDrive
{
    public class SplashScreen : Form
    {
        private IContainer components;
        private Label lblStatus;
        /// <summary>
        /// Assigned on the splash thread in ShowForm and read from other threads by the static
        /// methods; it is not cleared when the form closes.
        /// </summary>
        private static SplashScreen frmSplash = null;
        private static Thread ms_oThread = null;
        /// <summary>
        /// Starts unsignaled and is set from HandleCreated; nothing resets it, so after the first
        /// window exists every later wait returns at once.
        /// </summary>
        private static ManualResetEvent ms_oCreated = new ManualResetEvent(false);
        private System.Windows.Forms.Timer timerOpacity;
        /// <summary>
        /// Makes a second CloseForm call a no-op.
        /// </summary>
        private bool isClosing = false;
        private LanguageInfo language;
        private PictureBox pictureBoxLogo;


        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStatus.Location = new System.Drawing.Point(3, 299);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(48, 22);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "label1";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Enabled = true;
            this.timerOpacity.Interval = 50;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(400, 325);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 1;
            this.pictureBoxLogo.TabStop = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 325);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        //---------------------------------------------------------------------
        public static SplashScreen SplashForm
        {
            get
            {
                return frmSplash;
            }
        }


        //---------------------------------------------------------------------
        public SplashScreen(LanguageInfo languageInfo)
        {
            try
            {
                language = languageInfo;

                InitializeComponent();

                // April and December each get their own image and every other month uses the
                // default file. Paths are relative to the current working directory, and any load
                // failure is swallowed by the empty catch, leaving the designer size of 400 × 325.
                if (DateTime.Now.Month == 4)
                    pictureBoxLogo.Image = Image.FromFile("SplashScreenAPR.jpg");
                else if (DateTime.Now.Month == 12)
                    pictureBoxLogo.Image = Image.FromFile("SplashScreenDEC.jpg");
                else
                    pictureBoxLogo.Image = Image.FromFile("SplashScreenWinter.jpg");

                // The form takes the image's size, and the label sits 45 px above the bottom edge,
                // so a 325 px high image puts it at y = 280.
                Size = pictureBoxLogo.Image.Size;
                lblStatus.Location = new Point(5, Size.Height - 45);
                // The form starts invisible so that timerOpacity_Tick can fade it in.
                this.Opacity = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A delegated function that actually shows the form
        /// </summary>
        private static void ShowForm(object languageInfo)
        {
            frmSplash = new SplashScreen((LanguageInfo)languageInfo);
            // HandleCreated fires once the window exists; after that Invoke can be used, so this
            // releases the waits in SetStatus and CloseForm.
            frmSplash.HandleCreated += delegate { ms_oCreated.Set(); };
            // Blocks this thread in the splash message loop until the form closes.
            Application.Run(frmSplash);
        }

        /// <summary>
        /// Called (if needed) to close the splash screen.
        /// </summary>
        public static void CloseForm()
        {
            // A splash that is being started is waited for until its window exists.
            if (ms_oThread != null)
                ms_oCreated.WaitOne();
            if ((frmSplash != null) && !frmSplash.isClosing)
            {
                frmSplash.isClosing = true;
                // Invoke needs a window handle, so this polls in 1 ms steps until one exists.
                while (!frmSplash.IsHandleCreated)
                {
                    Thread.Sleep(1);
                }
                // Close runs on the splash thread, which ends Application.Run in ShowForm.
                frmSplash.Invoke(new MethodInvoker(frmSplash.Close));
            }
        }



        //---------------------------------------------------------------------
        public static void ShowSplashScreen(LanguageInfo languageInfo)
        {
            // Make sure it's only launched once.
            if (frmSplash != null)
            {
                return;
            }

            // As a background thread it does not keep the process alive, and WinForms needs the
            // STA apartment.
            ms_oThread = new Thread(new ParameterizedThreadStart(ShowForm));
            ms_oThread.IsBackground = true;
            ms_oThread.ApartmentState = ApartmentState.STA;
            ms_oThread.Start(languageInfo);
        }


        //---------------------------------------------------------------------
        public static void SetStatus(string newStatus)
        {
            if (ms_oThread != null)
                ms_oCreated.WaitOne();
            // The IsDisposed test skips updates once the splash has been closed, because frmSplash
            // still refers to the old form.
            if ((frmSplash != null) && (!frmSplash.IsDisposed))
            {
                frmSplash.Invoke(new MethodInvoker(delegate { frmSplash.lblStatus.Text = newStatus; }));
            }
        }


        //---------------------------------------------------------------------
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // Each 50 ms tick adds 0.1 while opacity is at most 0.76, then snaps to 0.96: 0, 0.1,
            // …, 0.8, then 0.96, about nine ticks. Later ticks change nothing.
            double increment = 0.1;

            if (Opacity <= .96 - (increment * 2))
            {
                Opacity += increment;
            }
            else if (Opacity != .96)
            {
                Opacity = .96;
            }
        }
    }
}
