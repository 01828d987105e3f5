using System;
using System.Globalization;

namespace DriveCheck
{
    /// <summary>Small helpers of the other version's start-up.</summary>
    static class Util
    {
        /// <summary>The current local time for log lines, e.g. 2024-03-01 14:05:09.123.</summary>
        public static string GetTimeStamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
    }
}
