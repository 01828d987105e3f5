using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DriveCheck
{
    /// <summary>
    /// The other version's start-up splash: program name, version and signature, shown on the calling
    /// thread for the given time. (Offer pictures are not in the tree; "None" is the only offer used.)
    /// </summary>
    class frmSplashScreen : Form
    {
        public static void ShowSplashScreen(string signature, MethodBase caller, string programName, Icon icon, int milliseconds, string version, string offer)
        {
            using (frmSplashScreen splash = new frmSplashScreen())
            {
                splash.Text = programName;
                splash.Icon = icon;
                splash.FormBorderStyle = FormBorderStyle.None;
                splash.StartPosition = FormStartPosition.CenterScreen;
                splash.Size = new Size(400, 200);
                splash.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = programName + " " + version + "\n" + signature });
                splash.Show();
                splash.Refresh();
                Thread.Sleep(milliseconds);
            }
        }
    }
}
