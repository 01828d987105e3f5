/*
 * Formats a byte count with binary units (1024 steps) and one decimal, using the current culture's
 * separator.
 */
using System;

namespace DriveCheck.Helper
{
    public class StringHelper
    {
        public static string GetSizeAsString(long size)
        {
            // The thresholds are 2^30, 2^20 and 2^10: 1,572,864 gives "1.5 MB", and anything below
            // 1024, negatives included, prints as whole bytes.
            if (0x40000000 <= size)
            {
                double s = ((double)size / 1024 / 1024 / 1024);
                return String.Format("{0:f1} GB", s);
            }
            else if (0x100000 <= size)
            {
                double s = ((double)size / 1024 / 1024);

                return String.Format("{0:f1} MB", s);
            }
            else if (0x400 <= size)
            {
                double s = ((double)size / 1024);
                return String.Format("{0:f1} kB", s);
            }
            else
            {
                return String.Format("{0} Bytes", size);
            }
        }
    }
}
