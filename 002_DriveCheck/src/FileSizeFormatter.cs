public sealed class FileSizeFormatter
{
	public FileSizeFormatter()
	{
	}

	/// <summary>
	/// Picks the largest power-of-1024 unit reached; 1536 gives 1.5 in the KB format, and values
	/// below 1024, negatives included, stay unscaled.
	/// </summary>
	public static string FormatByteSize(long byteCount)
	{
		const long gB = 1024 * 1024 * 1024;
		const long mB = 1024 * 1024;
		const long Kb = 1024;
		if(byteCount / gB >= 1)
			return string.Format(StringTable.GetString(-14518876), (byteCount * 1.0f) / gB);
		if(byteCount / mB >= 1)
			return string.Format(StringTable.GetString(-14518854), (byteCount * 1.0f) / mB);
		if(byteCount / Kb >= 1)
			return string.Format(StringTable.GetString(-14518904), (byteCount * 1.0f) / Kb);
		else
			return string.Format(StringTable.GetString(-14518882), byteCount);
	}
}
