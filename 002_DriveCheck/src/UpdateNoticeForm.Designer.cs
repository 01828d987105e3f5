partial class UpdateNoticeForm {
	/// <summary>
	/// Erforderliche Designervariable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Verwendete Ressourcen bereinigen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
	protected override void Dispose(bool disposing) {
		// With disposing false the call comes from the finalizer, so the designer components are
		// left alone and only the base class cleans up.
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Vom Windows Form-Designer generierter Code

	/// <summary>
	/// FillForm in the constructor replaces the label and command link texts set here with language
	/// entries.
	/// </summary>
	private DevExpress.XtraEditors.LabelControl _comments;
	private DevExpress.XtraEditors.LabelControl _subject;
	private System.Windows.Forms.Panel _mainPanel;
	private System.Windows.Forms.PictureBox _abLogo;
	private System.Windows.Forms.ListBox FilesListBox;
	private Vista_Api.CommandLink _btnCancel;
	private Vista_Api.CommandLink _btnUpdateLatestFiles;
	private Vista_Api.CommandLink _btnAskLater;
	private Vista_Api.CommandLink _btnExpand;
	private DevExpress.XtraEditors.GroupControl _groupControlDriverBlockList;

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateNoticeForm));
		this._comments = new DevExpress.XtraEditors.LabelControl();
		this._subject = new DevExpress.XtraEditors.LabelControl();
		this._mainPanel = new System.Windows.Forms.Panel();
		this.FilesListBox = new System.Windows.Forms.ListBox();
		this._abLogo = new System.Windows.Forms.PictureBox();
		this._btnExpand = new Vista_Api.CommandLink();
		this._btnUpdateLatestFiles = new Vista_Api.CommandLink();
		this._btnAskLater = new Vista_Api.CommandLink();
		this._btnCancel = new Vista_Api.CommandLink();
		this._groupControlDriverBlockList = new DevExpress.XtraEditors.GroupControl();
		this._mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this._abLogo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._groupControlDriverBlockList)).BeginInit();
		this._groupControlDriverBlockList.SuspendLayout();
		this.SuspendLayout();
		// 
		// _comments
		// 
		this._comments.Appearance.BackColor = System.Drawing.Color.White;
		this._comments.Appearance.Font = new System.Drawing.Font(StringTable.GetString(-14520034), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._comments.Appearance.Options.UseBackColor = true;
		this._comments.Appearance.Options.UseFont = true;
		this._comments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this._comments.Location = new System.Drawing.Point(300, 46);
		this._comments.Name = StringTable.GetString(-14519825);
		this._comments.Size = new System.Drawing.Size(420, 15);
		this._comments.TabIndex = 7;
		this._comments.Text = StringTable.GetString(-14519870);
		// 
		// _subject
		// 
		this._subject.Appearance.BackColor = System.Drawing.Color.White;
		this._subject.Appearance.Font = new System.Drawing.Font(StringTable.GetString(-14520034), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._subject.Appearance.Options.UseBackColor = true;
		this._subject.Appearance.Options.UseFont = true;
		this._subject.Location = new System.Drawing.Point(300, 19);
		this._subject.Name = StringTable.GetString(-14519876);
		this._subject.Size = new System.Drawing.Size(94, 21);
		this._subject.TabIndex = 1;
		this._subject.Text = StringTable.GetString(-14519922);
		// 
		// _mainPanel
		// 
		this._mainPanel.BackColor = System.Drawing.Color.White;
		this._mainPanel.Controls.Add(this._groupControlDriverBlockList);
		this._mainPanel.Controls.Add(this._btnExpand);
		this._mainPanel.Controls.Add(this._btnUpdateLatestFiles);
		this._mainPanel.Controls.Add(this._btnAskLater);
		this._mainPanel.Controls.Add(this._btnCancel);
		this._mainPanel.Controls.Add(this._abLogo);
		this._mainPanel.Controls.Add(this._comments);
		this._mainPanel.Controls.Add(this._subject);
		this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this._mainPanel.Location = new System.Drawing.Point(0, 0);
		this._mainPanel.Name = StringTable.GetString(-14520221);
		this._mainPanel.Size = new System.Drawing.Size(786, 590);
		this._mainPanel.TabIndex = 9;
		// 
		// FilesListBox
		// 
		this.FilesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.FilesListBox.Font = new System.Drawing.Font(StringTable.GetString(-14520210), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FilesListBox.FormattingEnabled = true;
		this.FilesListBox.ItemHeight = 16;
		this.FilesListBox.Location = new System.Drawing.Point(2, 20);
		this.FilesListBox.Name = StringTable.GetString(-14520199);
		this.FilesListBox.Size = new System.Drawing.Size(776, 132);
		this.FilesListBox.TabIndex = 9;
		// 
		// _abLogo
		// 
		this._abLogo.BackColor = System.Drawing.Color.Transparent;
		this._abLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(-14520243))));
		this._abLogo.Location = new System.Drawing.Point(15, 38);
		this._abLogo.Name = StringTable.GetString(-14520283);
		this._abLogo.Size = new System.Drawing.Size(256, 340);
		this._abLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this._abLogo.TabIndex = 8;
		this._abLogo.TabStop = false;
		// 
		// _btnExpand
		// 
		this._btnExpand.BackColor = System.Drawing.Color.White;
		this._btnExpand.Description = "";
		this._btnExpand.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this._btnExpand.Location = new System.Drawing.Point(300, 341);
		this._btnExpand.Name = StringTable.GetString(-14520261);
		this._btnExpand.Padding = new System.Windows.Forms.Padding(0, 30, 0, 30);
		this._btnExpand.Size = new System.Drawing.Size(315, 46);
		this._btnExpand.TabIndex = 15;
		this._btnExpand.TabStop = false;
		this._btnExpand.Tag = "";
		this._btnExpand.Text = StringTable.GetString(-14520308);
		this._btnExpand.UseVisualStyleBackColor = true;
		this._btnExpand.Click += new System.EventHandler(this._expanded_Click);
		// 
		// _btnUpdateLatestFiles
		// 
		this._btnUpdateLatestFiles.BackColor = System.Drawing.Color.White;
		this._btnUpdateLatestFiles.Description = StringTable.GetString(-14520096);
		this._btnUpdateLatestFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this._btnUpdateLatestFiles.Location = new System.Drawing.Point(300, 252);
		this._btnUpdateLatestFiles.Name = StringTable.GetString(-14520133);
		this._btnUpdateLatestFiles.Padding = new System.Windows.Forms.Padding(0, 30, 0, 30);
		this._btnUpdateLatestFiles.Size = new System.Drawing.Size(315, 72);
		this._btnUpdateLatestFiles.TabIndex = 12;
		this._btnUpdateLatestFiles.TabStop = false;
		this._btnUpdateLatestFiles.Tag = "";
		this._btnUpdateLatestFiles.Text = StringTable.GetString(-14520175);
		this._btnUpdateLatestFiles.UseVisualStyleBackColor = true;
		this._btnUpdateLatestFiles.Click += new System.EventHandler(this.CommandLinkExe_Click);
		// 
		// _btnAskLater
		// 
		this._btnAskLater.BackColor = System.Drawing.Color.White;
		this._btnAskLater.Description = StringTable.GetString(-14518423);
		this._btnAskLater.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this._btnAskLater.Location = new System.Drawing.Point(300, 174);
		this._btnAskLater.Name = StringTable.GetString(-14518486);
		this._btnAskLater.Padding = new System.Windows.Forms.Padding(0, 30, 0, 30);
		this._btnAskLater.Size = new System.Drawing.Size(315, 72);
		this._btnAskLater.TabIndex = 11;
		this._btnAskLater.TabStop = false;
		this._btnAskLater.Tag = "";
		this._btnAskLater.Text = StringTable.GetString(-14518526);
		this._btnAskLater.UseVisualStyleBackColor = true;
		this._btnAskLater.Click += new System.EventHandler(this.AskLater_Click);
		// 
		// _btnCancel
		// 
		this._btnCancel.BackColor = System.Drawing.Color.White;
		this._btnCancel.Description = StringTable.GetString(-14518502);
		this._btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this._btnCancel.Location = new System.Drawing.Point(300, 96);
		this._btnCancel.Name = StringTable.GetString(-14518353);
		this._btnCancel.Padding = new System.Windows.Forms.Padding(0, 30, 0, 30);
		this._btnCancel.Size = new System.Drawing.Size(315, 72);
		this._btnCancel.TabIndex = 10;
		this._btnCancel.TabStop = false;
		this._btnCancel.Tag = "";
		this._btnCancel.Text = StringTable.GetString(-14518394);
		this._btnCancel.UseVisualStyleBackColor = true;
		this._btnCancel.Click += new System.EventHandler(this.CommandLink_Click);
		// 
		// _groupControlDriverBlockList
		// 
		this._groupControlDriverBlockList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this._groupControlDriverBlockList.Controls.Add(this.FilesListBox);
		this._groupControlDriverBlockList.Location = new System.Drawing.Point(3, 430);
		this._groupControlDriverBlockList.Name = StringTable.GetString(-14518679);
		this._groupControlDriverBlockList.Size = new System.Drawing.Size(780, 154);
		this._groupControlDriverBlockList.TabIndex = 16;
		// 
		// UpdateNoticeForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(786, 590);
		this.Controls.Add(this._mainPanel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.GetString(-14518659);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.GetString(-14518659);
		this._mainPanel.ResumeLayout(false);
		this._mainPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this._abLogo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._groupControlDriverBlockList)).EndInit();
		this._groupControlDriverBlockList.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion


}
