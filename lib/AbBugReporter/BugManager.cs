using System;
using BugReportService;

namespace AbBugReporter
{
    /// <summary>An exception of the program, and where its reports come from and are logged.</summary>
    public class ApplicationException : Exception
    {
        public enum ClientApp
        {
            DriveCheck
        }

        public static ClientApp ActualClientApp;
        public static string LocalLogDirectory;

        public ApplicationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Turns an exception into a report and sends it to the bug-report service.</summary>
    public static class BugManager
    {
        /// <summary>The exception wrapped with the program, system and time it happened in, as the report's head.</summary>
        public static Exception DumpCurrExceptionStackWithAdditionalInfos(Exception ex)
        {
            string infos = "Program: " + ApplicationException.ActualClientApp + ", OS: " + Environment.OSVersion
                + ", CLR: " + Environment.Version + ", time: " + DateTime.Now.ToString("o");
            return new ApplicationException(infos, ex);
        }

        /// <summary>
        /// Sends the report and gives the service's answer and the report text. Without the dialog
        /// (forceDialog false) the user is not asked, so search (look the error up online) is false.
        /// </summary>
        public static void GetResponse(Exception ex, bool forceDialog, out string response, out string extendedInfo, out bool search)
        {
            extendedInfo = ex == null ? "(no exception object)" : ex.ToString();
            response = BugReportServer.Submit(ApplicationException.ActualClientApp.ToString(), extendedInfo);
            search = false;
        }
    }

    public static class ExceptionManager
    {
        public static void GetResponse(Exception ex, bool forceDialog, out string response, out string bugreportInfos)
        {
            bool search;
            BugManager.GetResponse(ex, forceDialog, out response, out bugreportInfos, out search);
        }
    }
}
