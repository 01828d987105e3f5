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
        public static LanguageInfo Current { get; private set; }

        /// <summary>The language file whose culture is the given code (e.g. "de"); null, and English, when none is shipped.</summary>
        public static LanguageInfo LoadInitial(string culture)
        {
            Current = null;
            if (Directory.Exists(AbFlexTrans.AbFlexTrans.LanguageFolder))
            {
                foreach (string file in Directory.GetFiles(AbFlexTrans.AbFlexTrans.LanguageFolder, "*.xml"))
                {
                    LanguageInfo language = new LanguageInfo(file);
                    if (language.LanguageCultureName == culture)
                    {
                        Current = language;
                        break;
                    }
                }
            }
            return Current;
        }

        public static void RevertToEnglish()
        {
            Current = null;
        }
    }
}
