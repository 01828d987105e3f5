using System.Diagnostics;
using Microsoft.Win32;

namespace DriveCheck.Tips
{
    /// <summary>
    /// Finds and starts the partner program JetDrive through its uninstall key, as StartExternPrograms
    /// does for Purgatio.
    /// </summary>
    static class JetDriveShared
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\JetDrive";

        private static string InstallPath()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKey))
            {
                object path = key == null ? null : key.GetValue("Path");
                return path == null ? null : path.ToString();
            }
        }

        public static bool IsInstalled()
        {
            return InstallPath() != null;
        }

        /// <summary>Does nothing when JetDrive is not installed.</summary>
        public static void StartJetDrive()
        {
            string path = InstallPath();
            if (path != null)
            {
                Process.Start(new ProcessStartInfo(path + "\\JetDrive.exe"));
            }
        }
    }
}
