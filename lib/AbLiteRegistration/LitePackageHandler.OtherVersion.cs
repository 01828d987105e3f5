using System.IO;
using System.Linq;

namespace AbLiteRegistration
{
    /// <summary>The languages the lite package allows: those whose language file is shipped.</summary>
    public static class LitePackageHandler
    {
        public static string[] AllowedLanguages { get; private set; }

        public static void Init()
        {
            string folder = AbFlexTrans.AbFlexTrans.LanguageFolder;
            AllowedLanguages = Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.xml").Select(f => new AbFlexTrans.LanguageInfo(f).LanguageCultureName).ToArray()
                : new string[0];
        }
    }
}
