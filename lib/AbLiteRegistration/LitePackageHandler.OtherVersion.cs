namespace AbLiteRegistration
{
    /// <summary>The lite package's start-up step; nothing in the build reads what it would set up, so Init has nothing to do.</summary>
    public static class LitePackageHandler
    {
        public static void Init()
        {
        }
    }
}
