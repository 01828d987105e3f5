/*
 * Drive-check states numbered 0 to 10 by declaration order: first unknown, not installed and three
 * traffic-light levels, then clean-or-not pairs per check.
 */
namespace DriveCheck.Tips
{
    public enum WashAndGoStatus
    {
        STATUS_UNKNOWN,
        STATUS_NOT_INSTALLED,
        STATUS_GREEN,
        STATUS_YELLOW,
        STATUS_RED,
        FragmentationClean,
        FragmentationFrag,
        GarbageClean,
        GarbageDirty,
        ErrorClean,
        ErrorFragmented
    }
}
