/*
 * Rates how recently Wash and Go last acted, as a green, yellow or red status. getStatus first
 * reads a WashAndGoLastCommand timestamp through SettingsKeeper from the user's registry settings.
 * Only if that gives nothing does it fall back to the first date line of an .idle file next to the
 * schedule file. Both paths compare the time with the current time through GetStatusFromTimeSpan:
 * up to 10 whole minutes is green, 11 to 30 is yellow and more than 30 is red.
 */
using DriveCheck.Helper;
using System;
using System.IO;
using System.Reflection;
using AbSettingsKeeper;
using Microsoft.Win32;
using Application = System.Windows.Forms.Application;

namespace DriveCheck.Tips
{
    class WashAndGoAnalyzer
    {
        /// <summary>
        /// Before major version 6 the file name is ProductName.schedule, otherwise XmlFileName.xml,
        /// inside XmlFilePath under the common application data folder.
        /// </summary>
        private static string GetScheduleFilePath()
        {
            string fileName;
            if (Environment.OSVersion.Version.Major < 6)
            {
                fileName = Application.ProductName + ".schedule";
            }
            else
            {
                fileName = Properties.Settings.Default.XmlFileName + ".xml";
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + Properties.Settings.Default.XmlFilePath + "\\" + fileName;
        }

        private static WashAndGoStatus GetOldStatus()
        {
            // .idle is appended to the whole schedule file name, for example Name.xml.idle.
            var dateLine = getDateLine(GetScheduleFilePath() + ".idle");

            if (dateLine == null)
            {
                // A missing or unreadable file, or one with no usable line, counts as not
                // installed.
                return WashAndGoStatus.STATUS_NOT_INSTALLED;
            }
            while (dateLine.StartsWith("LastSaved"))
            {
                dateLine = getDateLine(GetScheduleFilePath() + ".idle");
                if (dateLine == null)
                {
                    return WashAndGoStatus.STATUS_UNKNOWN;
                }
            }

            DateTime saved;
            if (!DateTime.TryParse(dateLine, out saved))
            {
                // A line that does not parse as a date gives an unknown status, not red.
                return WashAndGoStatus.STATUS_UNKNOWN;
            }

            // get differences in minutes
            var Diff = DateTime.Now - saved;
            return GetStatusFromTimeSpan(Diff);
        }

        private static WashAndGoStatus GetNewStatus()
        {
            var lastCommand = GetDateTimeFromSettingsKeeper();

            if (lastCommand == null)
            {
                return WashAndGoStatus.STATUS_NOT_INSTALLED;
            }

            Application.DoEvents();

            var now = DateTime.Now;

            Application.DoEvents();

            // lastCommand is non-null here, so Value cannot throw.
            TimeSpan sp = now - lastCommand.Value;
            return GetStatusFromTimeSpan(sp);
        }

        private static WashAndGoStatus GetStatusFromTimeSpan(TimeSpan sp)
        {
            WashAndGoStatus Status = WashAndGoStatus.STATUS_GREEN;

            // The minutes are truncated: 10 minutes 59 seconds gives 10, which stays green, and 31
            // minutes gives red. A time in the future gives a negative count, which stays green.
            var minutes = (int)sp.TotalMinutes;
            if (minutes > 10)
            {
                Status = WashAndGoStatus.STATUS_YELLOW;
            }
            if (minutes > 30)
            {
                Status = WashAndGoStatus.STATUS_RED;
            }
            return Status;
        }

        /// <summary>
        /// Returns null when any key on the path is missing or when anything throws, including a
        /// value that Convert.ToDateTime cannot parse. Each of these lets getStatus fall back to
        /// the file.
        /// </summary>
        private static DateTime? GetDateTimeFromSettingsKeeper()
        {
            try
            {
                // The keys are opened with write access, so an account that cannot write to them
                // takes the exception path and returns null.
                using var SoftwareKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (SoftwareKey == null) { return null; }

                using var MakerKey = SoftwareKey.OpenSubKey("ab Soft", true);
                if (MakerKey == null) { return null; }

                using var ProgramKey = MakerKey.OpenSubKey(Properties.Settings.Default.RegKeySettings, true);
                if (ProgramKey == null) { return null; }

	        var SettingsKeeper =
                new SettingsKeeper(
                 Properties.Settings.Default.RegKeySettings,
                 Assembly.GetExecutingAssembly().GetName().Version,
                 Application.StartupPath,
                 "YOUR_SETTINGS_KEY",
                 SettingsKind.SortToRegistry);
                SettingsKeeper.LoadSettings();

                object o = SettingsKeeper.GetPortableSettingsItem("WashAndGoLastCommand");
                if (o == null)
                {
                    return null;
                }

                // The stored item is turned into text first and then parsed as a date.
                return Convert.ToDateTime(o.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static WashAndGoStatus getStatus()
        {
            WashAndGoStatus ret = GetNewStatus();

            // Only a not-installed result triggers the fallback; green, yellow and red from the
            // registry are returned as they are.
            if (ret == WashAndGoStatus.STATUS_NOT_INSTALLED)
            {
                return GetOldStatus();
            }

            return ret;
        }

        /// <summary>
        /// Returns the first line that does not start with LastSaved. It returns null if the file
        /// cannot be opened or has no such line.
        /// </summary>
        private static string getDateLine(string filename)
        {
            string retval;
            StreamReader sr;
            try
            {
                sr = new StreamReader(filename, System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {
                    return null;
            }

            do
            {
                retval = sr.ReadLine();

                if (retval == null)
                {
                    break;
                }

                if (retval.StartsWith("LastSaved"))
                {
                    // Continue jumps to the loop condition, which is true for a LastSaved line, so
                    // the next line is read.
                    continue;
                }

            } while (retval.StartsWith("LastSaved"));
            // The reader is closed only on this path; a ReadLine that throws leaves it open.
            sr.Close();
            return retval;
        }

    }
}
