namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Where a store keeps its entries. File is the plain file store, which is the XML file.
    /// </summary>
    public enum ManagerType
    {
        XmlFile,
        IniFile,
        Registry,
        MsAccessDb,
        File = XmlFile
    }
}
