/*
 * Models the update feed: the application it describes, the latest app and settings versions, the
 * setting changes and the download addresses. ManualUpdateCheck reads it from a stream, while
 * LoadFromFile and WriteToFile work with a file path.
 */
using System.Collections.Generic;
using AbCommons.Serialization;

namespace VelroRix.Model
{
    public class UpdateInfo
    {
        /// <summary>
        /// Because this default is not empty, a feed that omits the name still passes the Length
        /// &gt; 0 check in ManualUpdateCheck.
        /// </summary>
        private string applicationName = "unknown";
        private List<SettingChanges> settingChanges = new List<SettingChanges>();
        private List<WebAddress> webAddresses = new List<WebAddress>();
        /// <summary>
        /// The zero defaults keep a feed that omits its version numbers from reporting an update
        /// against any positive current version.
        /// </summary>
        private float latestSettingsVersion = 0.0f;
        private float latestApplicationVersion = 0.0f;

        public List<SettingChanges> SettingChanges
        {
            get { return settingChanges; }
            set { settingChanges = value; }
        }

        public List<WebAddress> WebAddresses
        {
            get { return webAddresses; }
            set { webAddresses = value; }
        }

        public string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public float LatestSettingsVersion
        {
            get { return latestSettingsVersion; }
            set { latestSettingsVersion = value; }
        }

        public float LatestApplicationVersion
        {
            get { return latestApplicationVersion; }
            set { latestApplicationVersion = value; }
        }

        public static UpdateInfo LoadFromFile(string filename)
        {
            return (UpdateInfo)SerializationHelper.Deserialize(typeof(UpdateInfo), filename);
        }

        public static bool WriteToFile(UpdateInfo ui, string filename)
        {
            return SerializationHelper.Serialize(ui, filename);
        }

    }
}
