/*
 * Converts between Win32Helper.LARGE_INTEGER and Int64, and splits or swaps the halves of
 * integers. Every method is static, and the class cannot be instantiated.
 */
using System;
using DriveCheck.Helper;

namespace DriveCheck.GUI
{
	public enum ClusterType
	{
		Used,
		Free,
		Fragmented,
		Unmovable,
		Contiguous
	}

	/// <summary>
	/// combine in a single class some high level algorythms
	/// </summary>
	public class Helpers
	{
		private Helpers()
		{
		}

		#region Algorithms

        static internal Win32Helper.LARGE_INTEGER LargeIntegerFromInt64(Int64 l) {
            return new Win32Helper.LARGE_INTEGER(l);
        }

        static internal Int64 Int64FromLargeInteger(Win32Helper.LARGE_INTEGER l) 
        {
            var lbytes = BitConverter.GetBytes( l.LowPart );
            var hbytes = BitConverter.GetBytes( l.HighPart );
            // The low part's bytes come first, so on a little-endian machine LowPart 1 and
            // HighPart 2 give 0x0000000200000001.
            byte[] full = { lbytes[0], lbytes[1], lbytes[2], lbytes[3], hbytes[0], hbytes[1], hbytes[2], hbytes[3] };
            return BitConverter.ToInt64(full, 0);
        }

        static internal int LoWord(Int64 dwValue) {
	        // The Int16 cast sign-extends, so a low word of 0xFFFF returns -1, not 65535.
	        return (Int16) (dwValue & 0xFFFF);
	    }

	    static internal int HiWord(Int64 dwValue) {
			return (Int16) (dwValue >> 16);
	    }

        internal static void InterchangeLoHi(ref Win32Helper.LARGE_INTEGER li)
        {
            Int64 lowPart = li.LowPart; // store 
            li.LowPart = (uint)li.HighPart; // move  
            // The halves are swapped through a temporary. A LowPart above Int32.MaxValue wraps to
            // a negative HighPart.
            li.HighPart = (int)(lowPart);
        }

		#endregion
	}
}
