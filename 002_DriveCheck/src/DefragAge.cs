/// <summary>
/// Age of the last defragmentation, as DefragAgeEvaluator classifies it.
/// </summary>
public enum DefragAge
{
	Unknown,
	Never,
	Recent,
	Moderate,
	Old
}
