using System;

namespace DriveCheck.Tips
{
    public enum TipEnum
    {
        red,
        yellow,
        green,
        TipOk = green,
        TipAttention = yellow,
        TipActionNeeded = red
    }

    /// <summary>
    /// The class is used to manage a single Volume entity including the
    /// mapping between and the storage subsystem.
    /// </summary>
    /// The attributes are used to identify the volume entity on a variety
    /// of operating systems.
    [Serializable()]
    public class VolumeInfoForIdentification
    {
        /// <summary>
        /// The drive letter is not part of the identity. Volumes are matched by filesystem and
        /// totalSize only.
        /// </summary>
        public string driveLetter;    // Drive letter C:
        public long totalSize;        // Total Size in Bytes
        public string filesystem;     // Filesystem on the drive, e.g. NTFS

        public string DriveLetter { get { return driveLetter; } }
        public long DicreteVolumeSize { get { return totalSize; } }
        public string Filesystem { get { return filesystem; } }

        public VolumeInfoForIdentification(string driveLetter, long totalSize, string filesystem)
        {
            this.driveLetter = driveLetter;
            this.totalSize = totalSize;
            this.filesystem = filesystem;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public VolumeInfoForIdentification()
        {
            // empty constructor for xml serialization
        }
    }
}
