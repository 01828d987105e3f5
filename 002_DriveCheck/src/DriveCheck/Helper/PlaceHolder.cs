using System.Text;

namespace DriveCheck.Helper
{
    /// <summary>Tags for link parameters.</summary>
    static class PlaceHolder
    {
        private const string Digits = "0123456789abcdefghijklmnopqrstuvwxyz";

        /// <summary>Each character's code as two base-36 digits, e.g. "A" (65) gives "1t".</summary>
        public static string Base36(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                result.Append(Digits[c / 36 % 36]).Append(Digits[c % 36]);
            }
            return result.ToString();
        }
    }
}
