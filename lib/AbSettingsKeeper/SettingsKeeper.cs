/*
 * The constructor picks one manager by type. Every get loads the full entry list, and every set or
 * remove loads it, changes it and saves all of it back. Entries match on key plus category, with
 * null and empty category counted equal. Typed getters parse the stored string and fall back to
 * the default when it is missing or unparsable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AbSettingsKeeper.Managers;

namespace AbSettingsKeeper
{
    /// <summary>
    /// Keeps the settings of one store (the name given) in the place the manager type names. Every call
    /// reads the store anew, so a new instance with the same type and name sees what another wrote.
    /// </summary>
    public partial class SettingsKeeper
    {
        private readonly SettingsManager manager;

        public SettingsKeeper(ManagerType type, string name)
        {
            switch (type)
            {
                case ManagerType.Registry:
                    manager = new RegistryManager(name);
                    break;
                case ManagerType.IniFile:
                    manager = new IniFileManager(name);
                    break;
                case ManagerType.MsAccessDb:
                    manager = new MsAccessDbManager(name);
                    break;
                // Any value not named above, including values outside the enum, uses the XML file.
                default:
                    manager = new XmlFileManager(name);
                    break;
            }
        }

        public SettingEntry GetEntry(string key)
        {
            // A null category matches only entries whose category is null or empty, not entries in
            // any category.
            return GetEntry(key, null);
        }

        public SettingEntry GetEntry(string key, string category)
        {
            // Returns the first match or null. SetEntry removes earlier matches before adding, so
            // at most one entry per key and category exists.
            return manager.Load().Find(e => e.Key == key && SameCategory(e.Category, category));
        }

        public List<SettingEntry> GetAllEntries(string category)
        {
            return manager.Load().FindAll(e => SameCategory(e.Category, category));
        }

        public string GetValue(string key, string defaultValue)
        {
            SettingEntry entry = GetEntry(key);
            // Looks only among entries without a category, and an entry with a null value also
            // yields the default.
            return entry != null && entry.Value != null ? entry.Value : defaultValue;
        }

        public int GetValue(string key, int defaultValue)
        {
            int value;
            // "42" gives 42, while "4.2", "" or a missing entry gives the default. TryParse of
            // null returns false.
            return int.TryParse(GetValue(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public bool GetValue(string key, bool defaultValue)
        {
            bool value;
            // bool.TryParse ignores case, so the "True" and "False" written by SetEntry(bool) read
            // back.
            return bool.TryParse(GetValue(key, null), out value) ? value : defaultValue;
        }

        public void SetEntry(string key, string value)
        {
            SetEntry(new SettingEntry { Key = key, Value = value });
        }

        public void SetEntry(string key, int value)
        {
            SetEntry(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetEntry(string key, bool value)
        {
            // bool.ToString writes "True" or "False".
            SetEntry(key, value.ToString());
        }

        public void SetEntry(string key, DateTime value)
        {
            // The "o" text is the same under every culture. Both Value and DateValue carry the
            // time, so stores keep the date in their date field as well.
            SetEntry(new SettingEntry { Key = key, Value = value.ToString("o"), DateValue = value });
        }

        public void SetEntry(string key, string category, string value)
        {
            SetEntry(new SettingEntry { Key = key, Category = category, Value = value });
        }

        public void SetEntry(string key, string category, float value)
        {
            // Uses the current culture, so 1.5 is stored as "1,5" under a culture whose decimal
            // separator is a comma.
            SetEntry(key, category, value.ToString(CultureInfo.CurrentCulture));
        }

        public void SetEntry(SettingEntry entry)
        {
            List<SettingEntry> entries = manager.Load();
            // Removing before adding keeps one entry per key and category. The new entry goes to
            // the end, which sets its place within its INI section.
            entries.RemoveAll(e => e.Key == entry.Key && SameCategory(e.Category, entry.Category));
            entries.Add(entry);
            manager.Save(entries);
        }

        public void RemoveEntry(SettingEntry entry)
        {
            List<SettingEntry> entries = manager.Load();
            entries.RemoveAll(e => e.Key == entry.Key && SameCategory(e.Category, entry.Category));
            // The store is rewritten even when nothing matched.
            manager.Save(entries);
        }

        private static bool SameCategory(string a, string b)
        {
            // Maps null to "", so null and "" count as the same category.
            return (a ?? "") == (b ?? "");
        }
    }
}
