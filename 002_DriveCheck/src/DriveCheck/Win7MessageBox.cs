using System;

namespace DriveCheck
{
    /// <summary>Message boxes of the other version: Init finds out whether the system has Windows 7's dialogs (version 6.1 or later).</summary>
    static class Win7MessageBox
    {
        public static bool IsWin7 { get; private set; }

        public static void Init()
        {
            Version version = Environment.OSVersion.Version;
            IsWin7 = Environment.OSVersion.Platform == PlatformID.Win32NT && version >= new Version(6, 1);
        }
    }
}
