namespace DriveCheck.Helper
{
    /// <summary>String comparisons.</summary>
    public static class STRING
    {
        /// <summary>True when text equals any of the given strings.</summary>
        public static bool STREQAT(string text, params string[] candidates)
        {
            return System.Array.IndexOf(candidates, text) >= 0;
        }
    }
}
