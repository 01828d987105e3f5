/*
 * Fixed-size dialog that reports a finished drive check. The constructor sets the caption to the
 * product name, shows the success image, and picks one of two explanation lines based on whether
 * errors were corrected. Its OK button closes the dialog with DialogResult.OK.
 */
using System.Windows.Forms;
using AbFlexTrans;
using DriveCheck.Properties;

namespace DriveCheck
{
    public class SuccessForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl lblMain;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.CheckEdit editViewReport;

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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.editViewReport = new DevExpress.XtraEditors.CheckEdit();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblMain = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editViewReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.editViewReport);
            this.panelControl1.Controls.Add(this.lblExplanation);
            this.panelControl1.Controls.Add(this.lblMain);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(384, 122);
            this.panelControl1.TabIndex = 0;
            // 
            // editViewReport
            // 
            this.editViewReport.Location = new System.Drawing.Point(78, 88);
            this.editViewReport.Name = "editViewReport";
            this.editViewReport.Properties.Caption = "View report";
            this.editViewReport.Size = new System.Drawing.Size(290, 19);
            this.editViewReport.TabIndex = 3;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Location = new System.Drawing.Point(80, 48);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(0, 13);
            this.lblExplanation.TabIndex = 2;
            // 
            // lblMain
            // 
            this.lblMain.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMain.Location = new System.Drawing.Point(80, 20);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(0, 16);
            this.lblMain.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 122);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Location = new System.Drawing.Point(296, 8);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "OK";
            // 
            // SuccessForm
            // 
            this.AcceptButton = this.btnAccept;
            this.ClientSize = new System.Drawing.Size(384, 162);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuccessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editViewReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The drive letter is inserted as given, so "D" yields "Drive D has been checked."
        /// </summary>
        public SuccessForm(LanguageInfo language, string driveLetter, bool errorsCorrected)
        {
            InitializeComponent();

            this.Text = Application.ProductName;
            pictureBox1.Image = Resources.success;
            lblMain.Text = "Drive " + driveLetter + " has been checked.";
            // true selects the line saying errors were corrected, and false the line saying none
            // were found.
            if (errorsCorrected)
                lblExplanation.Text = "Errors were found and corrected.";
            else
                lblExplanation.Text = "No errors were found.";
        }
    }
}
