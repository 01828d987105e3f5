/*
 * Detects and launches three external tools. JetDrive work is handed to JetDriveShared. Wash and
 * Go is found through registry keys that depend on the Windows major version: 5 reads a Path under
 * a Prefetcher services key, and 6 reads a CLSID under a shell extension key unless an RSP value
 * under Dfrg is present. Any other major version counts as not installed and starts nothing.
 * Purgatio detection stores the install path as a side effect, and StartPurgatio reads the
 * registry again rather than using that stored path.
 */
using System;
using System.Diagnostics;
using DriveCheck.Helper;
using log4net;
using AbCommons;
using Microsoft.Win32;

namespace DriveCheck.Tips
{
    /// <summary>
    /// This class is used to start other programs
    /// </summary>
    static class StartExternPrograms
    {
        #region Variables
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set only when IsPurgatioInstalled succeeds. It is never cleared on a false result, so it
        /// keeps any earlier value.
        /// </summary>
        public static string PurgatioPath;
        #endregion

        #region Variables for starters / checking presence

        #region for JetDrive
        public static bool IsJetDriveInstalled() {
            return JetDriveShared.IsInstalled(); }
        
        public static void StartJetDrive() {
            JetDriveShared.StartJetDrive();
        }
        #endregion
        #region for Wash and Go

        /// <summary>
        /// Only major versions 5 and 6 are checked; for example, major 10 falls through to false.
        /// </summary>
        public static bool IsWashAndGoInstalled()
        {
            if (Environment.OSVersion.Version.Major == 5)
            {
                // get installation path from the registry
                RegistryKey Global = Registry.LocalMachine;
                using RegistryKey Definitions = Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Prefetcher\Services\WashAndGoDefrag");
                // Both the key and its Path value must exist; the content of Path is not checked.
                if ((Definitions != null) && (Definitions.GetValue("Path") != null))
                {
                    return true;
                }
                return false;
            }

            if (Environment.OSVersion.Version.Major == 6)
            {
                // Get WaG information from the registry if defragment on idle is enabled
                RegistryKey Global = Registry.LocalMachine;
                using RegistryKey Schedule = Global.OpenSubKey(@"SOFTWARE\Microsoft\Dfrg");
                // An RSP value under Dfrg makes this return false even when the Wash and Go shell
                // extension is registered, because it is checked first.
                if ((Schedule != null) && (Schedule.GetValue("RSP") != null))
                {
                    return false;
                }
                using RegistryKey Definitions = Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Extensions\WashAndGo");
                if ((Definitions != null) && (Definitions.GetValue("CLSID") != null))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Follows the same version split as IsWashAndGoInstalled. A missing key or value returns
        /// silently.
        /// </summary>
        public static void StartWashAndGo()
        {
            if (Environment.OSVersion.Version.Major == 5)
            {
                RegistryKey Global = Registry.LocalMachine;
                using RegistryKey Definitions = Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Prefetcher\Services\WashAndGoDefrag");
                if (Definitions == null) { return; }
                object tempDir = Definitions.GetValue("Path");
                if (tempDir == null) { return; }
                // The executable name is appended to the Path value; a Path of D:\Tools gives
                // D:\Tools\WASHANDGO.EXE.
                string WashAndGoLocation = tempDir.ToString() + "\\WASHANDGO.EXE";
                try
                {
                    ProcessStartInfo info = new ProcessStartInfo(WashAndGoLocation);
                    Process.Start(info);
                    // On success this returns at once. A failed start is swallowed, and since the
                    // major version is 5 the version-6 branch below is skipped, so nothing else
                    // happens.
                    return;
                }
                catch (Exception)
                {
                }
            }

            if (Environment.OSVersion.Version.Major == 6)
            {
                RegistryKey Global = Registry.LocalMachine;
                using RegistryKey Definitions = Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Extensions\WashAndGo");
                if (Definitions == null) { return; }
                object clsid = Definitions.GetValue("CLSID");
                if (clsid == null) { return; }
                // Opens the control panel item through RunDll32 with the CLSID as argument. There
                // is no try here, so a failing Process.Start reaches the caller.
                ProcessStartInfo info = new ProcessStartInfo("RunDll32.exe", "shell32.dll,Control_RunDLL " + clsid.ToString());
                Process.Start(info); // Vista
            }
        }

        #endregion

        #region for Purgatio

        /// <summary>
        /// Besides answering, this stores the install path in PurgatioPath. Any registry exception
        /// is logged and reported as not installed.
        /// </summary>
        public static bool IsPurgatioInstalled()
        {
            try
            {
            RegistryKey Global = Registry.LocalMachine;
                using RegistryKey Definitions = Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Purgatio");
                if ((Definitions != null) && (Definitions.GetValue("Path") != null))
                {
                    // The Path value is read a second time here to store it.
                    PurgatioPath = Definitions.GetValue("Path").ToString();
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                log.Error("Program is checking if Purgatio wipecleaner is installed", e);
                return false;
            }
        }

        /// <summary>
        /// Registry access here is outside the try, so registry exceptions reach the caller. A
        /// failing process start is only logged.
        /// </summary>
        public static void StartPurgatio() {
            RegistryKey Global = Registry.LocalMachine;
            using RegistryKey Definitions =
                Global.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Purgatio");
            if (Definitions == null) {
                return;
            }
            object tempDir = Definitions.GetValue("Path");
            if (tempDir == null) {
                return;
            }
            // The executable name is appended to the Path value, the same way as for Wash and Go.
            string PurgatioLocation = tempDir.ToString() + "\\Purgatio.exe";
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(PurgatioLocation, string.Empty);
                Process.Start(info);
            }
            catch (Exception e) { log.Error("Program is starting Purgatio wipecleaner", e); }
        }

        #endregion
        #endregion
    }
}
