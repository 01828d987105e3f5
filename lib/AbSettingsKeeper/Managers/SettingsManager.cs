/*
 * Base of the store back ends. Each keeps only the store name and rewrites its whole entry list on
 * Save. They share the file location and the date text format, so a date saved by any back end
 * parses back to the same value and kind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Reads and writes all entries of one named store.
    /// </summary>
    internal abstract class SettingsManager
    {
        protected readonly string name;

        protected SettingsManager(string name)
        {
            this.name = name;
        }

        public abstract List<SettingEntry> Load();

        public abstract void Save(List<SettingEntry> entries);

        /// <summary>The store's file in the user's application-data folder.</summary>
        protected string StoreFile(string extension)
        {
            // Files go straight into the application-data root, not a subfolder. CreateDirectory
            // does nothing when the folder already exists.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name + extension);
        }

        protected static string FormatDate(DateTime? date)
        {
            // The round-trip format keeps full precision and the DateTimeKind, which RoundtripKind
            // restores in ParseDate. No date gives null.
            return date.HasValue ? date.Value.ToString("o", CultureInfo.InvariantCulture) : null;
        }

        protected static DateTime? ParseDate(string text)
        {
            // Null or empty gives null, so stores that write "" for a missing date read back no
            // date.
            if (string.IsNullOrEmpty(text))
                return null;
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }
}
