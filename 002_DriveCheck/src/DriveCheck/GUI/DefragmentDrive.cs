/*
 * Wraps Windows file-system control calls that work at the cluster level of a volume.
 * GetFileBitmap opens a file and walks its extents one FSCTL_GET_RETRIEVAL_POINTERS call at a
 * time, collecting each run of clusters into a FileClusters. GetVolumeBitmap reads the volume's
 * allocation bitmap, growing its buffer from the header size when the first call reports more
 * data. It then hands the bitmap to ProcessBitmap, which turns clear bits into free runs and sets
 * the count that ClusterFreeCount returns. OpenVolume locks, then dismounts a volume and returns
 * its handle, which CloseVolume later unlocks and closes. MoveFileExtent sends FSCTL_MOVE_FILE
 * through such a volume handle.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using DriveCheck.Properties;
using System.Timers;
using AbBugReporter;
using System.IO;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using DriveCheck.Check;
using log4net;
using DriveCheck.Helper;

namespace DriveCheck.GUI
{
    /// <summary>
    /// Besides the free-cluster count, the only instance state is the LCN field, which
    /// GetFileBitmap resets to 0 on each call.
    /// </summary>
    public class DefragmentDrive
    {
        int nClustersFree;

        /// <summary>
        /// total number of clusters free
        /// </summary>
        long clusterFreeCount;


        private int LCN;


        /// <summary>
        /// gets all the sectors of the file and populates a FileClusters object
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Win32Helper.FileClusters GetFileBitmap(String fileName)
        {
            // Win32 error code telling the caller that the output buffer held only part of the
            // data and another call must fetch the rest.
            const int ERROR_MORE_DATA = 234;
            StringBuilder sFileName = new StringBuilder();
            sFileName.Append(fileName);
            // Forward slashes become backslashes before the name reaches CreateFile, so
            // "C:/temp/a.txt" is opened as "C:\temp\a.txt".
            sFileName.Replace('/', '\\');
            fileName = sFileName.ToString();
            Win32Helper.STARTING_VCN_INPUT_BUFFER    input;
            Win32Helper.EXTENT extent;
            IntPtr hFile;
            // Retrieval starts at virtual cluster 0, the first cluster of the file.
            input.StartingVcn.LowPart = 0;
            input.StartingVcn.HighPart = 0;

            uint i;
            ulong clusterCount;
            uint retPointers;
            uint bytesReturned;

                // Opens the file for read and write with shared read and write access; an invalid
                // handle comes back as -1, which the check below tests.
                hFile = Win32Helper.CreateFile(fileName, EnumFileAccess.GENERIC_READ | EnumFileAccess.GENERIC_WRITE, EnumFileShare.FILE_SHARE_READ | EnumFileShare.FILE_SHARE_WRITE, 0, EnumFileCreation.OPEN_EXISTING, FileAttributes.Normal | FileAttributes.System, 0);

            Win32Helper.FileClusters fc = new Win32Helper.FileClusters();
            LCN = 0;
            // The normalized name is stored before the handle is checked, so even when the open
            // fails the caller gets a FileClusters with a name and no fragments.
            fc.FileName = fileName;
            if (hFile.ToInt32() != -1)
            {
                // The output holds exactly one EXTENT, so at most one extent comes back per call;
                // bresult records whether that call finished the map.
                bool bresult = Win32Helper.DeviceIoControl(hFile, Win32Helper.FSCTL_GET_RETRIEVAL_POINTERS, ref input, (uint) Marshal.SizeOf(input), out extent, (uint)Marshal.SizeOf(extent), out bytesReturned, 0);

                // Because the request started at VCN 0, NextVcn equals the length of the first
                // extent; for example, NextVcn 40 means 40 clusters starting at extent.Lcn.
                clusterCount = (ulong) extent.NextVcn.LowPart;
                // retPointers is only the loop bound; the later calls add their ExtentCount to it,
                // so the bound keeps moving ahead while more extents arrive.
                retPointers = extent.ExtentCount;

                // One extent comes back per call: the call fails with ERROR_MORE_DATA while more
                // follow from its NextVcn, and succeeds on the last one.
                for (i = 0; i < retPointers; i++)
                {
                    // Each fragment is stored as the low 32 bits of its starting LCN plus its
                    // length, and continuousClusters sums the lengths of all fragments.
                    fc.FileFragments.Add(new Win32Helper.FileFragmentSt(extent.Lcn.LowPart, clusterCount));
                    fc.continuousClusters += (int) clusterCount;
                    // A call that succeeded returned the final extent, so nothing is left to
                    // fetch.
                    if (bresult)
                        break;
                    // The next request resumes at the VCN just past the extent that was read.
                    input.StartingVcn.LowPart = extent.NextVcn.LowPart;
                    bresult = Win32Helper.DeviceIoControl(hFile, Win32Helper.FSCTL_GET_RETRIEVAL_POINTERS, ref input, (uint)Marshal.SizeOf(input), out extent, (uint)Marshal.SizeOf(extent), out bytesReturned, 0);
                    
                    // The extent length is the VCN span of this request; for a request at VCN 40
                    // that returns NextVcn 100, the length is 60 clusters.
                    clusterCount = (ulong) (extent.NextVcn.LowPart - input.StartingVcn.LowPart);
                    retPointers += extent.ExtentCount;

                    // Error rules: ERROR_MORE_DATA goes on with the next extent. ERROR_NOT_READY
                    // returns the fragments gathered so far. ERROR_HANDLE_EOF logs and returns an
                    // empty FileClusters. Any other code is thrown as a Win32Exception.
                    if (!bresult)
                    {
                        // if not .NotReady, because the fs probably is NTFS
                        System.ComponentModel.Win32Exception ex = new Win32Exception(Marshal.GetLastWin32Error());
                        if(ex.NativeErrorCode == ERROR_MORE_DATA)
                            continue;
                        if(ex.NativeErrorCode != Win32Helper.ERROR_NOT_READY) {
                            if(ex.NativeErrorCode == Win32Helper.ERROR_HANDLE_EOF) { // while defrag of Bigfile.tmp
                                // The EOF case is logged with the current stack trace rather than
                                // thrown, so the caller continues with an empty result.
                                Tracer.LogExThread(new ApplicationException("Errors during partition check ERROR_HANDLE_EOF" + ": " + ex.Message), Environment.StackTrace);
                                fc = new Win32Helper.FileClusters();
                                Win32Helper.CloseHandle(hFile);
                                return fc;
                            }
                            Win32Helper.CloseHandle(hFile);
                            // The handle is closed before the exception propagates, so the caller
                            // never has to release it.
                            throw ex;
                        }
                        else {
                            Win32Helper.CloseHandle(hFile);
                            return fc;
                        }
                    }
                }
            }
            // Also reached when the loop ends normally after the final extent has been stored.
            Win32Helper.CloseHandle(hFile);
            return fc;
        }



        /// <summary>
        /// moves the file to the newLCN specified
        /// </summary>
        /// <param name="volHandle"></param>
        /// <param name="fHandle"></param>
        /// <param name="fStartingVCN"></param>
        /// <param name="fClusterCount"></param>
        /// <param name="newLCN"></param>
        /// <returns></returns>
        int MoveFileExtent(IntPtr volHandle,
                              IntPtr fHandle,
                              Win32Helper.LARGE_INTEGER fStartingVCN,
                              UInt32 fClusterCount,
                              Win32Helper.LARGE_INTEGER newLCN)
        {
            uint ioControlCode;
            uint outSize;
            uint inSize;
            uint bufSize;
            int ret;
            IntPtr buffer = IntPtr.Zero;
            Win32Helper.MOVE_FILE_DATA mFile = new Win32Helper.MOVE_FILE_DATA();
            int status;

            // The move request names the file handle, the first VCN to move, the target LCN on the
            // volume and how many clusters to move.
            mFile.FileHandle = fHandle;
            mFile.SourceFileOffset = 0;
            mFile.StartingVcn = fStartingVCN;
            mFile.StartingLcn = newLCN;
            mFile.ClusterCount = fClusterCount;

            // The control code goes to the volume handle, not the file handle; the file is
            // identified only through the structure.
            ioControlCode = Win32Helper.FSCTL_MOVE_FILE;
            outSize = 4;
            inSize = 32;
            // The buffer is the larger of the two sizes, which here is the 32-byte input.
            bufSize = inSize > outSize ? inSize : outSize;
            ret = 32;

            buffer = Marshal.AllocHGlobal((int)bufSize);

            // The request structure is copied into unmanaged memory because the DeviceIoControl
            // overload used here takes a raw input pointer.
            Marshal.StructureToPtr(mFile, buffer, false);

            IntPtr outBuffer;
            // No output data is requested, so bufSize only receives the byte count; the result is
            // reduced to 1 for success and 0 for failure.
            status = Win32Helper.DeviceIoControl(volHandle, ioControlCode, buffer, inSize, out outBuffer, 0, out bufSize, 0) ? 1 : 0;

            // The input buffer is freed whether or not the move succeeded.
            Marshal.FreeHGlobal(buffer);

            return status;
        }


        /// <summary>
        /// opens an exclusive access handle to the volume along with dismount
        /// and lock access to the volume
        /// </summary>
        /// <param name="volumeName"></param>
        /// <returns></returns>
        public IntPtr OpenVolume(String volumeName)
        {
            IntPtr hVolume;
            uint ioResult;

            // Opens the volume for read and write, but shares it only for reading.
            hVolume = Win32Helper.CreateFile(volumeName, EnumFileAccess.GENERIC_READ | EnumFileAccess.GENERIC_WRITE, EnumFileShare.FILE_SHARE_READ,0, EnumFileCreation.OPEN_EXISTING, (FileAttributes)0,0);

            // Scratch output buffer for the lock call; it is freed on every path below.
            IntPtr lpInBuffer = Marshal.AllocHGlobal(4);

            if (hVolume.ToInt32() != -1)
            {
                // The volume must be locked before it can be dismounted; if the lock fails, the
                // handle is closed and -1 is returned.
                if (Win32Helper.DeviceIoControl(hVolume, Win32Helper.FSCTL_LOCK_VOLUME, null, 0, lpInBuffer, 4,out ioResult, 0))
                {
                    Marshal.FreeHGlobal(lpInBuffer);
                }
                else
                {
                    Debug.WriteLine("Unable to lock volume");
                    Marshal.FreeHGlobal(lpInBuffer);
                    Win32Helper.CloseHandle(hVolume);

                    // -1 means the volume opened but could not be locked or dismounted, while
                    // IntPtr.Zero below means it could not be opened at all.
                    return new IntPtr(-1);
                }

                int insize = Marshal.SizeOf(typeof(int));
                IntPtr OutBuffer1 = Marshal.AllocHGlobal(insize);

                // The dismount runs only after a successful lock; on failure it closes the handle
                // and returns the same -1.
                if (Win32Helper.DeviceIoControl(hVolume, Win32Helper.FSCTL_DISMOUNT_VOLUME, null, 0, OutBuffer1, 4, out ioResult, 0))
                {
                    Marshal.FreeHGlobal(OutBuffer1);
                }
                else
                {
                    Debug.WriteLine("Unable to dismount volume");
                    Marshal.FreeHGlobal(OutBuffer1);
                    Win32Helper.CloseHandle(hVolume);

                    return new IntPtr(-1);
                }

                // The returned handle is still locked and dismounted until it is passed to
                // CloseVolume.
                return (hVolume);
            }
            else
            {//if hVolume
                Marshal.FreeHGlobal(lpInBuffer);
                // A failed open returns zero rather than the -1 that CreateFile reported.
                return (IntPtr.Zero);
            }
        }

        /// <summary>
        /// closes the handle for exclusive access and unlocks the volume
        /// </summary>
        /// <param name="hVolume"></param>
        public void CloseVolume(IntPtr hVolume)
        {
            uint ioResult;
            //unlock the volume
            IntPtr lpInBuffer = Marshal.AllocHGlobal(4);
            IntPtr lpOutBuffer = Marshal.AllocHGlobal(4);
            // Unlocks the volume; in both branches both buffers are freed and the handle is
            // closed, so hVolume must not be used after this call.
            if (Win32Helper.DeviceIoControl(hVolume, Win32Helper.FSCTL_UNLOCK_VOLUME, null, 0, lpInBuffer, 4, out ioResult, 0))
            {
                Marshal.FreeHGlobal(lpInBuffer);
                Marshal.FreeHGlobal(lpOutBuffer);
            }
            else
            {
                Debug.WriteLine("Unable to unlock volume");
                Marshal.FreeHGlobal(lpInBuffer);
                Marshal.FreeHGlobal(lpOutBuffer);
                Win32Helper.CloseHandle(hVolume);
                return;
            }
            Win32Helper.CloseHandle(hVolume);
        }

        /// <summary>
        /// number of free clusters found while processing the bitmap
        /// </summary>
        public long ClusterFreeCount
        {
            // Holds the result of the most recent ProcessBitmap run, or 0 before any bitmap has
            // been processed.
            get { return clusterFreeCount; }
        }

        /// <summary>
        /// Process the free block bitmap byte by byte
        /// </summary>
        /// <param name="bitmapMap"></param>
        /// <param name="freeClusters"></param>
        void ProcessBitmap(
            Win32Helper.VOLUME_BITMAP_BUFFER bitmapMap,
            IList<Win32Helper.VolumeFreeClusters> freeClusters)
        {
            // lcn counts bits across the whole buffer, one bit per cluster, starting at cluster 0.
            uint lcn = 0;
            // The counter is reset so it reflects only this bitmap.
            clusterFreeCount = 0;
            bool allOccupied = false;
            bool chunkInProgress = false;
            Win32Helper.VolumeFreeClusters vfc;
            
            vfc = new Win32Helper.VolumeFreeClusters();
            vfc.StartingCluster.LowPart = 0;
            foreach (byte bitmapByte in bitmapMap.Buffer)
            {
                //probe each bit in the bitmap byte to determine state of cluster
                for (int j = 1; j <= 128; j *= 2)
                {
                    // Bits are tested from the least significant one up, so bit 0 of byte 0 is
                    // cluster 0; a set bit means the cluster is in use and a clear bit means it is
                    // free.
                    allOccupied = ((bitmapByte & j) > 0);
                    if (!allOccupied)
                    {
                        // A clear bit after a used one starts a new run of length 1; a clear bit
                        // inside a run lengthens it. Each free cluster adds 1 to clusterFreeCount.
                        if (!chunkInProgress)
                        {
                            vfc.StartingCluster.LowPart = lcn;
                            vfc.NumberOfClusters.LowPart = 1;
                            clusterFreeCount += 1;
                            chunkInProgress = true;
                        }
                        else
                        { // now get the total count of clusters free
                            vfc.NumberOfClusters.LowPart += 1;
                            clusterFreeCount += 1;
                        }
                    }
                    else
                    {
                        // A used cluster closes the current run and adds it to the list. For byte
                        // 0xF1, bit 0 is used, bits 1 to 3 are free and bit 4 closes the run, so
                        // the list gains a run at cluster 1 with length 3 and the count is 3.
                        if (chunkInProgress)
                        {
                            chunkInProgress = false;
                            freeClusters.Add(vfc);
                        }
                    }
                    lcn += 1;
                }
            }
            // A run that lasts to the end of the bitmap has no used bit to close it, so it is
            // added here.
            if (chunkInProgress)
            {
                freeClusters.Add(vfc);
            }
        }

        /// <summary>
        /// retireves the cluster bitmap information about the specified volume
        /// </summary>
        /// <param name="volumeName"></param>
        /// <param name="volumeSize"></param>
        /// <returns>vector of VolumeFreeClusters</returns>
        public List<Win32Helper.VolumeFreeClusters> GetVolumeBitmap(String volumeName, ref long volumeSize)
        {
            const int ERROR_MORE_DATA = 234;
            List<Win32Helper.VolumeFreeClusters> freeClusters = new List<Win32Helper.VolumeFreeClusters>();
            uint bytesReturned;

            // Read access is enough to fetch the bitmap; if the open fails, an empty list comes
            // back and volumeSize is left unchanged.
            IntPtr hVolume = Win32Helper.CreateFile(volumeName, EnumFileAccess.GENERIC_READ, EnumFileShare.FILE_SHARE_READ | EnumFileShare.FILE_SHARE_WRITE, 0, EnumFileCreation.OPEN_EXISTING, (FileAttributes)0, 0);
            if (hVolume.ToInt32() == -1)
                return freeClusters;

            // start at LCN 0
            byte[] startingLcn = new byte[8];
            // First try with 64 KiB; after the 16-byte header, that holds bits for 524,160
            // clusters.
            uint bufSize = 64 * 1024;
            IntPtr outBuffer = Marshal.AllocHGlobal((int)bufSize);

            bool result = Win32Helper.DeviceIoControl(hVolume, Win32Helper.FSCTL_GET_VOLUME_BITMAP, startingLcn, 8, outBuffer, bufSize, out bytesReturned, 0);
            // When the buffer is too small, the call still fills the header, and its second 8-byte
            // field holds the total bitmap size in clusters.
            if (!result && Marshal.GetLastWin32Error() == ERROR_MORE_DATA)
            {
                // the header already holds the size of the whole bitmap
                long bitmapSize = Marshal.ReadInt64(outBuffer, 8);
                Marshal.FreeHGlobal(outBuffer);
                // The new buffer is the 16-byte header plus one byte per 8 clusters, rounded up;
                // 1,000,001 clusters need 125,001 bytes, so 125,017 in all.
                bufSize = (uint)(16 + (bitmapSize + 7) / 8);
                outBuffer = Marshal.AllocHGlobal((int)bufSize);
                result = Win32Helper.DeviceIoControl(hVolume, Win32Helper.FSCTL_GET_VOLUME_BITMAP, startingLcn, 8, outBuffer, bufSize, out bytesReturned, 0);
            }

            if (result)
            {
                // volumeSize receives the number of clusters covered by the bitmap, not a byte
                // count.
                volumeSize = Marshal.ReadInt64(outBuffer, 8);
                Win32Helper.VOLUME_BITMAP_BUFFER bitmapMap = new Win32Helper.VOLUME_BITMAP_BUFFER();
                bitmapMap.Buffer = new byte[(volumeSize + 7) / 8];
                // Copies only the bitmap bytes that follow the 16-byte header into the managed
                // array that ProcessBitmap reads.
                Marshal.Copy(new IntPtr(outBuffer.ToInt64() + 16), bitmapMap.Buffer, 0, bitmapMap.Buffer.Length);
                ProcessBitmap(bitmapMap, freeClusters);
            }
            else
            {
                Debug.WriteLine("Unable to read volume bitmap");
            }

            // The buffer and the handle are released whether or not the bitmap could be read.
            Marshal.FreeHGlobal(outBuffer);
            Win32Helper.CloseHandle(hVolume);
            return freeClusters;
        }
      
        /// <summary>
        /// invokes the device IO CTL
        /// </summary>
        /// <param name="hFile"></param>
        /// <param name="constant"></param>
        /// <param name="li"></param>
        /// <param name="size"></param>
        /// <param name="status"></param>
        /// <param name="inSize"></param>
        /// <returns></returns>
        IntPtr InvokeDeviceIOControl(IntPtr hFile,
                                            UInt32 constant,
                                            Win32Helper.LARGE_INTEGER li,
                                            ref uint size,
                                            ref int status,
                                            UInt32 inSize)
        {
            IntPtr outBuffer;

            // Marshal the STARTING_LCN_INPUT_BUFFER to pointer
            IntPtr lpInBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(li));
            // Copies the 8-byte starting value into unmanaged memory for use as the input buffer.
            Marshal.StructureToPtr(li, lpInBuffer, true);

            bool status2;
            // size is passed as the output buffer size and is then overwritten with the number of
            // bytes actually returned.
            status2 = Win32Helper.DeviceIoControl(hFile,
                                                 constant,
                                                 lpInBuffer,
                                                 8,
                                                 out outBuffer,
                                                 size,
                                                 out size,
                                                 0);

            // The input copy is freed right after the call; only the output pointer is returned.
            Marshal.FreeHGlobal(lpInBuffer);

            return outBuffer;
        }
    }
}
