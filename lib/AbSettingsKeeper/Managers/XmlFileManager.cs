/*
 * Serializes the whole entry list to and from one XML file. A missing file reads as an empty list.
 * File.Create truncates the old file before each Save.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Keeps the entries of a store in an XML file named after it.
    /// </summary>
    internal class XmlFileManager : SettingsManager
    {
        /// <summary>
        /// Built once and shared by all instances, because constructing an XmlSerializer is costly.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<SettingEntry>));

        public XmlFileManager(string name) : base(name)
        {
        }

        public override List<SettingEntry> Load()
        {
            string file = StoreFile(".xml");
            if (!File.Exists(file))
                return new List<SettingEntry>();
            using (FileStream stream = File.OpenRead(file))
                return (List<SettingEntry>)serializer.Deserialize(stream);
        }

        public override void Save(List<SettingEntry> entries)
        {
            using (FileStream stream = File.Create(StoreFile(".xml")))
                serializer.Serialize(stream, entries);
        }
    }
}
