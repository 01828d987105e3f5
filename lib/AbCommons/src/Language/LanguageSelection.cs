/*
 * Holds one language choice. The two-argument constructor builds the display name from .NET
 * culture and region data. The empty constructor leaves all three strings empty.
 */
using System.Globalization;

namespace AbCommons.Language
{
    /// <summary>A language as culture ("en"), subculture ("US") and name ("English - United States [en-US]").</summary>
    public class LanguageSelection
    {
        public string Culture { get; set; } = "";
        public string Subculture { get; set; } = "";
        public string Language { get; set; } = "";

        public LanguageSelection()
        {
        }

        public LanguageSelection(string culture, string subculture)
        {
            Culture = culture;
            Subculture = subculture;
            string name = culture + "-" + subculture;
            // An unknown culture or region name makes CultureInfo or RegionInfo throw, so the
            // constructor fails and no instance is created.
            Language = new CultureInfo(culture).EnglishName + " - " + new RegionInfo(name).EnglishName + " [" + name + "]";
        }
    }
}
