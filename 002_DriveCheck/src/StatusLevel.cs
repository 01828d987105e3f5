/// <summary>
/// Three traffic-light levels; red is 0, so default(StatusLevel) reads as red.
/// </summary>
public enum StatusLevel
{
	red,
	yellow,
	green
}
