namespace DriveCheck
{
    /// <summary>Message boxes of the other version: nothing in the build reads what Init would find out, so it has nothing to do.</summary>
    static class Win7MessageBox
    {
        public static void Init()
        {
        }
    }
}
