// A stand-in for consolefilemonitor.exe, the external drive checker that DriveCheck's ProcessRunner starts.
// It reads its one input line, walks the files under the drive (or folder) it is given without leaving
// that filesystem, prints the stage lines (Running Classifier n/3 "...") and percent lines (NN% ) that
// ProcessRunner parses, prints a line for each entry it cannot read and each broken link, and exits 0
// when it finds none and 3 when it finds some. -RETINACHECK checks again the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Unix;
using Mono.Unix.Native;

internal static class Program
{
    private static TextWriter output;

    private static int problems;

    private static int lastPercent;

    private static int Main(string[] args)
    {
        output = new StreamWriter(Console.OpenStandardOutput(), Encoding.GetEncoding(850)) { AutoFlush = true };
        Console.In.ReadLine();
        string root = args[0].EndsWith(":") ? args[0] + "\\" : args[0];

        Statvfs fs;
        Syscall.statvfs(root, out fs);
        long estimate = Math.Max(1, (long)(fs.f_files - fs.f_ffree));
        var files = new List<UnixFileSystemInfo>();
        var links = new List<UnixSymbolicLinkInfo>();

        StartStage(1, "Reading folders");
        long device = new UnixDirectoryInfo(root).Device;
        var folders = new Stack<string>();
        folders.Push(root);
        long seen = 0;
        while (folders.Count > 0)
        {
            string folder = folders.Pop();
            UnixFileSystemInfo[] entries;
            try
            {
                entries = new UnixDirectoryInfo(folder).GetFileSystemEntries();
            }
            catch (Exception e)
            {
                Problem("Cannot read folder: " + folder + " (" + e.Message + ")");
                continue;
            }
            foreach (UnixFileSystemInfo entry in entries)
            {
                if (entry.IsSymbolicLink)
                    links.Add((UnixSymbolicLinkInfo)entry);
                else if (!entry.IsDirectory)
                    files.Add(entry);
                else if (entry.Device == device)
                    folders.Push(entry.FullName);
            }
            seen += entries.Length;
            ShowPercent(seen, estimate);
        }
        ShowPercent(1, 1);

        StartStage(2, "Checking files");
        for (int i = 0; i < files.Count; i++)
        {
            if (!files[i].CanAccess(AccessModes.R_OK))
                Problem("Cannot read file: " + files[i].FullName);
            ShowPercent(i + 1, files.Count);
        }
        ShowPercent(1, 1);

        StartStage(3, "Checking links");
        for (int i = 0; i < links.Count; i++)
        {
            Stat target;
            if (Syscall.stat(links[i].FullName, out target) != 0)
                Problem("Broken link: " + links[i].FullName + " -> " + links[i].ContentsPath);
            ShowPercent(i + 1, links.Count);
        }
        ShowPercent(1, 1);

        return problems == 0 ? 0 : 3;
    }

    private static void StartStage(int stage, string name)
    {
        lastPercent = -1;
        output.WriteLine("Running Classifier " + stage + "/3 \"" + name + "\"");
    }

    /// <summary>Prints a percent line each time the stage passes another tenth.</summary>
    private static void ShowPercent(long done, long total)
    {
        int percent = (int)Math.Min(100, done * 100 / total) / 10 * 10;
        if (percent > lastPercent)
        {
            lastPercent = percent;
            output.WriteLine(percent + "% ");
        }
    }

    private static void Problem(string line)
    {
        problems++;
        output.WriteLine(line);
    }
}
