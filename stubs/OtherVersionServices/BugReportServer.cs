// A stand-in for the maker's bug-report service, which receives the reports of crashed programs.
// It files each report as a text file in its folder (under the temp folder) and answers with the
// report's name, as a ticket.
using System;
using System.IO;

namespace BugReportService
{
    public static class BugReportServer
    {
        public static string ReportFolder = Path.Combine(Path.GetTempPath(), "BugReportService");

        public static string Submit(string product, string report)
        {
            Directory.CreateDirectory(ReportFolder);
            string name = product + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt";
            File.WriteAllText(Path.Combine(ReportFolder, name), report);
            return "Report received: " + name;
        }
    }
}
