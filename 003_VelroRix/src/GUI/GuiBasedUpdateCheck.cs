/*
 * Runs a four-step update check (connect, download, update, ready) in a fixed dialog, then carries
 * out the chosen outcome when the user presses the single button. The constructor starts in the
 * CONNECT phase. Once the form is shown, a one-shot timer runs StartProcess on the UI thread, and
 * StartProcess calls the ManualUpdateCheck in order: service check, update info download, then
 * major or settings update. Every step goes through UpdateStatus, which stores currentPhase and
 * redraws the markers, labels, progress bar and button. buttonContinue_Click reads currentPhase
 * alone to decide whether to restart, run the setup, open a web address or close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using AbCommons.Internet;
using VelroRix.Model;
using VelroRix.Model.Enums;
using VelroRix.Model.Languages;
using VelroRix.Languages;


namespace VelroRix.GUI
{
    public partial class GuiBasedUpdateCheck : Form
    {

        /// <summary>
        /// Localized texts for step labels, button captions and result messages, built from the
        /// LanguageInfo in the constructor.
        /// </summary>
        private UpdateMessages messages;
        /// <summary>
        /// Last phase handed to UpdateStatus and the only state the button handler consults, so
        /// every outcome must pass through UpdateStatus before a click can act on it.
        /// </summary>
        private PhaseEnum currentPhase;
        /// <summary>
        /// Set only when a major update asks for an external browser, and read by the button
        /// handler in READY_SUCCESS_MAJOR_WEBSITE.
        /// </summary>
        private string website;

        /// <summary>
        /// Both the asynchronous download target and the file that Process.Start runs, so the two
        /// must keep using this one path; GetTempPath ends with a separator, which makes plain
        /// concatenation yield a file inside the temp folder.
        /// </summary>
        private string setupLocation = System.IO.Path.GetTempPath() + "obrotia.setup.exe";
        /// <summary>
        /// Stays null unless PerformSettingsUpdate returned in this dialog; an exception during the
        /// check leaves it null.
        /// </summary>
        private float? minorVersion = null;

        private ManualUpdateCheck uc;

        /// <summary>
        /// Read-only view of minorVersion, where null means no settings update was applied here.
        /// </summary>
        public float? MinorVersion
        {
            get { return minorVersion; }
        }


        /// <summary>
        /// InitializeComponent must run first because InitMessages and UpdateStatus write to
        /// controls, and messages must exist before InitMessages reads it; the check itself does
        /// not begin here but only after the form is shown.
        /// </summary>
        public GuiBasedUpdateCheck(ManualUpdateCheck updateCheck, AbFlexTrans.LanguageInfo li)
        {
            InitializeComponent();
            messages = new UpdateMessagesGeneric(li);
            uc = updateCheck;

            InitMessages();

            this.UpdateStatus(PhaseEnum.CONNECT, 100);
        }

        /// <summary>
        /// Every branch sets all four markers and all four label colours, so exactly one step is
        /// highlighted whatever the previous phase was; running phases show groupBoxDownload, while
        /// READY_ phases swap in groupBoxResult with an icon and message.
        /// </summary>
        private void UpdateStatus(PhaseEnum phaseEnum, int progressBarMax)
        {
            this.currentPhase = phaseEnum;

            // Forces a synchronous repaint, because the caller blocks the UI thread between phases
            // and the message loop would not paint otherwise.
            this.Update();

            // The download progress handler switches the bar to Blocks, so each phase change
            // restores the marquee animation here.
            if (this.progressBar1.Style != ProgressBarStyle.Marquee)
            {
                this.progressBar1.Style = ProgressBarStyle.Marquee;
                this.progressBar1.MarqueeAnimationSpeed = 20;
            }

            if (phaseEnum == PhaseEnum.CONNECT)
            {
                this.pictureAni1.Visible = true;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.White;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.LightGray;

                // The status headline repeats the localized step label, e.g. connect text plus
                // "...", which relies on InitMessages having filled the labels.
                this.labelStatus.Text = this.labelConnect.Text + "...";
                this.groupBoxDownload.Visible = true;
                this.groupBoxResult.Visible = false;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.buttonContinue.Text = messages.MessageCancel;
            }

            if (phaseEnum == PhaseEnum.DOWNLOAD)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = true;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.White;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.LightGray;

                this.labelStatus.Text = this.labelDownload.Text + "...";
                this.groupBoxDownload.Visible = true;
                this.groupBoxResult.Visible = false;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.buttonContinue.Text = messages.MessageCancel;
            }

            if (phaseEnum == PhaseEnum.UPDATE)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = true;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.White;
                this.labelReady.ForeColor = Color.LightGray;

                this.labelStatus.Text = this.labelUpdate.Text + "...";
                this.groupBoxDownload.Visible = true;
                this.groupBoxResult.Visible = false;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.buttonContinue.Text = messages.MessageCancel;
            }

            // Ready phases hide every marker and highlight only the ready label; the button
            // caption changes from cancel to continue.
            if (phaseEnum == PhaseEnum.READY_SUCCESS_NOTHING_FOUND)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.White;

                this.labelStatus.Text = this.labelReady.Text + "...";
                this.groupBoxDownload.Visible = false;
                this.groupBoxResult.Visible = true;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.pictureCancel.Visible = false;
                this.pictureOK.Visible = true;

                this.labelResult.Text = messages.MessageSuccessNoUpdate;
                this.buttonContinue.Text = messages.MessageContinue;
            }

            if (phaseEnum == PhaseEnum.READY_SUCCESS_MINOR)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.White;

                this.labelStatus.Text = this.labelReady.Text + "...";
                this.groupBoxDownload.Visible = false;
                this.groupBoxResult.Visible = true;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.pictureCancel.Visible = false;
                this.pictureOK.Visible = true;


                this.labelResult.Text = messages.MessageSuccessSettingUpdate;
                this.buttonContinue.Text = messages.MessageContinue;
            }

            if (phaseEnum == PhaseEnum.READY_SUCCESS_MAJOR)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.White;

                this.labelStatus.Text = this.labelReady.Text + "...";
                this.groupBoxDownload.Visible = false;
                this.groupBoxResult.Visible = true;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.pictureCancel.Visible = false;
                this.pictureOK.Visible = true;


                this.labelResult.Text = messages.MessageSuccessMajorUpdate;
                this.buttonContinue.Text = messages.MessageContinue;
            }
            if (phaseEnum == PhaseEnum.READY_SUCCESS_MAJOR_WEBSITE)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.White;

                this.labelStatus.Text = this.labelReady.Text + "...";
                this.groupBoxDownload.Visible = false;
                this.groupBoxResult.Visible = true;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.pictureCancel.Visible = false;
                this.pictureOK.Visible = true;


                this.labelResult.Text = messages.MessageSuccessMajorUpdateWebsite;
                this.buttonContinue.Text = messages.MessageContinue;
            }

            // Failure is the only ready phase that shows the cancel icon instead of the OK icon.
            if (phaseEnum == PhaseEnum.READY_FAILURE)
            {
                this.pictureAni1.Visible = false;
                this.pictureAni2.Visible = false;
                this.pictureAni3.Visible = false;
                this.pictureAni4.Visible = false;
                this.labelConnect.ForeColor = Color.LightGray;
                this.labelDownload.ForeColor = Color.LightGray;
                this.labelUpdate.ForeColor = Color.LightGray;
                this.labelReady.ForeColor = Color.White;

                this.labelStatus.Text = this.labelReady.Text + "...";
                this.groupBoxDownload.Visible = false;
                this.groupBoxResult.Visible = true;
                this.progressBar1.Maximum = progressBarMax;
                this.progressBar1.Value = progressBarMax;
                this.pictureCancel.Visible = true;
                this.pictureOK.Visible = false;


                this.labelResult.Text = messages.MessageFailure;
                this.buttonContinue.Text = messages.MessageContinue;
            }
        }

        /// <summary>
        /// Copies the localized step names into the labels that UpdateStatus later reuses for the
        /// status headline.
        /// </summary>
        private void InitMessages()
        {
            this.labelConnect.Text = messages.MessageConnect;
            this.labelDownload.Text = messages.MessageDownload;
            this.labelUpdate.Text = messages.MessageUpdate;
            this.labelReady.Text = messages.MessageReady;
            this.buttonContinue.Text = messages.MessageCancel;
        }

        /// <summary>
        /// Acts on currentPhase: minor restarts the application, major runs the downloaded setup
        /// and exits, website opens the stored address, and every other phase, running ones
        /// included, just closes the form.
        /// </summary>
        private void buttonContinue_Click(object sender, EventArgs e)
        {
            if (this.currentPhase == PhaseEnum.READY_SUCCESS_MINOR)
            {
                //Neustarten                
                Application.Restart();
            }
            if (this.currentPhase == PhaseEnum.READY_SUCCESS_MAJOR)
            {
                //Setup ausfuehren und beenden
                Process.Start(setupLocation);
                Application.Exit();
            }
            if (this.currentPhase == PhaseEnum.READY_SUCCESS_MAJOR_WEBSITE)
            {
                //Webseite oeffnen und Fenster schliessen
                try
                {
                    // If opening the address throws, a message box shows the address so the user
                    // can open it by hand; the form still closes below.
                    InternetTools.OpenURL(website);
                }
                catch (Exception)
                {
                    MessageBox.Show("Bitte öffnen Sie folgende Web-Adresse:\nPlease open the following web address:\n\n " + website);
                }

            }
            // Minor and major already end or restart the application above, so only the remaining
            // phases close the form here.
            if (this.currentPhase != PhaseEnum.READY_SUCCESS_MAJOR && this.currentPhase != PhaseEnum.READY_SUCCESS_MINOR)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enabling the timer instead of starting the check directly lets the form paint before the
        /// blocking work begins; the first tick comes after the designer's 1000 ms interval.
        /// </summary>
        private void GuiBasedUpdateCheck_Shown(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Runs synchronously on the UI thread; the fixed sleeps keep each phase visible for a
        /// moment, and Update repaints because no messages are handled meanwhile.
        /// </summary>
        private void StartProcess()
        {
            try
            {
                // Verbinden

                this.UpdateStatus(PhaseEnum.CONNECT, 100);
                this.Update();

                System.Threading.Thread.Sleep(500);


                // An unavailable service ends the run in failure without downloading anything.
                if (!uc.IsUpdateServiceAvailable())
                {
                    this.UpdateStatus(PhaseEnum.READY_FAILURE, 100);
                    return;
                }

                // Download

                this.UpdateStatus(PhaseEnum.DOWNLOAD, 100);
                this.Update();

                System.Threading.Thread.Sleep(1000);
                uc.DownloadUpdateInfo();

                // Installieren

                this.UpdateStatus(PhaseEnum.UPDATE, 100);
                this.Update();

                System.Threading.Thread.Sleep(1000);


                // A major update takes precedence, so a settings update is applied only when no
                // major update exists.
                if (uc.HasMajorUpdate())
                {
                    WebAddress address = uc.PerformMajorUpdate();

                    progressBar1.Value = 0;


                    // The major update either points to a page for the browser, which ends the run
                    // at once, or to a setup file that is downloaded into setupLocation.
                    if (address.OpenInExternalBrowser)
                    {
                        this.website = address.Url;

                        this.UpdateStatus(PhaseEnum.READY_SUCCESS_MAJOR_WEBSITE, 100);
                    }
                    else
                    {
                        string url = address.Url;
                        // WebClient raises its events through the synchronization context captured
                        // here, so the handlers can touch controls; the form stays in the UPDATE
                        // phase until the completion handler sets the final phase, and errors
                        // there never reach the catch below.
                        WebClient client = new WebClient();
                        client.DownloadProgressChanged += client_DownloadProgressChanged;
                        client.DownloadFileCompleted += client_DownloadFileCompleted;
                        client.DownloadFileAsync(new Uri(url), setupLocation);
                    }
                }
                else if (uc.HasSettingsUpdate())
                {
                    // The returned value is kept for MinorVersion before the phase switches to
                    // minor success.
                    this.minorVersion = uc.PerformSettingsUpdate();

                    this.UpdateStatus(PhaseEnum.READY_SUCCESS_MINOR, 100);
                }
                else
                {
                    this.UpdateStatus(PhaseEnum.READY_SUCCESS_NOTHING_FOUND, 100);
                }
            }
            catch (Exception)
            {
                // Any exception from the check sequence ends in the failure phase instead of
                // leaving the dialog mid-step.
                this.UpdateStatus(PhaseEnum.READY_FAILURE, 100);
            }
        }

        /// <summary>
        /// An error or a cancellation ends in failure; otherwise the major phase lets the button
        /// run the downloaded setup.
        /// </summary>
        private void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                this.UpdateStatus(PhaseEnum.READY_FAILURE, 100);
            }
            else
            {
                this.UpdateStatus(PhaseEnum.READY_SUCCESS_MAJOR, 100);
            }
            this.Update();
        }

        /// <summary>
        /// Real download progress replaces the marquee: Blocks style with a maximum of 100 maps
        /// ProgressPercentage straight onto the bar, so 45 fills 45 of 100; UpdateStatus restores
        /// the marquee on the next phase change.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (progressBar1.Style != ProgressBarStyle.Blocks)
            {
                progressBar1.Style = ProgressBarStyle.Blocks;
            }
            if (progressBar1.Maximum != 100)
            {
                progressBar1.Maximum = 100;
            }
            progressBar1.Value = e.ProgressPercentage;
            this.Update();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the check run exactly once, since the timer would
            // otherwise keep ticking every interval.
            this.timer1.Enabled = false;
            this.StartProcess();
        }
    }
}
