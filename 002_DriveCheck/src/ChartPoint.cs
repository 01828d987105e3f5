/*
 * Pairs a ChartData object with one DevExpress SeriesPoint so both travel together as one
 * reference.
 */
using System.Windows.Forms;
using DevExpress.XtraCharts;


/// class the stores the data connected with a pie tab    
internal sealed class ChartPoint
{
	//the variables needed to make use of the pie charts
	public ChartData series;
	public SeriesPoint point;
	public ChartPoint(ChartData _series, SeriesPoint _point)
	{
		series = _series;
		point = _point;
	}
}
