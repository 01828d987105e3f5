using System;

namespace AbSettingsKeeper
{
    /// <summary>
    /// One stored setting: a key within an optional category, its text value and an optional date.
    /// </summary>
    public class SettingEntry
    {
        public string Key { get; set; }
        public string Category { get; set; }
        public string Value { get; set; }
        public DateTime? DateValue { get; set; }
    }
}
