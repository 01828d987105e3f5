// A stand-in for the program's setup, which the update check downloads and starts on "Close" after a major update.
// The maker's setup can't be had; this one records that it ran, with the time and its arguments, in the file
// Setup/setup.log in the user's local application-data folder (~/.local/share), and exits.
using System;
using System.IO;

internal static class Setup
{
    private static void Main(string[] args)
    {
        string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Setup", "setup.log");
        Directory.CreateDirectory(Path.GetDirectoryName(log));
        File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " setup ran, arguments: " + string.Join(" ", args) + Environment.NewLine);
    }
}
