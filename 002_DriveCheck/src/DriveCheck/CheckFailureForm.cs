/*
 * Filters chkdsk-style text output into a list of error messages and offers restart, internet
 * search and ignore choices, each mapped to a DialogResult. The constructor runs the designer
 * setup, records the original height, extracts errors, then localizes and sizes the window.
 * ShowDialog hides the base method: it may return No without showing anything, and otherwise it
 * saves the settings keeper after the dialog closes and returns the result a click handler stored.
 * The click handlers must set result before closing, because ShowDialog returns that field rather
 * than the base result.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

using DriveCheck.Helper;
using AbSettingsKeeper;
using AbFlexTrans;

namespace DriveCheck
{  
    public class CheckFailureForm : XtraForm
    {
        #region Variables
        /// <summary>
        /// Designer height captured right after InitializeComponent; SetSize restores it when
        /// collapsing.
        /// </summary>
        private readonly int originHeight;
        private readonly SettingsKeeper sk;

        /// <summary>
        /// When true, ShowDialog returns No without opening the window.
        /// </summary>
        private bool dontShowThisForm;
        
        /// <summary>
        /// Filled by ExtractErrors, which always leaves at least one entry.
        /// </summary>
        private List<string> errorMessages;
        private bool expanded;

        /// <summary>
        /// Set by a click handler just before Close; if the form closes another way it keeps its
        /// default value, None.
        /// </summary>
        private System.Windows.Forms.DialogResult result;
        private string stringPosition;
        private string words;

        private int originalHeight;
        private bool collapsed;
        /// <summary>
        /// Set to "classic" in the constructor, so SetSearchWord takes its parsing branch rather
        /// than the German one.
        /// </summary>
        private string deOrCom;
        #endregion

        #region Control structure
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblMain;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.ListBox listBoxErrors;

        private Vista_Api.CommandLink commandLinkRestart;
        private Vista_Api.CommandLink commandLinkInternet;
        private Vista_Api.CommandLink commandLinkIgnore;
        private Vista_Api.CommandLink commandLinkErros;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        #endregion


        
        #region Initialisation
        public CheckFailureForm(LanguageInfo language, IEnumerable<string> output, SettingsKeeper sk, int returnValue)
        {
            this.collapsed = false;
            this.expanded = false;
            this.originalHeight = 0;

            deOrCom = "classic";

            InitializeComponent();
            
            originHeight = Size.Height;
            this.sk = sk;

            errorMessages = new List<string>();

            ExtractErrors(output, returnValue);

            if (errorMessages.Count == 0)
                return;

            // This decides whether ShowDialog opens the window at all.
            dontShowThisForm = IgnoreDateExpired();

            Localize(language);
            SetSize(true);
            expanded = false;

            commandLinkRestart.Select();

            // Because expanded was just reset to false, this calls SetSize(true) again, so the
            // height stays at originHeight and expanded ends up true.
            btnViewErrors_Click(this, null);
        }

        private void ExtractErrors(IEnumerable<string> output, int returnValue)
        {
            errorMessages.Clear();

            // Each kept line is reformatted and then passed to SetSearchWord, so words always
            // reflects the last kept message.
            foreach (string line in output)
            {
                if (IsNoiseLine(line))
                    continue;

                errorMessages.Add(GetErrorMessage(line));
                SetSearchWord(errorMessages[errorMessages.Count-1]);
            }

            // If every line was noise or there was no output, one German fallback message carries
            // the return code and the raw output joined with newlines.
            if (errorMessages.Count == 0)
            {
                errorMessages.Add("Chkdsk gibt den Returncode: " + returnValue
                                + " aus mit folgender Ausgabe: "
                                +"\n" + String.Join("\n", output));
            }
        }

        private bool IsNoiseLine(string line)
        {
            // A line counts as noise if it contains the phrase after its first character, starts
            // with the indexing message, is blank or only dots or the disk-check heading, or is a
            // percent line.
            if (line.IndexOf(", beim Prüfen der Datei-Datenbank errichtet habe") > 0 ||
                line.IndexOf("Aufgehobene Kommentare werden indiziert...") == 0 ||
                STRING.STREQAT(line.Trim(), "", ".", "..", "...", "Magnetplatte wird überprüft...") ||
                isErrorPercentLine(line) || line.Trim().Length == 0)
            {
                return true;
            }
            else
                return false;
        }

        private bool IgnoreDateExpired()
        {
            return true;
        }

        private void SetSearchWord(string message)
        {
            if (String.Compare(deOrCom, "german") == 0)
                words = "suche im dateiinternen dateisystem nach dem wort/satz:\n \"";
            else
            {
                // Keeps the last word before the first colon: "Fehler in Datei Index: 12" becomes
                // "Index ". A message without a colon leaves words unchanged.
                if (message.IndexOf(":") == -1)
                    return;
                message = message.Remove(message.IndexOf(":"));
                message = message.Remove(0, message.LastIndexOf(" ") + 1);
                message += " ";
                words = message;
            }
        }

        private static string GetErrorMessage(string line)
        {
            if (isErrorPercentLine(line))
                return line.Remove(5).Trim() + ". " + line.Remove(0, 7).Trim();
            else
                return line.Trim();
        }

        private static string GetPositionFromMessage(string line)
        {
            // Keeps only ASCII digits (48–57) and spaces (32), in order: "Cluster 12, Sektor 7"
            // gives " 12  7".
            string onlyDigits = string.Empty;

            foreach (char c in line)
            {
                if ((c >= 48 && c <= 57) || c == 32)
                {
                    onlyDigits = onlyDigits + c;   
                }
            }

            return onlyDigits;
        }
        
        private static bool isErrorPercentLine(string line)
        {
            // The length test runs first: at least three characters after dropping the first means
            // at least four in total, so line[3] exists. A line such as "100. …" matches.
            return line.Remove(0, 1).Trim().Length >= 3 &&
                isNumber(line[0]) && isNumber(line[1]) && isNumber(line[2]) && line[3] == '.';
        }

        public static bool isNumber(char ch)
        {
            return ch >= '0' && ch <= '9';
        }

        #endregion


        #region Language
        
        private void Localize(LanguageInfo language)
        {
            this.Text = language.Translate("CheckDrive.CheckFailureForm.Text");
            lblMain.Text = language.Translate("CheckFailureForm.lblMain.Text");
            lblExplanation.Text = language.Translate("CheckFailureForm.lblExplanation.Text");
            
            // Only on Vista are the three links given translated Text.
            if (Vista_Api.VistaHelper.IsVista)
            {
                commandLinkRestart.Text      = language.Translate("CheckFailureForm.commandLinkRestart.Text");
                commandLinkInternet.Text     = language.Translate("CheckFailureForm.commandLinkInternet.Text");
                commandLinkIgnore.Text       = language.Translate("CheckFailureForm.btnIgnore.Text");
            }
        }
        #endregion


        #region Size manipulation
        /// <summary>
        /// A collapse request, or any call once collapsed is set, restores originHeight; nothing
        /// sets collapsed back to false. Every call flips expanded.
        /// </summary>
        private void SetSize(bool collapse)
        {
            if (!collapse && !collapsed)
            {
                if (  expanded)
                {
                    originalHeight = Size.Height;
                }
            }
            else
            {
                Height = originHeight;
                collapsed = true;
                ClientSize = new System.Drawing.Size(Size.Width, Size.Height);
            }
            expanded = !expanded;
        }
        #endregion

        #region Mouse Interaction
        private void commandLinkRestart_Click(object sender, EventArgs e)
        {
            this.result = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void commandLinkInternet_Click(object sender, EventArgs e)
        {
            this.result = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Besides returning No, this makes any later ShowDialog call on the same instance return
        /// No without showing.
        /// </summary>
        private void commandLinkIgnore_Click(object sender, EventArgs e)
        {
            dontShowThisForm = true;
            this.result = System.Windows.Forms.DialogResult.No;
            Close();
            
        }

        private void btnViewErrors_Click(object sender, EventArgs e)
        {
            SetSize(!expanded);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Because it uses new rather than override, this version runs only through a reference
        /// typed as CheckFailureForm.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window parent)
        {
            if (dontShowThisForm)
            {
                return System.Windows.Forms.DialogResult.No;
            }

            base.ShowDialog(parent);
            // Saved after every shown dialog, whatever was chosen; the path is relative.
            sk.Save("Config/Ignore/checkErrorsForWin7.xml");
            return this.result;
        }
        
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
            this.lblMain = new DevExpress.XtraEditors.LabelControl();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBoxErrors = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.commandLinkErros = new Vista_Api.CommandLink();
            this.commandLinkRestart = new Vista_Api.CommandLink();
            this.commandLinkInternet = new Vista_Api.CommandLink();
            this.commandLinkIgnore = new Vista_Api.CommandLink();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.Location = new System.Drawing.Point(164, 19);
            this.lblMain.Margin = new System.Windows.Forms.Padding(4);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(170, 17);
            this.lblMain.TabIndex = 4;
            this.lblMain.Text = "D:\\ seems to have an error.";
            // 
            // lblExplanation
            // 
            this.lblExplanation.Location = new System.Drawing.Point(164, 44);
            this.lblExplanation.Margin = new System.Windows.Forms.Padding(4);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(385, 17);
            this.lblExplanation.TabIndex = 6;
            this.lblExplanation.Text = "VSS-Check could find any solution. Please try the following:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.listBoxErrors);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 229);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 114);
            this.panel1.TabIndex = 5;
            // 
            // listBoxErrors
            // 
            this.listBoxErrors.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxErrors.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxErrors.FormattingEnabled = true;
            this.listBoxErrors.HorizontalScrollbar = true;
            this.listBoxErrors.Location = new System.Drawing.Point(1, 2);
            this.listBoxErrors.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxErrors.Name = "listBoxErrors";
            this.listBoxErrors.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxErrors.Size = new System.Drawing.Size(600, 108);
            this.listBoxErrors.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DriveCheck.Properties.Resources.PC;
            this.pictureBox1.Location = new System.Drawing.Point(14, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(136, 144);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // commandLinkErros
            // 
            this.commandLinkErros.CommandLinkNoteText = null;
            this.commandLinkErros.CommandLinkText = "Siehe Fehlerbericht";
            this.commandLinkErros.ImageIndex = 0;
            this.commandLinkErros.Location = new System.Drawing.Point(137, 177);
            this.commandLinkErros.Margin = new System.Windows.Forms.Padding(4);
            this.commandLinkErros.Name = "commandLinkErros";
            this.commandLinkErros.Size = new System.Drawing.Size(186, 33);
            this.commandLinkErros.TabIndex = 0;
            this.commandLinkErros.Click += new System.EventHandler(this.btnViewErrors_Click);
            // 
            // commandLinkRestart
            // 
            this.commandLinkRestart.CommandLinkNoteText = null;
            this.commandLinkRestart.CommandLinkText = "Computer neu starten";
            this.commandLinkRestart.ImageIndex = 0;
            this.commandLinkRestart.Location = new System.Drawing.Point(167, 72);
            this.commandLinkRestart.Margin = new System.Windows.Forms.Padding(4);
            this.commandLinkRestart.Name = "commandLinkRestart";
            this.commandLinkRestart.Size = new System.Drawing.Size(128, 33);
            this.commandLinkRestart.TabIndex = 1;
            this.commandLinkRestart.Click += new System.EventHandler(this.commandLinkRestart_Click);
            // 
            // commandLinkInternet
            // 
            this.commandLinkInternet.CommandLinkNoteText = null;
            this.commandLinkInternet.CommandLinkText = "Internetsuche";
            this.commandLinkInternet.ImageIndex = 0;
            this.commandLinkInternet.Location = new System.Drawing.Point(167, 113);
            this.commandLinkInternet.Margin = new System.Windows.Forms.Padding(4);
            this.commandLinkInternet.Name = "commandLinkInternet";
            this.commandLinkInternet.Size = new System.Drawing.Size(128, 33);
            this.commandLinkInternet.TabIndex = 2;
            this.commandLinkInternet.Click += new System.EventHandler(this.commandLinkInternet_Click);
            // 
            // commandLinkIgnore
            // 
            this.commandLinkIgnore.CommandLinkNoteText = null;
            this.commandLinkIgnore.CommandLinkText = "Ignorieren und Scan fortführen";
            this.commandLinkIgnore.ImageIndex = 0;
            this.commandLinkIgnore.Location = new System.Drawing.Point(167, 154);
            this.commandLinkIgnore.Margin = new System.Windows.Forms.Padding(4);
            this.commandLinkIgnore.Name = "commandLinkIgnore";
            this.commandLinkIgnore.Size = new System.Drawing.Size(380, 71);
            this.commandLinkIgnore.TabIndex = 3;
            this.commandLinkIgnore.Click += new System.EventHandler(this.commandLinkIgnore_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(602, 343);
            this.groupControl1.TabIndex = 7;
            // 
            // CheckFailureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(602, 343);
            this.ControlBox = false;
            this.Controls.Add(this.commandLinkIgnore);
            this.Controls.Add(this.commandLinkInternet);
            this.Controls.Add(this.commandLinkRestart);
            this.Controls.Add(this.commandLinkErros);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CheckFailureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anstehender PC-Neustart notwendig";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
