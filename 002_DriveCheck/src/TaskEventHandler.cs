/// <summary>
/// Delegate taking a sender object and CommandArgs, returning nothing.
/// </summary>
public delegate void TaskEventHandler(object sender, CommandArgs args);
