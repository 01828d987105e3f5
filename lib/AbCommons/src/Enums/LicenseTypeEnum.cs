namespace AbCommons.Enums
{
    public enum LicenseTypeEnum
    {
        NONE = 0,
        Freeware = 1,
        // DriveCheck's update check casts 200; named so UpdateInfo XML can carry it.
        Lite = 200
    }
}
