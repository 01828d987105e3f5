public sealed class FileSizeFormatter
{
	public FileSizeFormatter()
	{
	}

	/// <summary>
	/// Picks the largest power-of-1024 unit reached; 1536 gives 1.5 in the KB format, and values
	/// below 1024, negatives included, stay unscaled.
	/// </summary>
	public static string FormatByteSize(long num)
	{
		const long gB = 1024 * 1024 * 1024;
		const long mB = 1024 * 1024;
		const long Kb = 1024;
		if(num / gB >= 1)
			return string.Format(StringTable.GetString(-14518876), (num * 1.0f) / gB);
		if(num / mB >= 1)
			return string.Format(StringTable.GetString(-14518854), (num * 1.0f) / mB);
		if(num / Kb >= 1)
			return string.Format(StringTable.GetString(-14518904), (num * 1.0f) / Kb);
		else
			return string.Format(StringTable.GetString(-14518882), num);
	}
}
