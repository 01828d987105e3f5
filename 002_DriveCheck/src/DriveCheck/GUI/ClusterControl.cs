using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Drawing;
using log4net;
using System.Threading;
using System.Timers;
using DriveCheck.Tips;
using AbBugReporter;
using DriveCheck.Helper;

namespace DriveCheck.GUI
{
    /// <summary>
    /// Draws the cluster map as a bar chart with five series, one per cluster type.
    /// </summary>
    public class ClusterControl : System.Windows.Forms.UserControl
    {

        // For each cluster is a range, for example 500 points on screen + Rows, for each range 
        // we have a sum a counter and a SP. On range filled we draw the SP. On range change we
        // clear and renew. Not sure if that is memory efficient, but more than cycling each cluster.

        private const double clustersPerRangePercentage = 0.0018; // 1250 ranges
        /// <summary>
        /// 28 rows match the X axis range of 0 to 27 set in InitializeComponent.
        /// </summary>
        private const int Rows = 28;

        private System.ComponentModel.IContainer components;
        private ChartControl chartControl1;

        /// <summary>
        /// timer that make sure that chart remains dirty each 50ms
        /// </summary>
        private System.Windows.Forms.Timer timUpdate;

        /// <summary>
        /// values used for build the map 
        /// </summary>
        private long totalClusters;
        private List<Win32Helper.VolumeFreeClusters> volumeFreeClusters;

        /// <summary>
        /// series for the chart
        /// </summary>
        private Series freeSeries;
        private Series usedSeries;
        private Series fragmentedSeries;
        private Series unmovableSeries;
        private Series contiguosSeries;

        /// <summary>
        /// key of the range the progress is currently drawn on
        /// </summary>
        public int currentProgressClusterKey;

        /// <summary>
        /// all ranges of the map and the ranges waiting to be flushed to the chart
        /// </summary>
        private Hashtable mainMapRanges;
        private Hashtable cachedRanges;

        private readonly object syncLock = new object();

        public ClusterControl()
        {
            InitializeComponent();

            mainMapRanges = new Hashtable();
            cachedRanges = new Hashtable();

            freeSeries = new Series("Free", ViewType.Bar);
            usedSeries = new Series("Used", ViewType.Bar);
            fragmentedSeries = new Series("Fragmented", ViewType.Bar);
            unmovableSeries = new Series("Unmovable", ViewType.Bar);
            contiguosSeries = new Series("Contiguos", ViewType.Bar);
            chartControl1.Series.Add(freeSeries);
            chartControl1.Series.Add(usedSeries);
            chartControl1.Series.Add(fragmentedSeries);
            chartControl1.Series.Add(unmovableSeries);
            chartControl1.Series.Add(contiguosSeries);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Component Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chartControl1 = new ChartControl();
            this.timUpdate = new System.Windows.Forms.Timer(components);

            this.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)this.chartControl1).BeginInit();
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            Series series1 = new Series();

            // 
            // timUpdate
            // 
            this.timUpdate.Interval = 50;
            this.timUpdate.Tick += new System.EventHandler(this.timUpdate_Tick);
            // 
            // chartControlMain
            // 
            this.chartControl1.Size = new System.Drawing.Size(536, 56);

            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;

