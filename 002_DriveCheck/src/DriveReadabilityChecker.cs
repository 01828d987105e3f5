/*
 * Treats a drive as readable only if both its format name and its total size can be read without
 * an exception.
 */
using System.IO;

internal sealed class DriveReadabilityChecker {
  public DriveReadabilityChecker() {

  }

  public static bool IsDriveReadable( System.IO.DriveInfo driveInfo ) {
    try {
      string dummy = driveInfo.DriveFormat;
      long dummyInt = driveInfo.TotalSize;
    } catch {
      return false;
    }
    return true;
  }
}
