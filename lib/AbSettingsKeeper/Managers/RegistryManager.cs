/*
 * Maps each entry to one multi-string value under the store's key in HKEY_CURRENT_USER. Save
 * deletes the whole key tree and writes every entry again, so the key holds exactly the last saved
 * list.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Keeps the entries of a store under HKEY_CURRENT_USER\Software\&lt;name&gt;: a value per entry,
    /// named "category\key" (or just the key), holding the value and, where set, the date.
    /// </summary>
    internal class RegistryManager : SettingsManager
    {
        public RegistryManager(string name) : base(name)
        {
        }

        private string RootPath
        {
            get { return @"Software\" + name; }
        }

        public override List<SettingEntry> Load()
        {
            var entries = new List<SettingEntry>();
            using (RegistryKey root = Registry.CurrentUser.OpenSubKey(RootPath))
            {
                if (root == null)
                    return entries;
                foreach (string valueName in root.GetValueNames())
                {
                    // The cast expects every value under the key to be multi-string. A value of
                    // another kind, which Save never writes, makes it throw.
                    string[] data = (string[])root.GetValue(valueName);
                    // Splits at the first backslash, so "Main\Width" gives category "Main" and key
                    // "Width". Without a backslash, split is -1: the category is null and
                    // Substring(0) keeps the whole name as the key.
                    int split = valueName.IndexOf('\\');
                    entries.Add(new SettingEntry
                    {
                        Category = split < 0 ? null : valueName.Substring(0, split),
                        Key = valueName.Substring(split + 1),
                        Value = data[0],
                        DateValue = data.Length > 1 ? ParseDate(data[1]) : null
                    });
                }
            }
            return entries;
        }

        public override void Save(List<SettingEntry> entries)
        {
            // With false, a missing key raises no error, so the first Save on a new store works.
            Registry.CurrentUser.DeleteSubKeyTree(RootPath, false);
            using (RegistryKey root = Registry.CurrentUser.CreateSubKey(RootPath))
            {
                foreach (SettingEntry entry in entries)
                {
                    string valueName = (string.IsNullOrEmpty(entry.Category) ? "" : entry.Category + @"\") + entry.Key;
                    // Null becomes "" because a multi-string value cannot hold null, so Load
                    // returns "" for such values. An empty category gives no prefix and loads back
                    // as null.
                    string[] data = entry.DateValue.HasValue ? new[] { entry.Value ?? "", FormatDate(entry.DateValue) } : new[] { entry.Value ?? "" };
                    root.SetValue(valueName, data, RegistryValueKind.MultiString);
                }
            }
        }
    }
}
