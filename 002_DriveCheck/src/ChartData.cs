/// <summary>
/// Block states of the free-space map.
/// </summary>
public enum ChartData
{
	USED,
	UNALLOCATED,
	BAD,
	RESERVED,
	SKIPPED
}
