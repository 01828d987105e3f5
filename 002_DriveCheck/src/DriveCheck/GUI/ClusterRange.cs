using DevExpress.XtraCharts;

namespace DriveCheck.GUI
{
    /// <summary>
    /// stores the range of clusters with type of cluster in that range
    /// </summary>
    class ClusterRange
    {
        public ClusterType clType; // the type of cluster in the range
        public SeriesPoint range; // the range

        /// <summary>
        /// stores the range of clusters with type of cluster in that range
        /// </summary>
        /// <param name="clType"></param>
        /// <param name="range"></param>
        public ClusterRange(ClusterType clType, SeriesPoint range)
        {
            this.clType = clType;
            this.range = range;
        }
    }
}
