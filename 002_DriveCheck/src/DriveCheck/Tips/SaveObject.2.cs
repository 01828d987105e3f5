using System.Collections.Generic;

namespace DriveCheck.Tips
{
    /// <summary>
    /// SaveObject for MainBox mechanism to remember last Defrag actions
    /// Not saved in Settings.settings because of last_cluster_Files.
    /// </summary>
    public class SaveObject
    {
        /// <summary>
        /// Not initialised here, so it stays null until a caller fills it.
        /// </summary>
        public List<DriveSaveObject> driveSaveObjects;
    }
}
