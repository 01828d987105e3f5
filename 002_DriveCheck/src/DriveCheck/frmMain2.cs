/*
 * Declares part of the main form: a class-wide logger and the previous form state, which starts as
 * OptimizeDisplayed.
 */
using DriveCheck.Helper;
using DriveCheck.Properties;
using DevExpress.XtraBars;
using log4net;
using System.Security.Permissions;
using ModernUITest;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Reflection;
using AbCommons;
using DriveCheck.Check;
using DriveCheck.GUI;
using AbSettingsKeeper;
using AbFlexTrans;
using AbLiteRegistration;
using Microsoft.Win32;

namespace DriveCheck{
	partial class frmMain2 : ModernForm {
		#region Neue Variablen innerhalb eines bestehenden scopes:

		/// <summary>
		/// The logger is named after frmMain2 through reflection on the declaring type.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		private FormState prevState = FormState.OptimizeDisplayed;

		#endregion

	}
}
