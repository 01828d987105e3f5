using System;
using System.Text;

namespace DriveCheck.Helper
{
    /// <summary>
    /// Encode-Methode that makes a given string safe it to safe XML format...
    /// </summary>
    public static class Encode
    {
        /// <summary>
        /// Converts to UTF-16LE bytes and then Base64, so "ab" becomes "YQBiAA==". A null input
        /// throws.
        /// </summary>
        public static string ToUnicode(string textToEncode)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(textToEncode);
            return Convert.ToBase64String(bytes);
        }
    }
}
