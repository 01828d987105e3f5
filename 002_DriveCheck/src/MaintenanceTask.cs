/// <summary>
/// Lists six task kinds; no values are assigned, so they number 0 through 5.
/// </summary>
public enum MaintenanceTask
{
	Pausing,
	Stopping,
	TempCleaning,
	PreciseDefrag,
	FolderVisualizer,
	RegDefrag
}
