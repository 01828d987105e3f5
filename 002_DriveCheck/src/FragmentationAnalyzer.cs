/*
 * Reads disk layout data through DeviceIoControl. GetFileLayout lists a file's cluster extents
 * with FSCTL_GET_RETRIEVAL_POINTERS, GetFreeSpaceRuns walks a volume's allocation bitmap with
 * FSCTL_GET_VOLUME_BITMAP and turns clear bits into free runs, and MoveClusters issues
 * FSCTL_MOVE_FILE. Both readers go through QueryDevice, which allocates an unmanaged buffer for
 * each call and passes ERROR_MORE_DATA back so the caller repeats from a later start. The instance
 * fields hold scan state that carries across the bitmap chunks of one volume, and scannedClusters
 * also carries across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

public sealed class FragmentationAnalyzer
{
  /// <summary>
  /// These are the Win32 control codes and CreateFile flags. ERROR_MORE_DATA (234) means the output
  /// buffer held only part of the answer.
  /// </summary>
  private const uint FSCTL_GET_VOLUME_BITMAP = 0x9006F;
  private const uint FSCTL_GET_RETRIEVAL_POINTERS = 0x90073;
  private const uint FSCTL_MOVE_FILE = 0x90074;
  private const uint GENERIC_READ = 0x80000000;
  private const uint FILE_READ_ATTRIBUTES = 0x80;
  private const uint FILE_WRITE_ATTRIBUTES = 0x100;
  private const uint FILE_SHARE_READ = 0x1;
  private const uint FILE_SHARE_WRITE = 0x2;
  private const uint OPEN_EXISTING = 3;
  private const int ERROR_MORE_DATA = 234;

  /// <summary>
  /// Length of the free run being built. It lives on the instance so a run that crosses a chunk
  /// boundary continues in the next CollectFreeRuns call.
  /// </summary>
  private int freeRunLength;
  /// <summary>
  /// Only ever incremented and never reset by this class, so it accumulates over every scan the
  /// instance performs.
  /// </summary>
  private long scannedClusters;
  /// <summary>
  /// Low half of the cluster where the next run would start. It is reset only when a chunk begins
  /// at LCN 0.
  /// </summary>
  private int currentCluster;

  public FragmentationAnalyzer()
  {
  }

  /// <summary>
  /// Tries to open with attribute rights first and falls back to GENERIC_READ; IsOpened records
  /// whether the first attempt worked. If both attempts fail, the info comes back with RunCount 0
  /// and Runs still as the preset 512-slot array.
  /// </summary>
  public DiskInterop.FileExtentInfo GetFileLayout( string file )
  {
    DiskInterop.RetrievalPointers pointers = new DiskInterop.RetrievalPointers();
    long copied = 0;
    DiskInterop.LargeInt startVcn;
    int lastError = 0;
    DiskInterop.FileExtentInfo info = new DiskInterop.FileExtentInfo();
    info.Runs = new DiskInterop.ClusterExtent[512];
    info.Path = file;

    IntPtr fileHandle = DiskInterop.KernelMethods.CreateFile(
          file,
          FILE_READ_ATTRIBUTES | FILE_WRITE_ATTRIBUTES,
          FILE_SHARE_READ | FILE_SHARE_WRITE,
          IntPtr.Zero,
          OPEN_EXISTING,
          0,
          IntPtr.Zero );

    // -1 is INVALID_HANDLE_VALUE.
    if( fileHandle.ToInt64() == -1 )
    {
      info.IsOpened = false;
      fileHandle = DiskInterop.KernelMethods.CreateFile(
            file,
            GENERIC_READ,
            FILE_SHARE_READ | FILE_SHARE_WRITE,
            IntPtr.Zero,
            OPEN_EXISTING,
            0,
            IntPtr.Zero );
      if( fileHandle.ToInt64() == -1 )
        return info;
    }
    else
    {
      info.IsOpened = true;
    }

    startVcn.High = 0;
    startVcn.Low = 0;
    // Each pass asks for extents from startVcn onward, and the loop repeats while the driver
    // reports ERROR_MORE_DATA. Any other failed query breaks out and keeps what has been gathered
    // so far.
    do
    {
      uint bytesReturned = 0;
      IntPtr p = QueryDevice( fileHandle, FSCTL_GET_RETRIEVAL_POINTERS, startVcn, ref bytesReturned, ref lastError, 8208 );
      if( p == IntPtr.Zero )
        break;
      // Saved because p is advanced past each field below, and the original address is needed to
      // free the buffer.
      long bufferStart = p.ToInt64();

      pointers.ExtentCount = (int)Marshal.PtrToStructure( p, typeof( int ) );
      p = IntPtr.Add( p, 4 );

      long startingVcn = (long)Marshal.PtrToStructure( p, typeof( long ) );
      pointers.StartingVcn = LargeIntConverter.FromLong( startingVcn );
      // Extent keeps the starting VCN from the first pass that returns a non-zero value; a zero
      // value leaves it open to be set by a later pass.
      if( info.Extent.High == 0 && info.Extent.Low == 0 )
        info.Extent = pointers.StartingVcn;

      p = IntPtr.Add( p, 8 );

      // Rejects a reply with 500 or more extents. It frees the buffer and closes the handle first,
      // so neither is left open when the exception leaves.
      if( pointers.ExtentCount >= 500 )
      {
        Marshal.FreeHGlobal( new IntPtr( bufferStart ) );
        DiskInterop.KernelMethods.CloseHandle( fileHandle );
        throw new Exception( StringTable.GetString( -14518791 ) );
      }

      pointers.Extents = new DiskInterop.ClusterExtent[pointers.ExtentCount];
      for( int i = 0; i < pointers.ExtentCount; i++ )
      {
        long value = (long)Marshal.PtrToStructure( p, typeof( long ) );
        pointers.Extents[i].Begin = LargeIntConverter.FromLong( value );
        p = IntPtr.Add( p, 8 );
        LargeIntConverter.SwapParts( ref pointers.Extents[i].Begin );

        value = (long)Marshal.PtrToStructure( p, typeof( long ) );
        pointers.Extents[i].Finish = LargeIntConverter.FromLong( value );
        p = IntPtr.Add( p, 8 );
        LargeIntConverter.SwapParts( ref pointers.Extents[i].Finish );
      }

      // Runs is regrown to exactly RunCount on each pass, keeping the runs already copied. For
      // example, passes of 3 and then 4 extents give a 7-slot array, while copied moves 0, then 3,
      // then 7.
      if( pointers.ExtentCount > 0 )
      {
        info.RunCount = info.RunCount + pointers.ExtentCount;
        DiskInterop.ClusterExtent[] grown = new DiskInterop.ClusterExtent[info.RunCount];
        if( info.Runs != null )
          Array.Copy( info.Runs, grown, Math.Min( info.Runs.Length, grown.Length ) );
        info.Runs = grown;

        if( pointers.ExtentCount > 512 )
        {
          Array.Copy( pointers.Extents, 0L, info.Runs, copied, 8192L );
          copied += 512;
        }
        else if( pointers.ExtentCount != 0 )
        {
          Array.Copy( pointers.Extents, 0L, info.Runs, copied, pointers.ExtentCount );
          copied += pointers.ExtentCount;
        }

        // The next query starts from the last extent's Begin value.
        startVcn.Low = pointers.Extents[pointers.Extents.Length - 1].Begin.Low;
        startVcn.High = pointers.Extents[pointers.Extents.Length - 1].Begin.High;
      }

      p = new IntPtr( bufferStart );
      Marshal.FreeHGlobal( p );
    }
    while( lastError == ERROR_MORE_DATA );

    DiskInterop.KernelMethods.CloseHandle( fileHandle );
    return info;
  }

  /// <summary>
  /// Fills a move request and pins it so its address stays fixed during the call. Returns 1 on
  /// success and 0 on failure.
  /// </summary>
  private int MoveClusters( IntPtr volumeHandle, IntPtr fileHandle, DiskInterop.LargeInt startingVcn, uint clusterCount, DiskInterop.LargeInt targetLcn )
  {
    DiskInterop.MoveFileInput input = new DiskInterop.MoveFileInput();
    input.FileHandle = fileHandle;
    input.ClusterCount = (int)clusterCount;
    input.TargetLcn = LargeIntConverter.ToLong( targetLcn );
    input.StartingVcn = LargeIntConverter.ToLong( startingVcn );

    // Pinning boxes the struct, so the driver reads that boxed copy; the pin is released right
    // after the call.
    GCHandle pinned = GCHandle.Alloc( input, GCHandleType.Pinned );
    IntPtr inBuffer = pinned.AddrOfPinnedObject();
    uint inSize = (uint)Marshal.SizeOf( input );
    uint bytesReturned = 0;
    bool success = DiskInterop.KernelMethods.DeviceIoControl( volumeHandle, FSCTL_MOVE_FILE, inBuffer, inSize, IntPtr.Zero, 0, out bytesReturned, IntPtr.Zero );
    pinned.Free();

    if( !success )
      return 0;
    return 1;
  }

  /// <summary>
  /// Joins a string-table prefix to the volume name and opens it for reading with shared access. On
  /// failure it returns INVALID_HANDLE_VALUE (-1), which callers must test.
  /// </summary>
  public IntPtr OpenVolume( string volume )
  {
    return DiskInterop.KernelMethods.CreateFile(
          StringTable.GetString( -14518825 ) + volume,
          GENERIC_READ,
          FILE_SHARE_READ | FILE_SHARE_WRITE,
          IntPtr.Zero,
          OPEN_EXISTING,
          0,
          IntPtr.Zero );
  }

  public void CloseVolume( IntPtr volumeHandle )
  {
    DiskInterop.KernelMethods.CloseHandle( volumeHandle );
  }

  public long GetScannedClusters()
  {
    return scannedClusters;
  }

  /// <summary>
  /// Walks one bitmap chunk, where a set bit marks a used cluster and a clear bit a free one. Each
  /// stretch of clear bits that a set bit closes becomes a FreeRun in runs.
  /// </summary>
  private void CollectFreeRuns( DiskInterop.VolumeBitmap bitmap, IList<DiskInterop.FreeRun> runs )
  {
    byte[] masks = new byte[8];
    long bitCount;
    // masks[i] is the bit for cluster i within a byte, lowest bit first: 1, 2, 4, up to 128.
    for( int i = 0; i < 8; i++ )
      masks[i] = (byte)Math.Pow( 2, i );

    // A chunk is capped at 32768 bits (4096 bytes); a smaller bitmap is read to its own length.
    // For example, Total.Low 1000 gives 1000 bits, and 100000 gives 32768.
    if( bitmap.Total.Low / 8 < 4096 )
      bitCount = bitmap.Total.Low;
    else
      bitCount = 32768;

    // State resets only on the chunk that starts at LCN 0, so a run still open at the end of one
    // chunk continues into the next.
    if( bitmap.StartLcn.High == 0 && bitmap.StartLcn.Low == 0 )
    {
      currentCluster = 0;
      freeRunLength = 0;
    }

    for( int bit = 0; bit < bitCount; bit++ )
    {
      if( (bitmap.Bitmap[bit / 8] & masks[bit % 8]) == masks[bit % 8] )
      {
        // A used cluster closes any open free run: the run is recorded at currentCluster, which
        // then jumps past it before the used cluster is counted. For example, bits 0,0,1 record
        // Start 0, Length 2 and leave currentCluster at 3.
        if( freeRunLength != 0 )
        {
          DiskInterop.FreeRun run = new DiskInterop.FreeRun();
          run.Length = freeRunLength;
          run.Start.High = bitmap.StartLcn.High;
          run.Start.Low = currentCluster;
          runs.Add( run );
          scannedClusters++;
          currentCluster += freeRunLength;
          freeRunLength = 0;
        }
        currentCluster++;
      }
      else
      {
        freeRunLength++;
        scannedClusters++;
      }
    }

    // When there is only one short chunk, a free run still open at its end is flushed as the last
    // run.
    if( bitmap.Total.Low / 8 < 4096 )
    {
      if( freeRunLength != 0 )
      {
        DiskInterop.FreeRun lastRun = new DiskInterop.FreeRun();
        lastRun.Length = freeRunLength;
        lastRun.Start.High = bitmap.StartLcn.High;
        lastRun.Start.Low = currentCluster;
        runs.Add( lastRun );
        currentCluster += freeRunLength;
        return;
      }

      if( runs.Count > 0 )
        runs.RemoveAt( runs.Count - 1 );
    }
  }

  /// <summary>
  /// Returns null when the volume cannot be opened. totalClusters is set from the first reply's
  /// bitmap size and stays 0 if no query succeeds.
  /// </summary>
  public List<DiskInterop.FreeRun> GetFreeSpaceRuns( string volume, ref long totalClusters )
  {
    List<DiskInterop.FreeRun> runs = new List<DiskInterop.FreeRun>();
    DiskInterop.LargeInt startLcn = new DiskInterop.LargeInt();
    uint bytesReturned = 0;
    int lastError = 0;

    IntPtr volumeHandle = OpenVolume( volume );
    // A handle of zero or of -1 is treated as a failure to open.
    if( volumeHandle == IntPtr.Zero || volumeHandle.ToInt64() == -1 )
      return null;

    totalClusters = 0;
    do
    {
      DiskInterop.VolumeBitmap bitmap = new DiskInterop.VolumeBitmap();
      IntPtr p = QueryDevice( volumeHandle, FSCTL_GET_VOLUME_BITMAP, startLcn, ref bytesReturned, ref lastError, 4112 );
      if( p == IntPtr.Zero )
        break;

      bitmap.StartLcn = LargeIntConverter.FromLong( (long)Marshal.PtrToStructure( p, typeof( long ) ) );
      p = IntPtr.Add( p, 8 );

      long bitmapSize = (long)Marshal.PtrToStructure( p, typeof( long ) );
      bitmap.Total = LargeIntConverter.FromLong( bitmapSize );
      if( totalClusters == 0 )
        totalClusters = bitmapSize;

      // Caps the size before the int cast below, so the byte count cannot overflow.
      if( bitmapSize > int.MaxValue )
        bitmapSize = int.MaxValue;

      // One byte more than size/8 covers a partial last byte, capped at 4096 bytes to match the
      // 32768-bit chunk that CollectFreeRuns reads. For example, 1000 bits need 126 bytes.
      int byteCount = Math.Min( (int)(bitmapSize / 8) + 1, 4096 );
      IntPtr bitmapData = IntPtr.Add( p, 8 );
      bitmap.Bitmap = new byte[byteCount];
      Marshal.Copy( bitmapData, bitmap.Bitmap, 0, byteCount );

      CollectFreeRuns( bitmap, runs );

      // Moves on by one 32768-cluster chunk for the next query; only the low half advances.
      startLcn.Low = startLcn.Low + 32768;
      // p points at the size field, 8 bytes past the buffer start, so it steps back before
      // freeing.
      p = IntPtr.Subtract( p, 8 );
      Marshal.FreeHGlobal( p );
    }
    while( lastError == ERROR_MORE_DATA );

    CloseVolume( volumeHandle );
    return runs;
  }

  /// <summary>
  /// lastError carries the outcome, and ERROR_MORE_DATA tells callers to query again. A call that
  /// fails otherwise returns IntPtr.Zero, as its buffer holds nothing. The caller must free a
  /// returned buffer with FreeHGlobal.
  /// </summary>
  private IntPtr QueryDevice( IntPtr handle, uint controlCode, DiskInterop.LargeInt start, ref uint bytesReturned, ref int lastError, uint bufferSize )
  {
    // The 64-bit start position is the input buffer for both control codes used here.
    long input = LargeIntConverter.ToLong( start );

    GCHandle pinned = GCHandle.Alloc( input, GCHandleType.Pinned );
    IntPtr inBuffer = pinned.AddrOfPinnedObject();
    // A fresh buffer is allocated for each call. On success or ERROR_MORE_DATA it passes to the
    // caller, who must free it.
    IntPtr outBuffer = Marshal.AllocHGlobal( (int)bufferSize );

    bool success = DiskInterop.KernelMethods.DeviceIoControl( handle, controlCode, inBuffer, (uint)Marshal.SizeOf( input ), outBuffer, bufferSize, out bytesReturned, IntPtr.Zero );
    // Read immediately after the call, before any other interop can overwrite the last error.
    lastError = Marshal.GetLastWin32Error();
    pinned.Free();

    if( !success && lastError != ERROR_MORE_DATA )
    {
      Marshal.FreeHGlobal( outBuffer );
      return IntPtr.Zero;
    }
    return outBuffer;
  }
}
