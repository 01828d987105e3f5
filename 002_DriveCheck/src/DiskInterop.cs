/*
 * Declares Win32 entry points and plain data shapes for low-level disk queries. KernelMethods
 * wraps CreateFile, ReadFile, CloseHandle, DeviceIoControl and RtlMoveMemory from kernel32, plus
 * GetLastInputInfo from User32, which GetIdleTime and GetLastInputTick use to report user input
 * timing. The structs carry volume bitmaps, file extent lists and move requests as LargeInt pairs
 * of 32-bit halves, which LargeIntConverter turns to and from 64-bit values.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

public static class DiskInterop
{
    public sealed class KernelMethods
    {
        [DllImport("User32.dll")]
        static extern bool GetLastInputInfo(ref LastInputInfo plii);
        [DllImport("Kernel32.dll")]
        static extern uint GetLastError();



    /// <summary>
    /// SetLastError lets callers read the failure code through Marshal.GetLastWin32Error. On
    /// failure the returned handle is INVALID_HANDLE_VALUE, which callers test as -1.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateFile(
            string filename,
            uint desiredAccess,
            uint shareMode,
            IntPtr securityAttributes,
            uint creationDisposition,
            uint flagsAndAttributes,
            IntPtr templateFile);


        [DllImport("kernel32.dll")]
        public static extern bool ReadFile(
            IntPtr fileHandle,
            byte[] buffer,
            uint numberOfBytesToRead,
            out uint numberOfBytesRead,
            IntPtr overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int CloseHandle(
            IntPtr hObject);

        [DllImport("Kernel32.dll")]
        public static extern void RtlMoveMemory(
            IntPtr destination,
            IntPtr source,
            int length);

        /// <summary>
        /// SetLastError here is what lets QueryDevice read ERROR_MORE_DATA after a partial result.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool DeviceIoControl(
            IntPtr hDevice,
            uint dwIoControlCode,
            IntPtr InBuffer,
            uint nInBufferSize,
            IntPtr OutBuffer,
            uint nOutBufferSize,
            out uint pBytesReturned,
            IntPtr pOverlapped);


        /// <summary>
        /// TickCount and LastInputTime both count milliseconds since boot. Doing the subtraction in
        /// uint keeps the result right when the 32-bit counter wraps: for example, now 5 after a
        /// wrap and last input 0xFFFFFFF0 give 21 ms.
        /// </summary>
        public static uint GetIdleTime()
        {
            LastInputInfo vLastInputInfo = new LastInputInfo();
            // Size must be filled in before the call, as GetLastInputInfo requires.
            vLastInputInfo.Size = (uint)Marshal.SizeOf(vLastInputInfo);

            GetLastInputInfo(ref vLastInputInfo);
            return ((uint)Environment.TickCount - vLastInputInfo.LastInputTime);
        }

        /// <summary>
        /// Environment.TickCount is a signed int that turns negative after about 24.9 days of
        /// uptime; widening it to long keeps that sign.
        /// </summary>
        public static long GetTickCount()
        {
            return Environment.TickCount;
        }

        public static long GetLastInputTick()
        {
            LastInputInfo vLastInputInfo = new LastInputInfo();
            vLastInputInfo.Size = (uint)Marshal.SizeOf(vLastInputInfo);
            // Throws with the Win32 error number as the message text.
            if (!GetLastInputInfo(ref vLastInputInfo))
                throw new Exception(GetLastError().ToString());

            return vLastInputInfo.LastInputTime;
        }

    }


    /// <summary>
    /// Matches the LASTINPUTINFO layout: a size field, then the tick of the last input.
    /// </summary>
    internal struct LastInputInfo
    {
        public uint Size;

        public uint LastInputTime;
    }

    /// <summary>
    /// Stores a 64-bit value as two 32-bit halves. Value casts Low to uint so its sign bit does not
    /// spread into the high half; for example, High 1 and Low -1 give 8589934591.
    /// </summary>
    public struct LargeInt
    {
        public int Low;

        public int High;

        public long Value { get { return ((long)High << 32) | (uint)Low; } }
    }

    public struct FileExtentInfo
    {
        public string Path;

        public LargeInt Extent;

        public bool IsOpened;

        public int RunCount;

        /// <summary>
        /// GetFileLayout fills this with the file's extents, and RunCount says how many of them are
        /// in use.
        /// </summary>
        public ClusterExtent[] Runs;
    }

    public struct FreeRun
    {
        public LargeInt Start;
        public int Length;
    }

    public struct RetrievalPointers
    {
        public int ExtentCount;
        public LargeInt StartingVcn;
        public ClusterExtent[] Extents;
    }

    public struct VolumeBitmap
    {
        public LargeInt StartLcn;
        public LargeInt Total;
        public byte[] Bitmap;
    }

    public struct ClusterExtent
    {
        public LargeInt Begin;
        public LargeInt Finish;
    }

    /// <summary>
    /// The field order follows the FSCTL_MOVE_FILE input: file handle, starting VCN, target LCN,
    /// then cluster count.
    /// </summary>
    public struct MoveFileInput
    {
        public IntPtr FileHandle;
        public long StartingVcn;
        public long TargetLcn;
        public int ClusterCount;
    }
}
