/*
 * Holds a chart argument fixed at construction and a mutable long value that starts at 1 rather
 * than 0.
 */
namespace DriveCheck.GUI
{
	public class ChartElement
	{
		private string m_argument;
		private long m_value = 1L;
		public ChartElement(string argument)
		{
			this.m_argument = argument;
		}
		public string Argument
		{
			get
			{
				return this.m_argument;
			}
		}
		public long Value
		{
			get
			{
				return this.m_value;
			}
			set
			{
				this.m_value = value;
			}
		}
	}
}
