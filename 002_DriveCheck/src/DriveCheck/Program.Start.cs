using AbSettingsKeeper;
using AbSettingsKeeper.Managers;

namespace DriveCheck
{
    /// <summary>
    /// The rest of the other version's Program: the settings store opened before Main, and the values
    /// the status boxes read (the partner buy links stay null unless set, so the boxes use their
    /// fallback addresses; driveCheckForm is the main window once one is set).
    /// </summary>
    static partial class Program
    {
        public static string antiVirusBuyLink;
        public static string purgatioBuyLink;
        public static frmMain2 driveCheckForm;

        private static void PrepareStart()
        {
            settingsKeeper = new SettingsKeeper(ManagerType.Registry, VersionManager.ProgramName);
        }
    }
}
