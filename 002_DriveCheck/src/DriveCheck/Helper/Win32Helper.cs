using System.Runtime.InteropServices;

namespace DriveCheck.Helper
{
    /// <summary>
    /// The layouts the cluster map works with: a 64-bit value in two halves, a run of a file's
    /// clusters and a run of free clusters on the volume.
    /// </summary>
    public static class Win32Helper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct LARGE_INTEGER
        {
            public uint LowPart;
            public int HighPart;

            public LARGE_INTEGER(long value)
            {
                LowPart = (uint)(value & 0xFFFFFFFFL);
                HighPart = (int)(value >> 32);
            }
        }

        /// <summary>A run of clusters starting at LCN; continuousClusters counts those in one piece.</summary>
        public struct FileClusters
        {
            public uint LCN;
            public uint NumberOfClusters;
            public uint continuousClusters;
        }

        /// <summary>A run of free clusters on the volume.</summary>
        public struct VolumeFreeClusters
        {
            public LARGE_INTEGER StartingCluster;
            public LARGE_INTEGER NumberOfClusters;
        }
    }
}
