/*
 * Reads and writes a store as INI text. Load walks the lines and tracks the current section as the
 * category. Save groups entries by category and writes them back in the same layout. A date line
 * attaches to the entry read just before it, so Save always writes it directly after its entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Keeps the entries of a store in an INI file named after it: a section per category
    /// (entries without one come first), key=value lines, and key@date=... for a date.
    /// </summary>
    internal class IniFileManager : SettingsManager
    {
        private const string DateSuffix = "@date";

        public IniFileManager(string name) : base(name)
        {
        }

        public override List<SettingEntry> Load()
        {
            var entries = new List<SettingEntry>();
            string file = StoreFile(".ini");
            if (!File.Exists(file))
                return entries;
            string category = null;
            foreach (string line in File.ReadAllLines(file))
            {
                // A header sets the category for every following line until the next header. For
                // example "[Main]" gives "Main". Lines before any header keep a null category.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    category = line.Substring(1, line.Length - 2);
                    continue;
                }
                // Splits at the first '=', so a value may contain '=' but a key may not. For
                // example "a=b=c" gives key "a" and value "b=c". Blank lines and lines without '='
                // are skipped.
                int split = line.IndexOf('=');
                if (split < 0)
                    continue;
                string key = line.Substring(0, split);
                string value = line.Substring(split + 1);
                // Sets the date on the last entry added. A date line before any entry line leaves
                // the list empty, and Last() throws.
                if (key.EndsWith(DateSuffix))
                    entries.Last().DateValue = ParseDate(value);
                else
                    entries.Add(new SettingEntry { Key = key, Category = category, Value = value });
            }
            return entries;
        }

        public override void Save(List<SettingEntry> entries)
        {
            var lines = new List<string>();
            // The empty category sorts first and gets no header, so its entries come before every
            // section, which is where Load reads them as null. An entry saved with "" therefore
            // loads with null, and SameCategory counts the two as equal.
            foreach (var group in entries.GroupBy(e => e.Category ?? "").OrderBy(g => g.Key))
            {
                if (group.Key.Length > 0)
                    lines.Add("[" + group.Key + "]");
                foreach (SettingEntry entry in group)
                {
                    lines.Add(entry.Key + "=" + entry.Value);
                    if (entry.DateValue.HasValue)
                        lines.Add(entry.Key + DateSuffix + "=" + FormatDate(entry.DateValue));
                }
            }
            // Overwrites the whole file, so the list passed in becomes the entire store.
            File.WriteAllLines(StoreFile(".ini"), lines);
        }
    }
}