            StackedBarSeriesView stackedBarSeriesView1 = new StackedBarSeriesView();
            XYDiagram xyDioagram1 = new XYDiagram();
            // 
            // chartControl1
            // 
            chartControl1.AppearanceName = "Office2003";
            chartControl1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (254)))), ((int) (((byte) (254)))), ((int) (((byte) (254)))));
            chartControl1.BorderOptions.Visible = false;
            chartControl1.Legend.Visible = false;

            series1.Name = "Series 1";
            series1.View = stackedBarSeriesView1;
            chartControl1.Series.AddRange(new Series[] {series1});
            chartControl1.Location = new Point(
                this.Size.Width - chartControl1.Size.Width,
                this.Size.Height - chartControl1.Size.Height);
            series1.Label.Visible = false;
            xyDioagram1.AxisX.GridLines.Visible = true;
            xyDioagram1.AxisX.GridSpacingAuto = false;
            xyDioagram1.AxisX.GridSpacing = 1;
            xyDioagram1.AxisX.Range.MaxValueSerializable = "27";
            xyDioagram1.AxisX.Range.MinValueSerializable = "0";
            xyDioagram1.AxisX.Range.SideMarginsEnabled = false;
            xyDioagram1.AxisX.Visible = false;
            xyDioagram1.AxisY.Label.Visible = false;
            xyDioagram1.DefaultPane.BackColor = System.Drawing.Color.White;
            xyDioagram1.DefaultPane.BorderVisible = false;
            this.chartControl1.Diagram = xyDioagram1;
            this.chartControl1.Name = "chartControl1";

            this.Controls.Clear();
            // 
            // ClusterControl
            // 
            this.Controls.Add(this.chartControl1);
            this.Name = "ClusterControl";
            this.Load += new System.EventHandler(this.ClusterControl_Load);

            ((System.ComponentModel.ISupportInitialize)this.chartControl1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// How many clusters should be in one range?
        /// </summary>
        private long ClustersPerRangeAbsolute
        {
            // 0.0018 × totalClusters, truncated. For example, 1,000,000 clusters give 1,800 per
            // range. Below 556 clusters this is 0, and the divisions that use it throw
            // DivideByZeroException.
            get
            {
                return (int)(totalClusters * clustersPerRangePercentage);
            }
        }

        /// <summary>
        /// How many clusters are there per row?
        /// </summary>
        private long ClustersPerRow
        {
            get
            {
                // For example, 1,000,000 / 28 = 35,714 by integer division.
                return totalClusters / Rows;
            }
        }

        /// <summary>
        /// How many ranges are there per row?
        /// </summary>
        private int RangesPerRow
        {
            get
            {
                // For example, 35,714 / 1,800 = 19 ranges per row.
                return (int)(ClustersPerRow / ClustersPerRangeAbsolute);
            }
        }

        /// <summary>
        /// How many ranges are there per overall?
        /// </summary>
        private int TotalRanges
        {
            get
            {
                // For example, 19 × 28 = 532 ranges in total.
                return RangesPerRow * Rows;
            }
        }

        /// <summary>
        /// Changes a given keySet of a cluster to clType.
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="clType"></param>
        public void changeClusterSeriesPoint(List<int> keys, ClusterType clType)
        {
            // A key not yet in mainMapRanges gets a new range point: its row as argument, its key as value.
            ClusterRange cr;

            // Cycle through our keys
            for (int i = 0; i < keys.Count; i++)
            {
                // get our content object belonging to that key from mapRanges
                cr = (ClusterRange)mainMapRanges[keys[i]];
                if (cr == null)
                    cr = new ClusterRange(clType, new SeriesPoint(keys[i] / RangesPerRow, keys[i]));
                // erase values of that range

                // set our counter one up on corresponding ClusterType
                RemoveFromSeries(cr.range);

                // A clType outside the five cases leaves the point in no series.
                cr.clType = clType;
                switch (clType)
                {
                    case ClusterType.Free:
                        freeSeries.Points.Add(cr.range);
                        break;
                    case ClusterType.Used:
                        usedSeries.Points.Add(cr.range);
                        break;
                    case ClusterType.Fragmented:
                        fragmentedSeries.Points.Add(cr.range);
                        break;
                    case ClusterType.Unmovable:
                        unmovableSeries.Points.Add(cr.range);
                        break;
                    case ClusterType.Contiguous:
                        contiguosSeries.Points.Add(cr.range);
                        break;
                }

                mainMapRanges[keys[i]] = cr;
            }

            // Save our point to cache and write all SPs in cache to HDD
            writeCache();
        }

        /// <summary>
        /// Changes a given Cluster Object to clType.
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="clType"></param>
        public void changeCluster(Win32Helper.FileClusters cluster, ClusterType clType)
        {
            // Contiguous only logs a trace id, bucketed by power of ten of continuousClusters:
            // below 10, below 100, and so on up to 1,000,000 or more.
            if (clType == ClusterType.Contiguous)
            {
                // cluster-method, winDefrag does not support two fragments instead of one, so i think it's okay to give that a look at Contiguous
                if (cluster.continuousClusters < 10) Tracer.Log(OwnStrings.Id_PGST600);
                else if (cluster.continuousClusters < 100) Tracer.Log(OwnStrings.Id_PGST601);
                else if (cluster.continuousClusters < 1000) Tracer.Log(OwnStrings.Id_PGST6002);
                else if (cluster.continuousClusters < 10000) Tracer.Log(OwnStrings.Id_PGST603);
                else if (cluster.continuousClusters < 100000) Tracer.Log(OwnStrings.Id_PGST604);
                else if (cluster.continuousClusters < 1000000) Tracer.Log(OwnStrings.Id_PGST605);
                else Tracer.Log(OwnStrings.Id_PGST606);
            }

            // Get all SPs in cluster and turn them into keySet
            List<int> keys = new List<int>();
            // Keys run from floor(LCN / perRange) up to, but not including, floor((LCN + count) /
            // perRange). For example, LCN 3,600 with 1,800 clusters and 1,800 per range gives key
            // 2 only. A run that stays inside one range gives no key at all.
            for (int i = (int)(cluster.LCN / ClustersPerRangeAbsolute);
                        i < (int)((cluster.LCN + cluster.NumberOfClusters) / ClustersPerRangeAbsolute);
                        i++)
            {
                keys.Add(i);
            }

            // Do the magic...
            changeClusterSeriesPoint(keys, clType);

        }

        /// <summary>
        /// Writes cached ClusterRanges to HDD (chart).
        /// </summary>
        public void writeCache(){
            // A missing cache entry comes back null through "as" and is skipped.
            writeCacheRange(cachedRanges[ClusterType.Free] as List<SeriesPoint>, ClusterType.Free);    

            writeCacheRange(cachedRanges[ClusterType.Used] as List<SeriesPoint>, ClusterType.Used);

            writeCacheRange(cachedRanges[ClusterType.Unmovable] as List<SeriesPoint>, ClusterType.Unmovable);

            writeCacheRange(cachedRanges[ClusterType.Fragmented] as List<SeriesPoint>, ClusterType.Fragmented);

            writeCacheRange(cachedRanges[ClusterType.Contiguous] as List<SeriesPoint>, ClusterType.Contiguous);
        }

        private void writeCacheRange(List<DevExpress.XtraCharts.SeriesPoint> range, ClusterType clType) {
            if (range != null)
            {
                Series s;
                switch (clType)
                {
                    case ClusterType.Free:
                        s = freeSeries;
                        break;
                    case ClusterType.Used:
                        s = usedSeries;
                        break;
                    case ClusterType.Fragmented:
                        s = fragmentedSeries;
                        break;
                    case ClusterType.Unmovable:
                        s = unmovableSeries;
                        break;
                    case ClusterType.Contiguous:
                    default:
                        s = contiguosSeries;
                        break;
                }

                // 1. remove cache
                cachedRanges.Remove(clType);

                // 2. flush SP-Array to chart
                s.ValueScaleType = ScaleType.Numerical;
                // Qualitative arguments make each row a category rather than a number.
                s.ArgumentScaleType = ScaleType.Qualitative;
                s.Points.AddRange(range.ToArray());
            }
        }
 
        /// <summary>
        /// Removes SP from freeSeries, usedSeries etc, maybe a better way for that?
        /// </summary>
        /// <param name="removeSP"></param>
        private void RemoveFromSeries(SeriesPoint removeSP) {

            // Points are matched on their first value compared as a string. Matches are removed
            // from all five series.
            for (int i = 0; i < 5; i++)
            {
                Series s;

                // select next series
                switch (i)
                {
                    case 0:
                        s = freeSeries;
                        break;
                    case 1:
                        s = usedSeries;
                        break;
                    case 2:
                        s = fragmentedSeries;
                        break;
                    case 3:
                        s = unmovableSeries;
                        break;
                    case 4:
                        s = contiguosSeries;
                        break;
                    default:
                        throw new Exception("Unkown ClusterType");
                }

                // cycle theough all SPs and remove the one that is found
                for (int j = s.Points.Count - 1; j >= 0; j--)
                {
                    SeriesPoint toCompareSP = s.Points[j];

                    if (toCompareSP.Values.GetValue(0).ToString() == removeSP.Values.GetValue(0).ToString())
                    {
                        s.Points.RemoveAt(j);
                    }
                }

            }

        }


        /// <summary>
        /// Function that garbage-collects mainMapRanges for all Ranges that have 
        /// ClusterType.Empty
        /// </summary>
        private void cleanup(){
            List<Win32Helper.FileClusters> freeRanges = new List<Win32Helper.FileClusters>();
            Win32Helper.FileClusters fc;
            // Zähler zählt bis zu dieser Stelle bisher ignorserte Cluster
            int collected=0;
            // cycle trough each cluster
            foreach(int key in mainMapRanges.Keys){
                if (((ClusterRange)mainMapRanges[key]).clType == ClusterType.Free){
                    fc = new Win32Helper.FileClusters();
                    // The key maps back to its first LCN. For example, key 5 with 1,800 per range
                    // starts at LCN 9,000.
                    fc.LCN = (uint)(key * ClustersPerRangeAbsolute);
                    fc.NumberOfClusters = (uint)(ClustersPerRangeAbsolute);

                    freeRanges.Add(fc);
                    collected++;
                    
                    if (collected==10){
                          collected = 0;
                          foreach(Win32Helper.FileClusters f in freeRanges)
                            changeCluster(f, ClusterType.Free);
                    }

                   
                }
            }
        }
        /// <summary>
        /// How much percent goes in 1 cluster?
        /// </summary>
        /// <param name="progressAsPercent"></param>
        public void AddProgress(int progressAsPercent)
        {
            // Paints the whole range at currentProgressClusterKey as Fragmented. For example, key
            // 3 with 1,800 per range covers LCN 5,400 to 7,199.
            Win32Helper.FileClusters fc = new Win32Helper.FileClusters();

            fc.LCN = (uint)(currentProgressClusterKey * ClustersPerRangeAbsolute);
            fc.NumberOfClusters = (uint)(ClustersPerRangeAbsolute);

            changeCluster(fc, ClusterType.Fragmented);
        }

        public void buildMap(long totalClusters, List<Win32Helper.VolumeFreeClusters> volumeFreeClusters){
            // totalClusters must be set before any range maths, because ClustersPerRangeAbsolute
            // and ClustersPerRow read it.
            this.totalClusters = totalClusters;
            this.volumeFreeClusters = volumeFreeClusters;

            // Cycle trough each cluster
            for (int i = 0; i < volumeFreeClusters.Count; i++){
                Win32Helper.FileClusters fc = new Win32Helper.FileClusters();
                fc.LCN = volumeFreeClusters[i].StartingCluster.LowPart;
                fc.NumberOfClusters = volumeFreeClusters[i].NumberOfClusters.LowPart;
                changeCluster(fc, ClusterType.Free);
            }

            GC.Collect();
        }

        #region "Event-Handler"
        /// <summary>
        /// Standardmethod of Form class, refreshing only once every timerticker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timUpdate_Tick(object sender, System.EventArgs e){
            // Repaints every 50 ms, but only after startTimer has been called.
            Refresh();
        }
        private void ClusterControl_Load(object sender, System.EventArgs e)     {
        }


        #endregion
        #region "Methods"
        public void startTimer() {
            timUpdate.Start();
        }

        public void setSkin() {
        }
        #endregion
    
    }
}
