using System;
using System.Globalization;
using System.IO;

namespace AbFlexTrans
{
    /// <summary>Finds the language files shipped in the program's Languages folder.</summary>
    public class AbFlexTrans
    {
        public static string LanguageFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"); }
        }

        /// <summary>The shipped language that best fits the UI culture (culture and subculture, then culture), English otherwise.</summary>
        public LanguageInfo GetBestLanguageAutoGuess()
        {
            CultureInfo ui = CultureInfo.CurrentUICulture;
            LanguageInfo english = null;
            LanguageInfo sameCulture = null;
            foreach (string file in Directory.GetFiles(LanguageFolder, "*.xml"))
            {
                LanguageInfo li = new LanguageInfo(file);
                if (ui.Name == li.LanguageCultureName + "-" + li.LanguageSubcultureName)
                {
                    return li;
                }
                if (sameCulture == null && ui.TwoLetterISOLanguageName == li.LanguageCultureName)
                {
                    sameCulture = li;
                }
                if (english == null && li.LanguageCultureName == "en")
                {
                    english = li;
                }
            }
            return sameCulture ?? english;
        }
    }
}
