// Example: shows the update check for an application name and version, built the way
// DriveCheck's MainForm.CheckForUpdates builds it. Usage: VelroRixExample.exe APPNAME VERSION
using System;
using System.Globalization;
using AbCommons.Enums;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using VelroRix;
using VelroRix.GUI;

namespace VelroRixExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            AbFlexTrans.LanguageInfo trans = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();
            SettingsKeeper settings = new SettingsKeeper(ManagerType.XmlFile, "VelroRixExample");
            var updateCheck = new ManualUpdateCheck(args[0], float.Parse(args[1], CultureInfo.InvariantCulture), LicenseTypeEnum.Lite, trans, settings);
            var updateForm = new GuiBasedUpdateCheck(updateCheck, trans);
            updateForm.ShowDialog();
        }
    }
}
