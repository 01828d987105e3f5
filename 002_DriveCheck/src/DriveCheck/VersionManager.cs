/*
 * Holds fixed program constants and works out how long the program has been installed.
 * ProgramIsInstalledFor reads the stored install date and, if none is recorded, takes the
 * executable's creation time and saves it before comparing the age with the requested span.
 */
using System;
using AbCommons;
using System.IO;

namespace DriveCheck
{
    class VersionManager
    {
        /// <summary>
        /// Used by WaitForm as its progress maximum, rounded up to whole seconds, which gives 1.
        /// </summary>
        private static TimeSpan defaultWaitFormMinLength = TimeSpan.FromSeconds(0.8);


        private static float majorVersion = 1.3f;
        private static string programName = "DriveCheck";
        
        private static string published = "06/24/2008";
        private static int ignoreErrorsForXDays = 30;

        public static TimeSpan DefaultWaitFormMinLength
        {
            get { return defaultWaitFormMinLength; }
        }

        public static float MajorVersion
        {
            get { return majorVersion; }
        }

        public static string ProgramName
        {
            get { return programName; }
        }

        public static string Published
        {
            get { return published; }
        }

        public static int IgnoreErrorsForXDays
        {
            get { return ignoreErrorsForXDays; }
        }

        public static bool ProgramIsInstalledFor(TimeSpan specifiedTime, AbSettingsKeeper.SettingsKeeper settingsKeeper)
        {
            DateTime pInstalledOn = ProgramIsInstalledOn(settingsKeeper);
            
            // A default DateTime is treated as no recorded install date.
            if (pInstalledOn == new DateTime())
            {
                if(File.Exists(System.Windows.Forms.Application.ExecutablePath))
                {
                    pInstalledOn = File.GetCreationTime(System.Windows.Forms.Application.ExecutablePath);
                    settingsKeeper.SetValue("ProgramInstalledOn", pInstalledOn);
                    settingsKeeper.Save();
                }
            }

            // If the executable was missing, the date stays DateTime.MinValue, so the age is huge
            // and the method returns false. An install 10 days old checked against 30 days returns
            // true.
            TimeSpan age = DateTime.Now.Subtract(pInstalledOn);

            if (age < specifiedTime)
                return true;

            return false;
        }

        public static DateTime ProgramIsInstalledOn(AbSettingsKeeper.SettingsKeeper settingsKeeper)
        {
            return settingsKeeper.GetDateTime("ProgramInstalledOn");
        }

        public static bool IsGerman(AbFlexTrans.LanguageInfo language)
        {
            // Exact, case-sensitive match on the dialect code.
            return language.CurrentLanguage.Dialect == "DE";
        }
    }
}
