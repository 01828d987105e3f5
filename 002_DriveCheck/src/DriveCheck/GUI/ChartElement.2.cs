namespace DriveCheck.GUI
{
    /// <summary>
    /// single argument/value pair shown in a chart
    /// </summary>
    public class ChartElement
    {
        private string argument;
        private long value1;

        /// <summary>
        /// Argument is fixed at construction. Only Value can change afterwards.
        /// </summary>
        public string Argument
        {
            get { return argument; }
        }

        public long Value
        {
            get { return value1; }
            set { value1 = value; }
        }

        public ChartElement(string argument)
        {
            this.argument = argument;
        }
    }
}
