/*
 * User control with three status boxes, for fragmentation, garbage and drive errors, each holding
 * a traffic-light TipImage, a title and a text label. UpdateStatus stores the settings keeper,
 * chooses which start and buy buttons show, then rates each box from the dates in the keeper.
 * SetToolTip then pushes each rating into that box's icon. The three Update*Box methods read
 * abSetKeeper, so they need UpdateStatus to have assigned it first. The start buttons launch
 * external programs and close the main form, and the buy buttons open a purchase link.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using AbBugReporter;
using System.Drawing;
using DevExpress.XtraEditors;
using DriveCheck.Helper;
using DriveCheck.GUI;
using DriveCheck.Check;
using DriveCheck.Properties;
using AbSettingsKeeper;
using AbFlexTrans;
using AbCommons;

namespace DriveCheck.Tips
{
    public class TipControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Age limits in days: a defrag at most 11 days old rates green, at most 24 days old rates
        /// yellow, and anything older rates red. The garbage box uses only the 24-day limit.
        /// </summary>
        private const int GREEN_DAYS = 11;
        private const int YELLOW_DAYS = 24;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl grpGarbageStatus;
        private DevExpress.XtraEditors.GroupControl grpFragmentation;
        private DevExpress.XtraEditors.GroupControl grpDriveStatus;
        private TipImage tipImgGarbage;
        private TipImage tipImgFragmentation;
        private TipImage tipImgErrors;
        private DevExpress.XtraEditors.LabelControl lblGarbageTitle;
        private DevExpress.XtraEditors.LabelControl lblFragmentationTitle;
        private DevExpress.XtraEditors.LabelControl lblErrorsTitle;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private DevExpress.XtraEditors.SimpleButton btnStartJetDrive;
        private DevExpress.XtraEditors.LabelControl lblErrors;
        private DevExpress.XtraEditors.SimpleButton btnStartPurgatio;
        private DevExpress.XtraEditors.SimpleButton btnBuyPurgatio;
        private DevExpress.XtraEditors.SimpleButton btnBuyJetDrive;
        private DevExpress.XtraEditors.LabelControl lblGarbage;
        private DevExpress.XtraEditors.LabelControl lblFragmentation;

        private SettingsKeeper abSetKeeper;
        private LanguageInfo language;
        /// <summary>
        /// The logger is named after the declaring type.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public string driveToCheckForFragmentation;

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
            this.grpGarbageStatus = new DevExpress.XtraEditors.GroupControl();
            this.btnBuyJetDrive = new DevExpress.XtraEditors.SimpleButton();
            this.btnStartJetDrive = new DevExpress.XtraEditors.SimpleButton();
            this.lblGarbage = new DevExpress.XtraEditors.LabelControl();
            this.lblGarbageTitle = new DevExpress.XtraEditors.LabelControl();
            this.tipImgGarbage = new DriveCheck.Tips.TipImage();
            this.grpFragmentation = new DevExpress.XtraEditors.GroupControl();
            this.btnBuyPurgatio = new DevExpress.XtraEditors.SimpleButton();
            this.btnStartPurgatio = new DevExpress.XtraEditors.SimpleButton();
            this.lblFragmentation = new DevExpress.XtraEditors.LabelControl();
            this.lblFragmentationTitle = new DevExpress.XtraEditors.LabelControl();
            this.tipImgFragmentation = new DriveCheck.Tips.TipImage();
            this.grpDriveStatus = new DevExpress.XtraEditors.GroupControl();
            this.lblErrors = new DevExpress.XtraEditors.LabelControl();
            this.lblErrorsTitle = new DevExpress.XtraEditors.LabelControl();
            this.tipImgErrors = new DriveCheck.Tips.TipImage();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpGarbageStatus)).BeginInit();
            this.grpGarbageStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFragmentation)).BeginInit();
            this.grpFragmentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDriveStatus)).BeginInit();
            this.grpDriveStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGarbageStatus
            // 
            this.grpGarbageStatus.Controls.Add(this.btnBuyJetDrive);
            this.grpGarbageStatus.Controls.Add(this.btnStartJetDrive);
            this.grpGarbageStatus.Controls.Add(this.lblGarbage);
            this.grpGarbageStatus.Controls.Add(this.lblGarbageTitle);
            this.grpGarbageStatus.Controls.Add(this.tipImgGarbage);
            this.grpGarbageStatus.Location = new System.Drawing.Point(0, 0);
            this.grpGarbageStatus.Name = "grpGarbageStatus";
            this.grpGarbageStatus.Size = new System.Drawing.Size(420, 76);
            this.grpGarbageStatus.TabIndex = 0;
            // 
            // btnBuyJetDrive
            // 
            this.btnBuyJetDrive.Location = new System.Drawing.Point(310, 42);
            this.btnBuyJetDrive.Name = "btnBuyJetDrive";
            this.btnBuyJetDrive.Size = new System.Drawing.Size(100, 26);
            this.btnBuyJetDrive.TabIndex = 4;
            this.btnBuyJetDrive.Text = "Buy now";
            this.btnBuyJetDrive.Click += new System.EventHandler(this.btnBuyJetDrive_Click);
            // 
            // btnStartJetDrive
            // 
            this.btnStartJetDrive.Location = new System.Drawing.Point(310, 10);
            this.btnStartJetDrive.Name = "btnStartJetDrive";
            this.btnStartJetDrive.Size = new System.Drawing.Size(100, 26);
            this.btnStartJetDrive.TabIndex = 3;
            this.btnStartJetDrive.Text = "Start";
            this.btnStartJetDrive.Click += new System.EventHandler(this.btnStartJetDrive_Click);
            // 
            // lblGarbage
            // 
            this.lblGarbage.Location = new System.Drawing.Point(32, 32);
            this.lblGarbage.Name = "lblGarbage";
            this.lblGarbage.Size = new System.Drawing.Size(0, 13);
            this.lblGarbage.TabIndex = 2;
            // 
            // lblGarbageTitle
            // 
            this.lblGarbageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblGarbageTitle.Location = new System.Drawing.Point(32, 12);
            this.lblGarbageTitle.Name = "lblGarbageTitle";
            this.lblGarbageTitle.Size = new System.Drawing.Size(0, 13);
            this.lblGarbageTitle.TabIndex = 1;
            // 
            // tipImgGarbage
            // 
            this.tipImgGarbage.Location = new System.Drawing.Point(10, 10);
            this.tipImgGarbage.Name = "tipImgGarbage";
            this.tipImgGarbage.Size = new System.Drawing.Size(16, 16);
            this.tipImgGarbage.TabIndex = 0;
            // 
            // grpFragmentation
            // 
            this.grpFragmentation.Controls.Add(this.btnBuyPurgatio);
            this.grpFragmentation.Controls.Add(this.btnStartPurgatio);
            this.grpFragmentation.Controls.Add(this.lblFragmentation);
            this.grpFragmentation.Controls.Add(this.lblFragmentationTitle);
            this.grpFragmentation.Controls.Add(this.tipImgFragmentation);
            this.grpFragmentation.Location = new System.Drawing.Point(0, 80);
            this.grpFragmentation.Name = "grpFragmentation";
            this.grpFragmentation.Size = new System.Drawing.Size(420, 76);
            this.grpFragmentation.TabIndex = 1;
            // 
            // btnBuyPurgatio
            // 
            this.btnBuyPurgatio.Location = new System.Drawing.Point(310, 42);
            this.btnBuyPurgatio.Name = "btnBuyPurgatio";
            this.btnBuyPurgatio.Size = new System.Drawing.Size(100, 26);
            this.btnBuyPurgatio.TabIndex = 4;
            this.btnBuyPurgatio.Text = "Buy now";
            this.btnBuyPurgatio.Click += new System.EventHandler(this.btnBuyPurgatio_Click);
            // 
            // btnStartPurgatio
            // 
            this.btnStartPurgatio.Location = new System.Drawing.Point(310, 10);
            this.btnStartPurgatio.Name = "btnStartPurgatio";
            this.btnStartPurgatio.Size = new System.Drawing.Size(100, 26);
            this.btnStartPurgatio.TabIndex = 3;
            this.btnStartPurgatio.Text = "Start";
            this.btnStartPurgatio.Click += new System.EventHandler(this.btnStartPurgatio_Click);
            // 
            // lblFragmentation
            // 
            this.lblFragmentation.Location = new System.Drawing.Point(32, 32);
            this.lblFragmentation.Name = "lblFragmentation";
            this.lblFragmentation.Size = new System.Drawing.Size(0, 13);
            this.lblFragmentation.TabIndex = 2;
            // 
            // lblFragmentationTitle
            // 
            this.lblFragmentationTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFragmentationTitle.Location = new System.Drawing.Point(32, 12);
            this.lblFragmentationTitle.Name = "lblFragmentationTitle";
            this.lblFragmentationTitle.Size = new System.Drawing.Size(0, 13);
            this.lblFragmentationTitle.TabIndex = 1;
            // 
            // tipImgFragmentation
            // 
            this.tipImgFragmentation.Location = new System.Drawing.Point(10, 10);
            this.tipImgFragmentation.Name = "tipImgFragmentation";
            this.tipImgFragmentation.Size = new System.Drawing.Size(16, 16);
            this.tipImgFragmentation.TabIndex = 0;
            // 
            // grpDriveStatus
            // 
            this.grpDriveStatus.Controls.Add(this.lblErrors);
            this.grpDriveStatus.Controls.Add(this.lblErrorsTitle);
            this.grpDriveStatus.Controls.Add(this.tipImgErrors);
            this.grpDriveStatus.Location = new System.Drawing.Point(0, 160);
            this.grpDriveStatus.Name = "grpDriveStatus";
            this.grpDriveStatus.Size = new System.Drawing.Size(420, 76);
            this.grpDriveStatus.TabIndex = 2;
            // 
            // lblErrors
            // 
            this.lblErrors.Location = new System.Drawing.Point(32, 32);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(0, 13);
            this.lblErrors.TabIndex = 2;
            // 
            // lblErrorsTitle
            // 
            this.lblErrorsTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrorsTitle.Location = new System.Drawing.Point(32, 12);
            this.lblErrorsTitle.Name = "lblErrorsTitle";
            this.lblErrorsTitle.Size = new System.Drawing.Size(0, 13);
            this.lblErrorsTitle.TabIndex = 1;
            // 
            // tipImgErrors
            // 
            this.tipImgErrors.Location = new System.Drawing.Point(10, 10);
            this.tipImgErrors.Name = "tipImgErrors";
            this.tipImgErrors.Size = new System.Drawing.Size(16, 16);
            this.tipImgErrors.TabIndex = 0;
            // 
            // TipControl
            // 
            this.Controls.Add(this.grpDriveStatus);
            this.Controls.Add(this.grpFragmentation);
            this.Controls.Add(this.grpGarbageStatus);
            this.Name = "TipControl";
            this.Size = new System.Drawing.Size(420, 236);
            ((System.ComponentModel.ISupportInitialize)(this.grpGarbageStatus)).EndInit();
            this.grpGarbageStatus.ResumeLayout(false);
            this.grpGarbageStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFragmentation)).EndInit();
            this.grpFragmentation.ResumeLayout(false);
            this.grpFragmentation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDriveStatus)).EndInit();
            this.grpDriveStatus.ResumeLayout(false);
            this.grpDriveStatus.PerformLayout();
            this.ResumeLayout(false);
        }


        #region "constructors"
        public TipControl()
        {
            InitializeComponent();
            // The language comes from the ProgramLanguage setting, which defaults to "en".
            language = LanguageHandler.LoadInitial(Settings.Default.ProgramLanguage);
            this.SuspendLayout();
            // These targets are labels, not TipImage controls, so SetToolTip only sets their
            // tooltip text and the status argument has no effect.
            SetToolTip(lblFragmentation, Strings.ID_TipControl_FragmentationAutomatic, TipEnum.TipOk);
            SetToolTip(lblGarbage, Strings.ID_TipControl_GarbageAutomatic, TipEnum.TipOk);
            this.ResumeLayout(false);
        }
        #endregion

        #region "methods"
        public void UpdateStatus(SettingsKeeper abSetKeeper)
        {
            this.SuspendLayout();
            this.abSetKeeper = abSetKeeper;

            // Titles are set first. The three box ratings below each feed SetToolTip with the
            // label's current text, so the icon's tooltip and state follow the rating.
            UpdateStrings(language);

            //0. Check availabitity
            if (Settings.Default.AllowFreemiumMode == false) {
                // Without freemium mode, the start buttons show only when both buy links are set,
                // and the buy buttons show otherwise; in freemium mode all four buttons show.
                if (Program.antiVirusBuyLink != null && Program.purgatioBuyLink != null) {
                    btnBuyJetDrive.Visible = false;
                    btnBuyPurgatio.Visible = false;
                    btnStartJetDrive.Visible = true;
                    btnStartPurgatio.Visible = true;
                }
                else {
                    btnBuyJetDrive.Visible = true;
                    btnBuyPurgatio.Visible = true;
                    btnStartJetDrive.Visible = false;
                    btnStartPurgatio.Visible = false;
                }
            }
            else {
                btnBuyJetDrive.Visible = true;
                btnBuyPurgatio.Visible = true;
                btnStartJetDrive.Visible = true;
                btnStartPurgatio.Visible = true;
            }

            // 1. Fragmentation
            SetToolTip(tipImgFragmentation, lblFragmentation.Text, UpdateFragmentationBox());

            // 2. Garbage
            SetToolTip(tipImgGarbage, lblGarbage.Text, UpdateGarbageBox());

            // 3. Drive errors
            SetToolTip(tipImgErrors, lblErrors.Text, UpdateDriveErrorsBox());

            UpdateStrings(language);

            this.ResumeLayout(false);
        }

        public TipEnum UpdateFragmentationBox()
        {
            double daysSinceDefrag = abSetKeeper.daysSinceDefrag;
            // A drive that was never defragmented rates as attention, whatever the day count.
            if (abSetKeeper.lastDefrag == DateTime.MinValue){
                // never done defrag, clear status
                return TipEnum.TipAttention;
            }

            // For example, at 5 days with a boot-cluster rate of 12 against the default threshold
            // of 10, the result is action needed; at 5 days with a rate of 8 it is OK; at 20 days
            // it is attention; at 30 days it is action needed.
            if(daysSinceDefrag <= GREEN_DAYS){
                if (abSetKeeper.fragmentationRateBootCluster > (float)Settings.Default.fragmentationRate2Recommendation)
                    // last check has been done and bootcluster is fragmented
                    return TipEnum.TipActionNeeded;
                    
                return TipEnum.TipOk;
            }else if(daysSinceDefrag <= YELLOW_DAYS) return TipEnum.TipAttention;
                    
            return TipEnum.TipActionNeeded;
        }
        public TipEnum UpdateGarbageBox()
        {
            if (abSetKeeper.lastGarbageclean == DateTime.MinValue) return TipEnum.TipAttention;

            // The gap runs from the last clean to the last defrag. A defrag 30 days after the
            // clean exceeds 24 and rates attention, while a clean after the defrag gives a
            // negative gap and rates OK.
            double daysCleanToDefrag = (abSetKeeper.lastDefrag - abSetKeeper.lastGarbageclean).TotalDays;
            if (daysCleanToDefrag <= YELLOW_DAYS) return TipEnum.TipOk;
            else return TipEnum.TipAttention;
        }
        public TipEnum UpdateDriveErrorsBox()
        {
            if(abSetKeeper.lastErrorCheck == DateTime.MinValue){
                return TipEnum.TipAttention;
            }else{
                // The rating is whatever the icon already holds, for example from an earlier
                // SaveErrorStatus call, so this box keeps its last state instead of recomputing
                // it.
                return this.tipImgErrors.TipImageStatus;
            }
        }

        /// <summary>
        /// Ok shows the first image, attention the second, and any other value the third, by
        /// passing the matching status string to TipImage.setTipImgByString.
        /// </summary>
        private void SetToolTip(System.Windows.Forms.Control control, string languageString, TipEnum setTip) {
            defaultToolTipController1.SetToolTip(control, languageString);

            TipImage tipImage = control as TipImage;
            if (tipImage != null) {
                if (setTip == TipEnum.TipOk) tipImage.setTipImgByString(Strings.ID_statusUsed);
                else if (setTip == TipEnum.TipAttention) tipImage.setTipImgByString(Strings.ID_statusUnmovable);
                else tipImage.setTipImgByString(Strings.ID_statusFragmentation);
            }
        }


        #endregion

        #region "getter," setter group controls
        public static TipEnum ConvertWashAndGoStatusToTipEnum(WashAndGoStatus status)
        {
            // Clean statuses map to OK, and every other status, including unknown ones, maps to
            // action needed; this mapping never returns attention.
            if (status == WashAndGoStatus.FragmentationClean) return TipEnum.TipOk;
            else if (status == WashAndGoStatus.FragmentationFrag) return TipEnum.TipActionNeeded;
            else if (status == WashAndGoStatus.GarbageClean) return TipEnum.TipOk;
            else if (status == WashAndGoStatus.GarbageDirty) return TipEnum.TipActionNeeded;
            else if (status == WashAndGoStatus.ErrorClean) return TipEnum.TipOk;
            else if (status == WashAndGoStatus.ErrorFragmented) return TipEnum.TipActionNeeded;
            else return TipEnum.TipActionNeeded;
        }

    
        public void SaveErrorStatus(bool toGreen){
            // true turns the error icon green, and false sets it to action needed.
            SetToolTip(tipImgErrors, lblErrors.Text, toGreen ? TipEnum.TipOk : TipEnum.TipActionNeeded);
        }
        #endregion
        #region "Static methods"
        public static Color GetColorFromTipEnum(TipEnum tip) {
            // OK is green, attention is yellow, and everything else is red.
            if (tip == TipEnum.TipOk) return Color.Green;
            else if(tip == TipEnum.TipAttention) return Color.Yellow;
            else return Color.Red;
        }
        #endregion
        #region "UpdateStrings"
        /// <summary>
        /// sets the titles of the three status boxes
        /// </summary>
        /// <param name="language"></param>
        public void UpdateStrings(LanguageInfo language)
        {
            if (Settings.Default.AllowFreemiumMode == false) {
                // Outside freemium mode, each title gets the recommended program's name in
                // parentheses. The fragmentation name comes from a singleton's program_name rather
                // than from the recommendedDefrag setting.
                lblGarbageTitle.Text = Strings.ID_TipControl_Garbage + " (" + Settings.Default.recommendedAntivirus + ")";
                lblFragmentationTitle.Text = Strings.ID_TipControl_Fragmentation + " (" + PurgatioAboInfo.GetInstance().program_name + ")";
                lblErrorsTitle.Text = Strings.ID_TipControl_Errors;
            }
            else {
                lblGarbageTitle.Text = Strings.ID_TipControl_Garbage;
                lblFragmentationTitle.Text = Strings.ID_TipControl_Fragmentation;
                lblErrorsTitle.Text = Strings.ID_TipControl_Errors;
            }

        }
        

        #endregion

        private void btnStartJetDrive_Click(object sender, EventArgs e) {
            try {
                // Starts the executable named by the setting plus ".exe". If that fails, the error
                // is logged and shown, and the main form stays open.
                System.Diagnostics.Process.Start(Settings.Default.recommendedAntivirus + ".exe");
            }
            catch (Exception ex) {
                log.Error("Error starting " + Settings.Default.recommendedAntivirus, ex);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, System.Drawing.SystemIcons.Warning);
                return;
            }
            // The main form closes only after a successful start.
            Program.driveCheckForm.Close();
        }

        private void btnStartPurgatio_Click(object sender, EventArgs e) {
            #region "Just call the program/purgaito"
            try {

                // On success, the main form closes first, then the message is shown, and
                // SkipEvents is set last.
                System.Diagnostics.Process.Start(Settings.Default.recommendedDefrag + ".exe");
                Program.driveCheckForm.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(language.strings[Strings.ID_PurgatioStart], Application.ProductName, MessageBoxButtons.OK, System.Drawing.SystemIcons.Warning);
                Program.driveCheckForm.SkipEvents = true;
            }
            catch (Exception ex) {
                // Before the fallback, the request for automatic defrag is stored and the settings
                // are saved.
                abSetKeeper.autodefragWished = true;
                abSetKeeper.SaveSettings();

                log.Error("Error in PGST4",ex);
                log.Info("who called? Settings:" + abSetKeeper.autodefragWished.ToString() + " " + abSetKeeper.useNotifyIcon.ToString() + "  " + abSetKeeper.runAtStartup.ToString() + "  " + abSetKeeper.language ); 

                DevExpress.XtraEditors.XtraMessageBox.Show(language.strings[Strings.ID_PurgatioCanNotStart], Application.ProductName, MessageBoxButtons.OK, System.Drawing.SystemIcons.Warning);

                // Call the Program
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                // The fallback runs a fixed executable from the current working directory with the
                // "/skip" argument.
                startInfo.FileName = Path.Combine(Environment.CurrentDirectory, "Purgatio.exe");
                startInfo.Arguments = "/skip";

                // With ErrorDialog off, a failed start raises no shell dialog; the failure is only
                // logged below.
                startInfo.ErrorDialog = false;
                process.StartInfo = startInfo;

                try {
                    process.Start();
                }
                catch (Exception startEx) {
                    log.Error("Error in PGST4", startEx);
                }
                // The main form closes and skips events whether or not the fallback process
                // started.
                Program.driveCheckForm.Close();
                Program.driveCheckForm.SkipEvents = true;
            }
            #endregion
        }
        private void btnBuyPurgatio_Click(object sender, EventArgs e) {
            Helper.Tracer.Log("M_PLWGPTO00");
            // Uses the buy link when one is set, and otherwise builds a URL from a configured base
            // and a generated key; Process.Start hands either one to the shell.
            if (Program.purgatioBuyLink != null)
            {
                System.Diagnostics.Process.Start(Program.purgatioBuyLink);
            }
            else {
                System.Diagnostics.Process.Start(Strings.ID_Url + "?k=" + PlaceHolder.Base36("PGTTBUYBANNER"));
            }
        }

        private void btnBuyJetDrive_Click(object sender, EventArgs e) {
            Helper.Tracer.Log("M_PLWGJDO00");
            // Same choice as for the other buy button, but with its own link and a fixed fallback
            // address.
            if(Program.antiVirusBuyLink != null)
                System.Diagnostics.Process.Start(Program.antiVirusBuyLink);
            else
                System.Diagnostics.Process.Start("http://www.partner-product.example?k=" + PlaceHolder.Base36("PGTTBUYBANNER"));
        }
        
    }
}
