using System.IO;
using AbFlexTrans;

namespace DriveCheck
{
    /// <summary>
    /// Loads the program's language from the shipped language files; English is the program's own
    /// text, so it needs no file.
    /// </summary>
    static class LanguageHandler
    {
        /// <summary>The language file whose culture is the given code (e.g. "de"); null, and English, when none is shipped.</summary>
        public static LanguageInfo LoadInitial(string culture)
        {
            if (Directory.Exists(AbFlexTrans.AbFlexTrans.LanguageFolder))
            {
                foreach (string file in Directory.GetFiles(AbFlexTrans.AbFlexTrans.LanguageFolder, "*.xml"))
                {
                    LanguageInfo language = new LanguageInfo(file);
                    if (language.LanguageCultureName == culture)
                    {
                        return language;
                    }
                }
            }
            return null;
        }

        public static void RevertToEnglish()
        {
        }
    }
}
