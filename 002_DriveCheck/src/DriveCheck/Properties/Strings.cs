namespace DriveCheck.Properties
{
    /// <summary>
    /// The string ids of the status boxes. The other version's string table is not in the tree, so each
    /// id gives its own name as its text (as StringTable does with its numbers); the ids stay distinct.
    /// </summary>
    internal static class Strings
    {
        public const string ID_statusUsed = "ID_statusUsed";
        public const string ID_statusUnmovable = "ID_statusUnmovable";
        public const string ID_statusFragmentation = "ID_statusFragmentation";
        public const string ID_statusFree = "ID_statusFree";
        public const string ID_TipControl_FragmentationAutomatic = "ID_TipControl_FragmentationAutomatic";
        public const string ID_TipControl_GarbageAutomatic = "ID_TipControl_GarbageAutomatic";
        public const string ID_TipControl_Garbage = "ID_TipControl_Garbage";
        public const string ID_TipControl_Fragmentation = "ID_TipControl_Fragmentation";
        public const string ID_TipControl_Errors = "ID_TipControl_Errors";
        public const string ID_PurgatioStart = "ID_PurgatioStart";
        public const string ID_PurgatioCanNotStart = "ID_PurgatioCanNotStart";
        public const string ID_Url = "ID_Url";
    }
}
