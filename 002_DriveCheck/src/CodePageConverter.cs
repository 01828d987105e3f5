using System;
using System.Text;

/// <summary> Wandelt Texte aus der OEM-Codepage 850 um. </summary>
public static class CodePageConverter {
	/// <summary> Wandelt den Text über die Codepage 850 in Unicode um. </summary>
	/// <param name="text"> Der umzuwandelnde Text. </param>
	/// <returns> Der umgewandelte Text mit Zeilenumbruch, oder null wenn kein Text übergeben wurde. </returns>
	public static string ConvertFromOemCodePage(string text) {
		Encoding oemEncoding = Encoding.GetEncoding(850);
		Encoding unicodeEncoding = Encoding.Unicode;
		byte[] oemBytes;
		try {
			// Null text makes GetBytes throw, which returns null; characters missing in code page
			// 850 become '?' under the default fallback.
			oemBytes = oemEncoding.GetBytes(text);
		}
		catch (ArgumentNullException) {
			return null;
		}
		byte[] unicodeBytes = Encoding.Convert(oemEncoding, unicodeEncoding, oemBytes);
		char[] chars = new char[unicodeEncoding.GetCharCount(unicodeBytes, 0, unicodeBytes.Length)];
		unicodeEncoding.GetChars(unicodeBytes, 0, unicodeBytes.Length, chars, 0);
		string result = new string(chars);
		// The line break is appended even for empty text.
		result = result.Replace(StringTable.GetString(-14518820), string.Empty) + Environment.NewLine;
		return result;
	}
}
