/*
 * Draws a block map as a rotated range-bar chart. LoadSegments splits a total sector count into 28
 * columns of equal blocks and paints each block as used or unallocated from a list of runs. The
 * Mark methods queue status changes per block number in a locked table. FlushChanges, run by a
 * one-shot 200 ms timer that StartRefresh arms, then moves each queued point into the series for
 * its new status. BuildSlotsByPercent repaints the whole grid as a progress position rises.
 * TimedEntry and LabelInfo are small holders with getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#pragma warning disable 109
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Resources;
using DevExpress.XtraCharts;
using Action = System.Action;


public sealed class RangeBarChartPanel : System.Windows.Forms.UserControl
{
	// 最大数
	private long maxValue;
	/// <summary>
	/// Columns of the map.
	/// </summary>
	private const int PANE_COLUMNS = 28;

	// チャートデータ
	private List<DiskInterop.FreeRun> chartDatas = null;

	// 各セクションのチャート
	private Series recordSeries;
	/// <summary>
	/// FlushChanges maps USED to recordSeries, UNALLOCATED to emptySeries, BAD to badSeries,
	/// RESERVED to unAllocSeries and SKIPPED to moveSeries.
	/// </summary>
	private Series emptySeries;
	private Series badSeries; 
	private Series unAllocSeries; 
	private Series moveSeries;

	//途中再開に利用
	// とりあえず、今見ているチャートのパネルのうち、一番若い物まで作ってるよというのを覚えておく。
	public int HighWaterMark = 0;

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraCharts.ChartControl chartControl;
	private System.Windows.Forms.Timer flushTimer;

	// SeriePointに塗る時に、いちいち今見ている部分を検索していると重い＆テーブルのロックが欲しいので、ハッシュ
	// 塗った部分をバッチでテーブルに突っ込む
	private Hashtable SeriePointHash = new Hashtable();
	/// <summary>
	/// Pending changes keyed by block number, each holding the new status and the block's existing
	/// SeriesPoint. The Mark methods fill it and FlushChanges empties it, always under ThreadLock.
	/// A second change to a queued block overwrites the status, so only the last one is drawn.
	/// </summary>
	private Hashtable updateHash = new Hashtable();

	readonly object ThreadLock = new object();

	public RangeBarChartPanel()
	{
		InitializeComponent();
 
		// Series are taken by index, so the order of SeriesSerializable in InitializeComponent
		// decides which status each field draws.
		recordSeries = chartControl.Series[0];
		emptySeries = chartControl.Series[1];
		badSeries = chartControl.Series[2];
		unAllocSeries = chartControl.Series[3];
		moveSeries = chartControl.Series[4];
	}

	/// <summary>
	/// 1ブロック辺りのセクタ数
	/// </summary>
	/// <returns></returns>
	private long getSectionSize()
	{
		// Block size in sectors is 0.18% of maxValue, truncated; maxValue 1,000,000 gives 1800,
		// and below 556 sectors it truncates to 0.
		return (long)(maxValue * 0.0018);
	}

	private long getPanelSectionSize()
	{
		return maxValue / PANE_COLUMNS ;
	}

	/// <summary>
	/// 1パネルのブロック数
	/// </summary>
	/// <returns></returns>
	private int getRankCount()
	{
		// Blocks per column: with maxValue 1,000,000, 35,714 / 1800 truncates to 19, so the grid
		// holds 28 × 19 = 532 blocks.
		return (int )(getPanelSectionSize() / getSectionSize()) ;
	}

	/// <summary>
	/// パーティション・ブロック数
	/// </summary>
	/// <returns></returns>
	private int getLineCount()
	{
		// Blocks in the whole range, e.g. 1,000,000 / 1800 = 555.
		return (int)(maxValue / getSectionSize());
	}


	/// <summary>
	/// ブロックの状態を変更
	/// </summary>
	/// <param name="hitBlockList"></param>
	/// <param name="blockStatus"></param>
	public void MarkSlots(List<int> hitBlockList, ChartData blockStatus)
	{
		// Each listed number must already be in SeriePointHash, since its point is read without a
		// null check. Unlike MarkFromSchedule, the SeriePointHash entry keeps its old status and
		// only the queued copy changes.
		ChartPoint chartPoint;
		foreach ( int blockNo in hitBlockList)
		{
			lock(ThreadLock){
				chartPoint = new ChartPoint(blockStatus, ((ChartPoint)SeriePointHash[blockNo]).point);
				if (updateHash.ContainsKey(blockNo))
				{
					// The same status is already queued, so there is nothing to change.
					if (((ChartPoint)updateHash[blockNo]).series == blockStatus)
						continue;
					((ChartPoint)updateHash[blockNo]).series = blockStatus;
				}
				else
				{
					updateHash.Add(blockNo, chartPoint);
				}
			}

		}
	}


	public void MarkFromSchedule(DiskInterop.FileExtentInfo extentInfo, ChartData blockStatus)
	{
		// Each extent marks only the block holding its Finish sector, e.g. Finish 5000 with block
		// size 1800 gives block 2.
		foreach (DiskInterop.ClusterExtent chkBlock in extentInfo.Runs)
		{
			int blockNo; 
				
			try{
				blockNo = (int)(chkBlock.Finish.Value / getSectionSize());
			}
			catch(DivideByZeroException ){
				// A block size of 0 (LoadSegments not yet run, or a tiny maxValue) ends the whole
				// loop.
				break;
			}

			// Read outside the lock; since both branches below store the status here, repeating a
			// status costs no lock.
			ChartPoint chartPoint = (ChartPoint)SeriePointHash[blockNo];

			// A block past the 28 × rankCount grid has no point, and its extent is skipped.
			if (chartPoint != null && chartPoint.series != blockStatus)
			{
				lock (ThreadLock)
				{
					if (updateHash.ContainsKey(blockNo))
					{
						if (((ChartPoint)updateHash[blockNo]).series == blockStatus)
						{
							// Leaving the lock body with continue still releases the lock before
							// the next extent.
							continue;
						}
						((ChartPoint)updateHash[blockNo]).series = blockStatus;
						chartPoint.series = blockStatus;
					}
					else
					{
						// Both branches also record the status on the SeriePointHash entry, so a
						// repeat of the same status is skipped before taking the lock.
						chartPoint.series = blockStatus;
						updateHash.Add(blockNo, new ChartPoint(blockStatus , chartPoint.point));
					}
				}
			}
		}
	}

	public void FlushChanges()
	{
		ChartPoint chartPoint;
		lock (ThreadLock)
		{
			// Snapshot, clear and redraw all run under ThreadLock, so marks arriving meanwhile
			// wait and are drawn by the next flush.
			DictionaryEntry[] entry = new DictionaryEntry[updateHash.Count];
			updateHash.CopyTo(entry, 0);
			updateHash.Clear();

			List<SeriesPoint> recordPoints = new List<SeriesPoint>();
			List<SeriesPoint> emptyPoints = new List<SeriesPoint>();
			List<SeriesPoint> unAllocPoints = new List<SeriesPoint>();
			List<SeriesPoint> badPoints = new List<SeriesPoint>();
			List<SeriesPoint> movePoints = new List<SeriesPoint>();

			foreach (DictionaryEntry hush in entry)
			{
				chartPoint = (ChartPoint)hush.Value;

				// Which series holds a point isn't tracked, so it is removed from all five; a
				// status outside the cases below leaves it in none.
				removeFromSerieses(chartPoint.point);

				// 振り分け
				switch (chartPoint.series)
				{
					case ChartData.USED:
						recordPoints.Add(chartPoint.point);
						break;
					case ChartData.UNALLOCATED:
						emptyPoints.Add(chartPoint.point);
						break;
					case ChartData.BAD:
						badPoints.Add(chartPoint.point);
						break;
					case ChartData.RESERVED:
						unAllocPoints.Add(chartPoint.point);
						break;
					case ChartData.SKIPPED:
						movePoints.Add(chartPoint.point);
						break;
				}
			}

			addToSerieses(recordPoints, ChartData.USED);
			addToSerieses(emptyPoints, ChartData.UNALLOCATED);
			addToSerieses(unAllocPoints, ChartData.RESERVED);
			addToSerieses(badPoints, ChartData.BAD);
			addToSerieses(movePoints, ChartData.SKIPPED);
		}
	}

	private void addToSerieses(List<SeriesPoint> list, ChartData status)
	{
		// Empty buckets are skipped so no series gets an empty AddRange.
		if (list.Count <= 0)
		{
			return;
		}
		switch (status)
		{
			case ChartData.USED:
				recordSeries.Points.AddRange(list.ToArray());
				break;
			case ChartData.UNALLOCATED:
				emptySeries.Points.AddRange(list.ToArray());
				break;
			case ChartData.BAD:
				badSeries.Points.AddRange(list.ToArray());
				break;
			case ChartData.RESERVED:
				unAllocSeries.Points.AddRange(list.ToArray());
				break;
			case ChartData.SKIPPED:
				moveSeries.Points.AddRange(list.ToArray());
				break;
		}
	}

	private void removeFromSerieses(SeriesPoint point)
	{
		recordSeries.Points.Remove(point);
		emptySeries.Points.Remove(point);
		unAllocSeries.Points.Remove(point);
		moveSeries.Points.Remove(point);
		badSeries.Points.Remove(point);
	}

	private void clearSerieses()
	{
		recordSeries.Points.Clear();
		emptySeries.Points.Clear();
		unAllocSeries.Points.Clear();
		moveSeries.Points.Clear();
		badSeries.Points.Clear();
		// Cleared together with the points, because its ChartPoints wrap the SeriesPoint objects
		// just removed.
		SeriePointHash.Clear();
	}
	/// <summary>
	/// 再描画
	/// </summary>
	/// <param name="per"></param>
	public void BuildSlotsByPercent(int per)
	{
		if ((per <= 0) && (per >= 100))
		{
			return;
		}

		// Progress position in blocks, taken from the grid size before it is rebuilt; 532 blocks
		// at 51% give 271.
		int corrCount = ( SeriePointHash.Count * per /  100)  ;
		// まだ塗ってないならぬると
		if (corrCount / getRankCount() == (double)corrCount / (double)getRankCount() && corrCount != SeriePointHash.Count)
		{
			// A position on a column boundary is skipped unless it is the grid's size, e.g. 50%
			// gives 266 = 14 × 19 and returns here.
			return;
		}
		else if ((corrCount + 1) / getRankCount() == (double)(corrCount + 1) / (double)getRankCount())
		{
			// Also skipped when the next position is a boundary; 271 passes both tests because
			// neither 271 nor 272 divides by 19.
			return;
		}

		// Redraws only when the position moves forward; LoadSegments resets HighWaterMark to 0.
		if (corrCount > HighWaterMark)
		{
			HighWaterMark = corrCount;
		}
		else
		{
			return;
		}

		SeriePointHash.Clear();

		// 再描画
		clearSerieses();

		// Same block alignment as LoadSegments, recomputed from chartDatas.
		List<int> corr = new List<int>();
		foreach (DiskInterop.FreeRun chChartData in chartDatas)
		{
			long lastSecNo = chChartData.Length;
			long chOffset = chChartData.Start.Value;
			while (lastSecNo >= getSectionSize())
			{
				int groupNo;
				try
				{
					groupNo = (int)(chOffset / getSectionSize());
				}
				catch (DivideByZeroException )
				{
					return;
				}
				long groupFirstNo = groupNo * getSectionSize();
				long nextFirstNo = groupFirstNo + getSectionSize();
				if (groupFirstNo != chOffset)
				{
					lastSecNo += (chOffset - nextFirstNo);
					chOffset = nextFirstNo;
					continue;
				}
				corr.Add(groupNo);
				lastSecNo -= getSectionSize();
				chOffset = nextFirstNo;
			}
		}

		List<SeriesPoint> clayRecordPoints = new List<SeriesPoint>();
		List<SeriesPoint> clayEmptyPoints = new List<SeriesPoint>();
		List<SeriesPoint> claySkipPoints = new List<SeriesPoint>();

		long first = 0;
		int count = 0;
		for (int r = 0; r < PANE_COLUMNS; r++)
		{
			for (int i = 0; i < getRankCount(); i++)
			{
				string dateStr = r.ToString();
				SeriesPoint point = new SeriesPoint(dateStr, first, first + getSectionSize());

				// 記録ありの場合
				if (corr.Contains(count))
				{
					// A block inside a run stays USED at any position. Other blocks after
					// corrCount are UNALLOCATED, and the rest, up to and including corrCount, go
					// to moveSeries as SKIPPED.
					clayRecordPoints.Add(point);
					ChartPoint chartPoint = new ChartPoint(ChartData.USED , point);
					SeriePointHash.Add(count, chartPoint);
				}
				else if(count > corrCount)
				{
					clayEmptyPoints.Add(point);
					ChartPoint chartPoint = new ChartPoint(ChartData.UNALLOCATED, point);
					SeriePointHash.Add(count, chartPoint);
				}else {
					claySkipPoints.Add(point);
					ChartPoint chartPoint = new ChartPoint(ChartData.SKIPPED, point);
					SeriePointHash.Add(count, chartPoint);
				}
				// セクタ番号
				first += getSectionSize();
				count++;
			}
			// Every column restarts at value 0, so a point sits at offset i × block size, and its
			// argument is the column number.
			first = 0;
		}

		// セクション毎にチャートを表示
		recordSeries.Points.AddRange(clayRecordPoints.ToArray());
		emptySeries.Points.AddRange(clayEmptyPoints.ToArray());
		moveSeries.Points.AddRange(claySkipPoints.ToArray());
	}

	/// <summary>
	/// 再描画
	/// </summary>
	/// <param name="maxValue"></param>
	/// <param name="dataList"></param>
	public void LoadSegments(long maxValue, List<DiskInterop.FreeRun> dataList)
	{
		// Resets the grid and HighWaterMark so that BuildSlotsByPercent starts again from the
		// first position.
		this.SeriePointHash.Clear();
		this.HighWaterMark = 0;

		if (dataList == null)
		{
			// A null list draws every block as UNALLOCATED.
			dataList = new List<DiskInterop.FreeRun>();
		}

		// 再描画
		clearSerieses();

		// MAX値を取得
		this.maxValue = maxValue;
		this.chartDatas = dataList;

		ArrayList corr = new ArrayList();
		foreach (DiskInterop.FreeRun chChartData in dataList)
		{
			long lastSecNo = chChartData.Length;
			long chOffset = chChartData.Start.Value;
			while (lastSecNo >= getSectionSize())
			{
				int groupNo;
				try
				{
					groupNo = (int)(chOffset / getSectionSize());
				}
				catch (DivideByZeroException )
				{
					// A block size of 0 returns here, with the chart cleared and no grid built.
					return;
				}

				long groupFirstNo = groupNo * getSectionSize();
				long nextFirstNo = groupFirstNo + getSectionSize();
				// A run starting mid-block gives up that partial block. Start 1000 with Length
				// 5000 and block size 1800 loses 800 sectors and jumps to 1800. It then marks
				// blocks 1 and 2, and the last 600 sectors, less than a block, are dropped.
				if (groupFirstNo != chOffset)
				{
					lastSecNo += (chOffset - nextFirstNo);
					chOffset = nextFirstNo;
					continue;
				}
				corr.Add(groupNo);
				lastSecNo -= getSectionSize();
				chOffset = nextFirstNo;
			}
		}

		List<SeriesPoint> clayRecordPoints = new List<SeriesPoint>();
		List<SeriesPoint> clayEmptyPoints = new List<SeriesPoint>();
		long first = 0;
		// count numbers blocks column by column, so block n sits in column n / rankCount; this is
		// the key used by SeriePointHash and the Mark methods.
		int count = 0;
		for (int r = 0; r < PANE_COLUMNS ; r++)
		{
			for (int i = 0; i < getRankCount(); i++)
			{
				string dateStr = r.ToString();
				SeriesPoint point = new SeriesPoint(dateStr, first, first + getSectionSize());

				// 記録ありの場合
				if (corr.Contains(count))
				{
					clayRecordPoints.Add(point);
					ChartPoint chartPoint = new ChartPoint(ChartData.USED, point);
					SeriePointHash.Add(count, chartPoint);
				}
				else
				{
					clayEmptyPoints.Add(point);
					ChartPoint chartPoint = new ChartPoint(ChartData.UNALLOCATED, point);
					SeriePointHash.Add(count, chartPoint);
				}

				// セクタ番号
				first += getSectionSize();
				count++;
			}
			first = 0;
		}

		// セクション毎にチャートを表示
		recordSeries.Points.AddRange(clayRecordPoints.ToArray());
		emptySeries.Points.AddRange(clayEmptyPoints.ToArray());
	}

	public void StartRefresh()
	{
		// The Tick handler disables the timer before calling FlushChanges, so several calls before
		// a tick still give one flush, run on the UI thread.
		flushTimer.Enabled = true;
	}


  

	public void ApplyTheme()
	{
		// 背景色の設定
		this.BackColor = SkinColors.GetBackColor();
	}

	#region パーツによる生成

	/// <summary>
	/// 後始末
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			// The container owns flushTimer, so disposing it also disposes the timer.
			components.Dispose();

		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The diagram is rotated and both axes are hidden, so each column argument becomes a
	/// horizontal row of blocks.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
		DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions = new DevExpress.XtraCharts.RectangleGradientFillOptions();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel1 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel2 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel3 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView4 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions1 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel4 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView5 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
		DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel5 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
		this.chartControl = new DevExpress.XtraCharts.ChartControl();
		this.flushTimer = new System.Windows.Forms.Timer(this.components);

		((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(series)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel5)).BeginInit();
		this.SuspendLayout();
		// 
		// chartControl
		// 
		this.chartControl.BorderOptions.Visible = false;
		// 
		// xyDiagram
		//
		xyDiagram.AxisX.Visible = false;
		xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
		xyDiagram.AxisX.Range.SideMarginsEnabled = true;
		// 
		// xyDiagram.AxisX.Range.ScrollingRange
		// 
		xyDiagram.AxisX.Range.ScrollingRange.Auto = false;
		xyDiagram.AxisX.Range.ScrollingRange.MinValueSerializable = "-14518588";
		xyDiagram.AxisX.Range.ScrollingRange.MaxValueSerializable = "-14518580";
		xyDiagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
		xyDiagram.AxisY.Visible = false;
		xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
		xyDiagram.AxisY.GridLines.Visible = false;
		xyDiagram.AxisY.Range.SideMarginsEnabled = false;
		xyDiagram.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
		xyDiagram.DefaultPane.BorderVisible = false;
		xyDiagram.DefaultPane.BackColor = System.Drawing.Color.Transparent;
		xyDiagram.Rotated = true;
		xyDiagram.EnableZooming = true;
		this.chartControl.Diagram = xyDiagram;
		this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.chartControl.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
		this.chartControl.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
		this.chartControl.Legend.Visible = false;
		this.chartControl.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
		this.chartControl.Legend.BackColor = System.Drawing.Color.White;
		this.chartControl.Legend.Border.Visible = false;
		this.chartControl.Location = new System.Drawing.Point(0, 0);
		this.chartControl.Margin = new System.Windows.Forms.Padding(0);
		this.chartControl.Name = "chartControl";
		// 
		// series
		// 
		series.Name = "IdealVoltage";

		overlappedRangeBarSeriesView.BarWidth = 1D;
		overlappedRangeBarSeriesView.Color = System.Drawing.Color.White;
		series.View = overlappedRangeBarSeriesView;
		rangeBarSeriesLabel.Visible = false;
		rangeBarSeriesLabel.OverlappingOptionsTypeName = "OverlappingOptions";
		series.Label = rangeBarSeriesLabel;
		// 
		// series1
		// 
		series1.Name = "Low";
		overlappedRangeBarSeriesView1.BarWidth = 1D;
		overlappedRangeBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
		rectangleGradientFillOptions.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.RightToLeft;
		rectangleGradientFillOptions.Color2 = System.Drawing.Color.Khaki;
		overlappedRangeBarSeriesView1.FillStyle.Options = rectangleGradientFillOptions;
		overlappedRangeBarSeriesView1.Color = System.Drawing.Color.Goldenrod;
		series1.View = overlappedRangeBarSeriesView1;
		rangeBarSeriesLabel1.Visible = false;
		rangeBarSeriesLabel1.OverlappingOptionsTypeName = "OverlappingOptions";
		series1.Label = rangeBarSeriesLabel1;
		// 
		// series2
		// 
		series2.Name = "High";
		overlappedRangeBarSeriesView2.BarWidth = 1D;
		series2.View = overlappedRangeBarSeriesView2;
		rangeBarSeriesLabel2.Visible = false;
		rangeBarSeriesLabel2.OverlappingOptionsTypeName = "OverlappingOptions";
		series2.Label = rangeBarSeriesLabel2;
		// 
		// series3
		// 
		

		series3.Name = "High2";
		overlappedRangeBarSeriesView3.BarWidth = 1D;
		series3.View = overlappedRangeBarSeriesView3;
		rangeBarSeriesLabel3.Visible = false;
		rangeBarSeriesLabel3.OverlappingOptionsTypeName = "OverlappingOptions";
		series3.Label = rangeBarSeriesLabel3;
		// 
		// series4
		// 
		series4.Name = "Power";
		overlappedRangeBarSeriesView4.BarWidth = 1D;
		overlappedRangeBarSeriesView4.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
		rectangleGradientFillOptions1.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.RightToLeft;
		rectangleGradientFillOptions1.Color2 = System.Drawing.Color.FromArgb(142, 198, 68);
		overlappedRangeBarSeriesView4.FillStyle.Options = rectangleGradientFillOptions1;
		overlappedRangeBarSeriesView4.Color = System.Drawing.Color.FromArgb(108, 172, 16);
		series4.View = overlappedRangeBarSeriesView4;
		rangeBarSeriesLabel4.Visible = false;
		rangeBarSeriesLabel4.OverlappingOptionsTypeName = "OverlappingOptions";
		series4.Label = rangeBarSeriesLabel4;
		this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series,
        series1,
        series2,
		series3,
        series4};
		this.chartControl.SeriesTemplate.View = overlappedRangeBarSeriesView5;
		rangeBarSeriesLabel5.OverlappingOptionsTypeName = "OverlappingOptions";
		this.chartControl.SeriesTemplate.Label = rangeBarSeriesLabel5;
		this.chartControl.Size = new System.Drawing.Size(399, 243);
		this.chartControl.TabIndex = 0;


		this.flushTimer.Interval = 200;
		this.flushTimer.Tick += delegate(object sender, EventArgs e)
		{
			flushTimer.Enabled = false;
			FlushChanges();
		};

		//
		// RangeBarChartPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Transparent;
		this.Controls.Add(this.chartControl);
		this.Name = "CheckBarUserControl";
		this.Size = new System.Drawing.Size(399, 243);
		this.Load += delegate(object sender, EventArgs e)
		{
		};
		((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(series)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion
}

/// <summary>
/// The getters read Detail, so an instance built with the parameterless constructor needs Detail
/// set before they are called.
/// </summary>
public sealed class TimedEntry
{
	public DateTime StartDate;
	public FileEntry Detail;
	public bool IsFlagged;
	public  List<string> Tags;

	public TimedEntry(DateTime date, FileEntry detail, List<string> tags , bool isFlagged)
	{
		this.StartDate = date;
		this.Detail = detail;
		this.IsFlagged = isFlagged;
		this.Tags = tags;
	}
	public TimedEntry()
	{
	}

	public string GetPath()
	{
		return Detail.path;
	}

	public long GetLength()
	{
		return Detail.length;
	}

	public string GetChecksum()
	{
		return Detail.checksum;
	}
}

/// <summary>
/// Holds a line, a step text and a progress value fixed at construction and exposed only through
/// getters.
/// </summary>
public sealed class LabelInfo
{
	private string line;
	private string step;
	private int progress;

	public LabelInfo(string line, string step , int progress )
	{
		this.line = line;
		this.step = step;
		this.progress = progress;
	}
	public string GetStep()
	{
		return step;
	}

	public int GetProgress()
	{
		return progress;
	}
	public string GetLine()
	{
		return line;
	}

}
