using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace AbSettingsKeeper
{
    /// <summary>
    /// The calls of the program's other version (src/DriveCheck): dates by key, a copy of the store in
    /// a file, and the status boxes' values under fixed keys. Every set writes the store at once, so
    /// Save() and SaveSettings() have nothing left to write.
    /// </summary>
    public partial class SettingsKeeper
    {
        public void SetValue(string key, DateTime value)
        {
            SetEntry(key, value);
        }

        /// <summary>The stored date; DateTime.MinValue when the key is missing.</summary>
        public DateTime GetDateTime(string key)
        {
            SettingEntry entry = GetEntry(key);
            if (entry == null)
                return DateTime.MinValue;
            return entry.DateValue ?? DateTime.Parse(entry.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public void Save()
        {
        }

        /// <summary>Writes all entries of the store as XML to the file (relative paths from the current folder).</summary>
        public void Save(string fileName)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            using (FileStream stream = File.Create(fileName))
                new XmlSerializer(typeof(List<SettingEntry>)).Serialize(stream, manager.Load());
        }

        public void SaveSettings()
        {
        }

        public DateTime lastDefrag
        {
            get { return GetDateTime("lastDefrag"); }
        }

        public double daysSinceDefrag
        {
            get { return (DateTime.Now - lastDefrag).TotalDays; }
        }

        public float fragmentationRateBootCluster
        {
            get { return float.Parse(GetValue("fragmentationRateBootCluster", "0"), CultureInfo.InvariantCulture); }
        }

        public DateTime lastGarbageclean
        {
            get { return GetDateTime("lastGarbageclean"); }
        }

        public DateTime lastErrorCheck
        {
            get { return GetDateTime("lastErrorCheck"); }
        }

        public bool autodefragWished
        {
            get { return GetValue("autodefragWished", false); }
            set { SetEntry("autodefragWished", value); }
        }

        public bool useNotifyIcon
        {
            get { return GetValue("useNotifyIcon", false); }
        }

        public bool runAtStartup
        {
            get { return GetValue("runAtStartup", false); }
        }

        public string language
        {
            get { return GetValue("language", null); }
        }
    }
}
