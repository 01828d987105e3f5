namespace VelroRix.GUI
{
    partial class GuiBasedUpdateCheck
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuiBasedUpdateCheck));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupBoxDownload = new System.Windows.Forms.GroupBox();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.labelConnect = new System.Windows.Forms.Label();
            this.labelDownload = new System.Windows.Forms.Label();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.labelReady = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureCancel = new System.Windows.Forms.PictureBox();
            this.pictureOK = new System.Windows.Forms.PictureBox();
            this.pictureAni4 = new System.Windows.Forms.PictureBox();
            this.pictureAni3 = new System.Windows.Forms.PictureBox();
            this.pictureAni2 = new System.Windows.Forms.PictureBox();
            this.pictureAni1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxDownload.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            //
            this.progressBar1.Location = new System.Drawing.Point(6, 81);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(472, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // buttonContinue
            //
            this.buttonContinue.Location = new System.Drawing.Point(595, 303);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(116, 35);
            this.buttonContinue.TabIndex = 4;
            this.buttonContinue.Text = "Abbrechen";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // labelStatus
            //
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Arial", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.Gray;
            this.labelStatus.Location = new System.Drawing.Point(6, 26);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(165, 41);
            this.labelStatus.TabIndex = 5;
            this.labelStatus.Text = "Update...";
            // 
            // groupBoxDownload
            //
            this.groupBoxDownload.Controls.Add(this.progressBar1);
            this.groupBoxDownload.Controls.Add(this.labelStatus);
            this.groupBoxDownload.Location = new System.Drawing.Point(227, 117);
            this.groupBoxDownload.Name = "groupBoxDownload";
            this.groupBoxDownload.Size = new System.Drawing.Size(484, 126);
            this.groupBoxDownload.TabIndex = 6;
            this.groupBoxDownload.TabStop = false;
            this.groupBoxDownload.Text = "Update-Status: ";
            // 
            // groupBoxResult
            //
            this.groupBoxResult.Controls.Add(this.labelResult);
            this.groupBoxResult.Controls.Add(this.pictureCancel);
            this.groupBoxResult.Controls.Add(this.pictureOK);
            this.groupBoxResult.Location = new System.Drawing.Point(221, 117);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.Size = new System.Drawing.Size(484, 126);
            this.groupBoxResult.TabIndex = 16;
            this.groupBoxResult.TabStop = false;
            this.groupBoxResult.Text = "Update-Status: ";
            this.groupBoxResult.Visible = false;
            // 
            // labelResult
            //
            this.labelResult.AutoEllipsis = true;
            this.labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(93, 31);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(363, 76);
            this.labelResult.TabIndex = 9;
            this.labelResult.Text = "Fehler - Es konnte keine Verbindung zum Update-Server hergestellt werden. Bitte " +
    "probieren Sie es in einigen Stunden erneut.";
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelConnect
            //
            this.labelConnect.AutoSize = true;
            this.labelConnect.BackColor = System.Drawing.Color.FromArgb(82, 142, 143);
            this.labelConnect.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnect.ForeColor = System.Drawing.Color.White;
            this.labelConnect.Location = new System.Drawing.Point(34, 12);
            this.labelConnect.Name = "labelConnect";
            this.labelConnect.Size = new System.Drawing.Size(80, 16);
            this.labelConnect.TabIndex = 9;
            this.labelConnect.Text = "Verbinden";
            // 
            // labelDownload
            //
            this.labelDownload.AutoSize = true;
            this.labelDownload.BackColor = System.Drawing.Color.FromArgb(82, 142, 143);
            this.labelDownload.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDownload.ForeColor = System.Drawing.Color.LightGray;
            this.labelDownload.Location = new System.Drawing.Point(34, 38);
            this.labelDownload.Name = "labelDownload";
            this.labelDownload.Size = new System.Drawing.Size(72, 16);
            this.labelDownload.TabIndex = 11;
            this.labelDownload.Text = "Download";
            // 
            // labelUpdate
            //
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.BackColor = System.Drawing.Color.FromArgb(85, 146, 138);
            this.labelUpdate.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdate.ForeColor = System.Drawing.Color.LightGray;
            this.labelUpdate.Location = new System.Drawing.Point(34, 64);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(56, 16);
            this.labelUpdate.TabIndex = 13;
            this.labelUpdate.Text = "Update";
            // 
            // labelReady
            //
            this.labelReady.AutoSize = true;
            this.labelReady.BackColor = System.Drawing.Color.FromArgb(88, 150, 137);
            this.labelReady.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReady.ForeColor = System.Drawing.Color.LightGray;
            this.labelReady.Location = new System.Drawing.Point(34, 91);
            this.labelReady.Name = "labelReady";
            this.labelReady.Size = new System.Drawing.Size(56, 16);
            this.labelReady.TabIndex = 15;
            this.labelReady.Text = "Fertig";
            // 
            // timer1
            //
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureCancel
            //
            this.pictureCancel.Image = global::VelroRix.Properties.Resources.cancel;
            this.pictureCancel.Location = new System.Drawing.Point(25, 44);
            this.pictureCancel.Name = "pictureCancel";
            this.pictureCancel.Size = new System.Drawing.Size(48, 48);
            this.pictureCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureCancel.TabIndex = 8;
            this.pictureCancel.TabStop = false;
            // 
            // pictureOK
            //
            this.pictureOK.Image = global::VelroRix.Properties.Resources.OK;
            this.pictureOK.Location = new System.Drawing.Point(25, 44);
            this.pictureOK.Name = "pictureOK";
            this.pictureOK.Size = new System.Drawing.Size(48, 48);
            this.pictureOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureOK.TabIndex = 7;
            this.pictureOK.TabStop = false;
            // 
            // pictureAni4
            //
            this.pictureAni4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureAni4.Image = global::VelroRix.Properties.Resources.wait2;
            this.pictureAni4.Location = new System.Drawing.Point(12, 91);
            this.pictureAni4.Name = "pictureAni4";
            this.pictureAni4.Size = new System.Drawing.Size(18, 18);
            this.pictureAni4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureAni4.TabIndex = 14;
            this.pictureAni4.TabStop = false;
            this.pictureAni4.Visible = false;
            // 
            // pictureAni3
            //
            this.pictureAni3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureAni3.Image = global::VelroRix.Properties.Resources.wait2;
            this.pictureAni3.Location = new System.Drawing.Point(12, 64);
            this.pictureAni3.Name = "pictureAni3";
            this.pictureAni3.Size = new System.Drawing.Size(18, 18);
            this.pictureAni3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureAni3.TabIndex = 12;
            this.pictureAni3.TabStop = false;
            this.pictureAni3.Visible = false;
            // 
            // pictureAni2
            //
            this.pictureAni2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureAni2.Image = global::VelroRix.Properties.Resources.wait2;
            this.pictureAni2.Location = new System.Drawing.Point(12, 38);
            this.pictureAni2.Name = "pictureAni2";
            this.pictureAni2.Size = new System.Drawing.Size(18, 18);
            this.pictureAni2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureAni2.TabIndex = 10;
            this.pictureAni2.TabStop = false;
            this.pictureAni2.Visible = false;
            // 
            // pictureAni1
            //
            this.pictureAni1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureAni1.Image = global::VelroRix.Properties.Resources.wait2;
            this.pictureAni1.Location = new System.Drawing.Point(12, 12);
            this.pictureAni1.Name = "pictureAni1";
            this.pictureAni1.Size = new System.Drawing.Size(18, 18);
            this.pictureAni1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureAni1.TabIndex = 3;
            this.pictureAni1.TabStop = false;
            // 
            // pictureBox2
            //
            this.pictureBox2.Image = global::VelroRix.Properties.Resources.Obrotia_Logo_Big;
            this.pictureBox2.Location = new System.Drawing.Point(475, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(249, 94);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::VelroRix.Properties.Resources.update_bg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 350);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // GuiBasedUpdateCheck
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(723, 350);
            this.Controls.Add(this.groupBoxResult);
            this.Controls.Add(this.labelReady);
            this.Controls.Add(this.pictureAni4);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.pictureAni3);
            this.Controls.Add(this.labelDownload);
            this.Controls.Add(this.pictureAni2);
            this.Controls.Add(this.labelConnect);
            this.Controls.Add(this.pictureAni1);
            this.Controls.Add(this.groupBoxDownload);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GuiBasedUpdateCheck";
            this.Text = "Update...";
            this.Shown += new System.EventHandler(this.GuiBasedUpdateCheck_Shown);
            this.groupBoxDownload.ResumeLayout(false);
            this.groupBoxDownload.PerformLayout();
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAni1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureAni1;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.GroupBox groupBoxDownload;
        private System.Windows.Forms.PictureBox pictureOK;
        private System.Windows.Forms.PictureBox pictureCancel;
        private System.Windows.Forms.Label labelConnect;
        private System.Windows.Forms.Label labelDownload;
        private System.Windows.Forms.PictureBox pictureAni2;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.PictureBox pictureAni3;
        private System.Windows.Forms.Label labelReady;
        private System.Windows.Forms.PictureBox pictureAni4;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.Timer timer1;
    }
}
