// Plain replacement for the maker's bug reporter. The maker's report server can't be had, so a
// report is recorded in the program's log (log4net) instead of being sent.
using System;
using AbCommons.Enums;
using AbFlexTrans;
using AbSettingsKeeper;
using log4net;

namespace AbUpdateBugReporter
{
    public static class UpdateBugReporter
    {
        static readonly ILog log = LogManager.GetLogger(typeof(UpdateBugReporter));
        static string prefix;
        static float version;
        static LicenseTypeEnum licenseType;
        static LanguageInfo language;

        public static void InitBugReportManager(string pPrefix, float pVersion, LicenseTypeEnum pLicenseType, LanguageInfo pLanguage, SettingsKeeper pSettings)
        {
            prefix = pPrefix;
            version = pVersion;
            licenseType = pLicenseType;
            language = pLanguage;
        }

        public static void ReportBug(Exception e)
        {
            log.Error("Bug report (product " + prefix + ", version " + version + ", licence " + licenseType
                + ", language " + (language == null ? "" : language.LanguageName) + ")", e);
        }
    }
}
