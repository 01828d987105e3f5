/*
 * Shows a fixed-size dialog for one drive: a localized title and window text, one of two localized
 * messages chosen by corrected, the logo from Images.GetLogo and an OK button that returns
 * DialogResult.OK. The install-service checkbox built by the designer is always hidden and
 * unchecked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using AbFlexTrans;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class MessageDialog : XtraForm
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private IContainer components;

	private PanelControl panel1;

	private SimpleButton btnOk;

	private PictureBox pictureLogo;

	private LabelControl labelTitle;

	private LabelControl labelMessage;

	private System.Windows.Forms.Panel panelHeader;

	private CheckEdit checkInstallService;

	public MessageDialog(LanguageInfo li, String driveName, bool corrected)
	{
		// Must run first, since it creates the controls that the following lines fill.
		InitializeComponent();
		labelTitle.Text = li.GetEntry("2d251d6e-29af-4176-827f-952d46f804c1", driveName);
		Text = li.GetEntry("2bd59bf6-0f6c-4c3e-ab3e-98cb0e371b6e");
		if (corrected)
		{
			labelMessage.Text = li.GetEntry("4e43526d-9ee4-4e01-9a7f-6916172623fd");
		}
		else
		{
			labelMessage.Text = li.GetEntry("ede367bb-74bc-4867-bc66-4ec5c1d78825");
		}
		// Overrides the designer's EditValue of true.
		checkInstallService.Visible = false;
		// disable the CheckBox for svc installation
		checkInstallService.Checked = false;
	}


	/// <summary>
	/// Required Designer support method - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		panel1 = new PanelControl();
		pictureLogo = new System.Windows.Forms.PictureBox();
		labelMessage = new LabelControl();
		labelTitle = new LabelControl();
		panelHeader = new System.Windows.Forms.Panel();
		btnOk = new SimpleButton();
		checkInstallService = new CheckEdit();
		((System.ComponentModel.ISupportInitialize) (panel1)).BeginInit();
		panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (pictureLogo)).BeginInit();
		panelHeader.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (checkInstallService.Properties)).BeginInit();
		SuspendLayout();
		// 
		// panel1
		// 
		panel1.Controls.Add(pictureLogo);
		panel1.Location = new System.Drawing.Point(0, 0);
		panel1.Name = "panel1";
		panel1.Size = new System.Drawing.Size(123, 120);
		panel1.TabIndex = 0;
		// 
		// picture1
		// 
		pictureLogo.BackColor = System.Drawing.Color.Transparent;
		pictureLogo.Image = Images.GetLogo();
		pictureLogo.Location = new System.Drawing.Point(48, 29);
		pictureLogo.Name = "picture1";
		pictureLogo.Size = new System.Drawing.Size(52, 65);
		pictureLogo.TabIndex = 0;
		pictureLogo.TabStop = false;
		// 
		// pI
		// 
		labelMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		labelMessage.Appearance.Options.UseFont = true;
		labelMessage.AutoSizeMode = LabelAutoSizeMode.Vertical;
		labelMessage.Location = new System.Drawing.Point(24, 54);
		labelMessage.Name = "pI";
		labelMessage.Size = new System.Drawing.Size(420, 28);
		labelMessage.TabIndex = 7;
		labelMessage.Text = "";
		// 
		// text
		// 
		labelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		labelTitle.Appearance.Options.UseFont = true;
		labelTitle.Location = new System.Drawing.Point(19, 29);
		labelTitle.Name = "text";
		labelTitle.Size = new System.Drawing.Size(100, 19);
		labelTitle.TabIndex = 1;
		labelTitle.Text = "centProgName";
		// 
		// panel2
		// 
		panelHeader.BackColor = System.Drawing.Color.White;
		panelHeader.Controls.Add(labelMessage);
		panelHeader.Controls.Add(labelTitle);
		panelHeader.Location = new System.Drawing.Point(121, 0);
		panelHeader.Name = "panel2";
		panelHeader.Size = new System.Drawing.Size(457, 120);
		panelHeader.TabIndex = 8;
		// 
		// btnOk
		// 
		btnOk.DialogResult = DialogResult.OK;
		btnOk.Location = new System.Drawing.Point(490, 126);
		btnOk.Name = "btnOk";
		btnOk.Size = new System.Drawing.Size(75, 23);
		btnOk.TabIndex = 1;
		btnOk.Text = "&OK";
		// 
		// svcC
		// 
		checkInstallService.EditValue = true;
		checkInstallService.Location = new System.Drawing.Point(12, 131);
		checkInstallService.Name = "svcC";
		checkInstallService.Properties.Caption = "Install Service";
		checkInstallService.Size = new System.Drawing.Size(146, 18);
		checkInstallService.TabIndex = 9;
		// 
		// installDlg
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(577, 155);
		Controls.Add(checkInstallService);
		Controls.Add(btnOk);
		Controls.Add(panel1);
		Controls.Add(panelHeader);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "installDlg";
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "installDlg";
		((System.ComponentModel.ISupportInitialize) (panel1)).EndInit();
		panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) (pictureLogo)).EndInit();
		panelHeader.ResumeLayout(false);
		panelHeader.PerformLayout();
		((System.ComponentModel.ISupportInitialize) (checkInstallService.Properties)).EndInit();
		ResumeLayout(false);
	}


	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Only the disposing path releases components; base.Dispose runs on both paths.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
