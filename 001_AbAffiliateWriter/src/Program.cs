/*
 * Reads an affiliate code from an installer's file name and saves it as the "Affiliate" entry of a
 * settings store, with the store's name, kind and the installer path given as arguments. Any
 * exception is swallowed, so failures end silently.
 */
using System.IO;
using System.Text.RegularExpressions;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;

namespace AbAffiliateWriter
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Exactly three arguments are required; any other count exits without writing
                // anything.
                if (args.Length != 3)
                    return;

                string managerName = args[0];
                string managerType = args[1];
                string installerPath = args[2];

                ManagerType type;

                switch (managerType)
                {
                    case "xml":
                        type = ManagerType.XmlFile;
                        break;
                    case "ini":
                        type = ManagerType.IniFile;
                        break;
                    case "registry":
                        type = ManagerType.Registry;
                        break;
                    case "msaccess":
                        type = ManagerType.MsAccessDb;
                        break;
                    // An unrecognised kind falls back to the XML store.
                    default:
                        type = ManagerType.XmlFile;
                        break;
                }

                if (string.IsNullOrEmpty(managerName))
                    return;

                var settingsKeeper = new SettingsKeeper(type, managerName);

                // Keeping only the file name stops hyphens in folder names from reaching the
                // match.
                installerPath = Path.GetFileName(installerPath);

                string affiliate = "";

                // The greedy first part makes the group take the text after the last hyphen, so
                // "app-v2-abc.exe" gives "abc"; with no match the entry is set to an empty string.
                var matcher = new Regex(".*-(?<affiliate>.*)\\.exe");
                var matchResult = matcher.Match(installerPath);
                if (matchResult.Success)
                    affiliate = matchResult.Groups["affiliate"].Value;

                settingsKeeper.SetEntry("Affiliate", affiliate);
            }
            catch
            {
                // No user notification of failures
            }
        }
    }
}
