/*
 * Runs ManualUpdateCheck and its dialog, GuiBasedUpdateCheck, against a local UpdateServer that
 * serves files from a temporary site folder. The constructor starts the server on a free loopback
 * port and makes it the process-wide default web proxy, so every request the update code makes
 * lands on it; Dispose undoes both and deletes the folder. Each test writes an UpdateInfo XML and
 * a language file through Check, then drives the check and asserts on versions, chosen addresses,
 * settings entries or the server's console log. xUnit builds a new instance per test, so each test
 * gets its own site, settings store and server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AbCommons.Enums;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using VelroRix;
using VelroRix.GUI;
using VelroRix.Model;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The update check against the stand-in update server, reached as the proxy (as http_proxy does for the program).
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        private const LicenseTypeEnum LicenseType = (LicenseTypeEnum)200; // as DriveCheck's MainForm
        /// <summary>
        /// Unique per instance so parallel or repeated runs never read each other's files; removed
        /// recursively in Dispose.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "UpdateCheckTests-" + Guid.NewGuid());
        /// <summary>
        /// A uniquely named store starts empty, which the settings-version assertions rely on.
        /// </summary>
        private readonly SettingsKeeper settings = new SettingsKeeper(ManagerType.XmlFile, "UpdateCheckTests-" + Guid.NewGuid());
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can restore the global default.
        /// </summary>
        private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        private readonly UpdateServer.UpdateServer server;

        public UpdateCheckTests()
        {
            // Binding to port 0 lets the OS pick a free port; the probe is stopped again so the
            // server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new UpdateServer.UpdateServer(port, site);
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Stop();
            WebRequest.DefaultWebProxy = oldProxy;
            Directory.Delete(site, true);
        }

        private string UpdateInfoFile(string app)
        {
            // Mirrors the URL path the check requests, updatedata/v2/<app>/UpdateInfo.xml, as the
            // TLS test's log shows.
            string folder = Path.Combine(site, "updatedata", "v2", app);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "UpdateInfo.xml");
        }

        /// <summary>
        /// The check is built with current version 1.6, so a LatestApplicationVersion of 1.6 is not
        /// an update and 2.0 is.
        /// </summary>
        private ManualUpdateCheck Check(UpdateInfo info, string culture = "en", string subculture = "US")
        {
            UpdateInfo.WriteToFile(info, UpdateInfoFile(info.ApplicationName));
            string languageFile = Path.Combine(site, culture + "-" + subculture + ".xml");
            // A minimal language element carries only the culture and subculture that address
            // selection compares.
            File.WriteAllText(languageFile, "<language name=\"test\" culture=\"" + culture + "\" subculture=\"" + subculture + "\" />");
            return new ManualUpdateCheck(info.ApplicationName, 1.6f, LicenseType, new AbFlexTrans.LanguageInfo(languageFile), settings);
        }

        private static WebAddress Address(string culture, string subculture, string language, LicenseTypeEnum type, string url)
        {
            WebAddress a = new WebAddress { Type = type, Url = url };
            a.Language.Culture = culture;
            a.Language.Subculture = subculture;
            a.Language.Language = language;
            return a;
        }

        [Fact]
        public void NoUpdateWhenVersionsAreNotNewer()
        {
            // Equal versions give no major update, and settings version 1.0 against a fresh store
            // gives no settings update.
            ManualUpdateCheck uc = Check(new UpdateInfo { ApplicationName = "App", LatestApplicationVersion = 1.6f, LatestSettingsVersion = 1.0f });

            Assert.True(uc.IsUpdateServiceAvailable());
            uc.DownloadUpdateInfo();
            Assert.False(uc.HasMajorUpdate());
            Assert.False(uc.HasSettingsUpdate());
        }

        // The update info comes from the site's https address: the stand-in logs the CONNECT and the GET over TLS.
        [Fact]
        public void UpdateInfoIsFetchedOverTls()
        {
            ManualUpdateCheck uc = Check(new UpdateInfo { ApplicationName = "App", LatestApplicationVersion = 1.6f });
            TextWriter stdout = Console.Out;
            StringWriter console = new StringWriter();
            // Synchronized because the server may log from its own threads; the finally restores
            // the real console for later tests.
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                Assert.True(uc.IsUpdateServiceAvailable());
                uc.DownloadUpdateInfo();
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // Both IsUpdateServiceAvailable and DownloadUpdateInfo fetch the file, so the
            // CONNECT/GET pair is expected twice.
            string request = "CONNECT www.vendor.example:443\nGET https://www.vendor.example/updatedata/v2/App/UpdateInfo.xml -> " + UpdateInfoFile("App") + "\n";
            Assert.Equal(request + request, console.ToString());
        }

        [Fact]
        public void SettingsUpdateWritesChangesAndClearsCategoryFirst()
        {
            // "old" sits in the cleared category and must vanish; "kept" sits in another category
            // and must survive.
            settings.SetEntry("old", "tips", "1");
            settings.SetEntry("kept", "other", "1");
            UpdateInfo info = new UpdateInfo { ApplicationName = "App", LatestApplicationVersion = 1.6f, LatestSettingsVersion = 2.0f };
            info.SettingChanges.Add(new SettingChanges { Category = "tips" });
            info.SettingChanges[0].Entries.Add(new NameValuePair("interval", "14"));
            // An empty category with clearing turned off adds "news" as an uncategorised entry,
            // read back with the one-argument GetEntry.
            info.SettingChanges.Add(new SettingChanges { Category = "", RemoveAllEntriesOfThisCategoryFirst = false });
            info.SettingChanges[1].Entries.Add(new NameValuePair("news", "on"));
            ManualUpdateCheck uc = Check(info);

            uc.DownloadUpdateInfo();
            Assert.False(uc.HasMajorUpdate());
            Assert.True(uc.HasSettingsUpdate());
            // PerformSettingsUpdate returns the settings version it applied.
            Assert.Equal(2.0f, uc.PerformSettingsUpdate());

            Assert.Null(settings.GetEntry("old", "tips"));
            Assert.Equal("14", settings.GetEntry("interval", "tips").Value);
            Assert.Equal("on", settings.GetEntry("news").Value);
            Assert.NotNull(settings.GetEntry("kept", "other"));
            // A fresh check over the same store sees no settings update, showing the applied
            // version 2.0 was stored in settings.
            ManualUpdateCheck again = Check(info);
            again.DownloadUpdateInfo();
            Assert.False(again.HasSettingsUpdate());
        }

        // Licence type first (or IgnoreType), then culture+subculture, culture, language name, then en-US.
        [Theory]
        [InlineData("de", "AT", "http://www.example.com/de-AT")]
        [InlineData("de", "DE", "http://www.example.com/de")]
        [InlineData("fr", "FR", "http://www.example.com/fr-name")]
        [InlineData("it", "IT", "http://www.example.com/it-IT")]
        [InlineData("ja", "JP", "http://www.example.com/en-US")]
        public void MajorUpdatePicksAddressByLicenceAndLanguage(string culture, string subculture, string expectedUrl)
        {
            // Traces: de-AT matches culture and subculture; de-DE skips the Freeware de-DE entry
            // by licence and falls to culture-only "de"; fr-FR matches only the language-name
            // entry; it-IT matches a Freeware entry because IgnoreType is set; ja-JP matches
            // nothing and gets en-US.
            UpdateInfo info = new UpdateInfo { ApplicationName = "App", LatestApplicationVersion = 2.0f };
            info.WebAddresses.Add(Address("de", "DE", "German - Germany [de-DE]", LicenseTypeEnum.Freeware, "http://www.example.com/freeware-de-DE"));
            info.WebAddresses.Add(Address("de", "", "", LicenseType, "http://www.example.com/de"));
            info.WebAddresses.Add(Address("de", "AT", "German - Austria [de-AT]", LicenseType, "http://www.example.com/de-AT"));
            info.WebAddresses.Add(Address("", "", "French - France [fr-FR]", LicenseType, "http://www.example.com/fr-name"));
            WebAddress anyType = Address("it", "IT", "Italian - Italy [it-IT]", LicenseTypeEnum.Freeware, "http://www.example.com/it-IT");
            anyType.IgnoreType = true;
            info.WebAddresses.Add(anyType);
            info.WebAddresses.Add(Address("en", "US", "English - United States [en-US]", LicenseType, "http://www.example.com/en-US"));
            ManualUpdateCheck uc = Check(info, culture, subculture);

            uc.DownloadUpdateInfo();
            Assert.True(uc.HasMajorUpdate());
            WebAddress chosen = uc.PerformMajorUpdate();
            Assert.Equal(expectedUrl, chosen.Url);
            // None of these addresses sets OpenInExternalBrowser, yet the chosen one reports true.
            Assert.True(chosen.OpenInExternalBrowser);
        }

        [Fact]
        public void MajorUpdateDownloadsSetupInTheDialog()
        {
            // A seeded Random gives the same 300000 bytes every run, so the downloaded copy can be
            // compared byte for byte.
            byte[] setup = new byte[300000];
            new Random(1).NextBytes(setup);
            Directory.CreateDirectory(Path.Combine(site, "downloads"));
            File.WriteAllBytes(Path.Combine(site, "downloads", "setup.exe"), setup);
            UpdateInfo info = new UpdateInfo { ApplicationName = "App", LatestApplicationVersion = 2.0f };
            // With OpenInExternalBrowser false the dialog downloads the setup itself instead of
            // handing the URL to a browser.
            info.WebAddresses.Add(new WebAddress { IgnoreType = true, OpenInExternalBrowser = false, Url = "http://www.vendor.example/downloads/setup.exe" });
            ManualUpdateCheck uc = Check(info);
            string setupFile = Path.GetTempPath() + "obrotia.setup.exe";
            // Deleted first so the final comparison proves this run wrote the file.
            File.Delete(setupFile);
            AbFlexTrans.LanguageInfo english = new AbFlexTrans.AbFlexTrans().GetBestLanguageAutoGuess();

            using (GuiBasedUpdateCheck form = new GuiBasedUpdateCheck(uc, english))
            {
                // Searches nested controls; indexing [0] throws if the dialog has no labelResult.
                Control result = form.Controls.Find("labelResult", true)[0];
                form.Show();
                Stopwatch watch = Stopwatch.StartNew();
                // The form runs on the test thread, so its message loop is pumped by hand until
                // the result label shows or 30 seconds pass; on timeout the text assertion fails.
                while (!result.Visible && watch.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(english.GetEntry("AbCore.VelroRix.MessageSuccessMajorUpdate"), result.Text);
            }
            // Read after the dialog is disposed, when the download must be complete.
            Assert.Equal(setup, File.ReadAllBytes(setupFile));
        }

        [Fact]
        public void FailureWhenUpdateInfoIsUnreadable()
        {
            ManualUpdateCheck uc = Check(new UpdateInfo { ApplicationName = "App" });
            // Overwrites the valid file Check just wrote, so the server returns unparsable
            // content: availability reports false and the download throws.
            File.WriteAllText(UpdateInfoFile("App"), "This is not an UpdateInfo.");

            Assert.False(uc.IsUpdateServiceAvailable());
            Assert.ThrowsAny<Exception>(() => uc.DownloadUpdateInfo());
        }

    }
}
