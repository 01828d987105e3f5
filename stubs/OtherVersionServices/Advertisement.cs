// A stand-in for the maker's advertising service, which hands out the list of partner (MVP)
// addresses the program shows. The service can't be reached here, so the list file is kept as it
// is; a missing one is created empty.
using System;
using System.IO;

namespace AbCommons
{
    public static class AdvertisementControl
    {
        public static string MpvListFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "mpvlist.txt"); }
        }

        public static void UpdateMpvListFileIfNecessary()
        {
            if (!File.Exists(MpvListFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(MpvListFile));
                File.WriteAllText(MpvListFile, "");
            }
        }
    }
}
