/// <summary>
/// Delegate type for handlers that take one LabelInfo and return nothing.
/// </summary>
public delegate void StatusChangedHandler(LabelInfo info);
