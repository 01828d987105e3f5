/*
 * Boots the application: Start initializes the runtime, runs PrepareStart and then calls Main.
 * Main tags bug reports and the local log folder, and hooks UI-thread and AppDomain exception
 * handlers that report the error and then kill the process. It then loads the chosen language,
 * prepares message boxes, the MPV list file, license data and the allowed languages. Last, it
 * starts an STA thread that shows the splash screen and runs frmMain2. Main returns as soon as
 * that thread has started, and the foreground thread keeps the process alive until the form's
 * message loop ends.
 */
#define ERROR_HANDLER
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AbBugReporter;
using DevExpress.LookAndFeel;
using log4net;
using Microsoft.Win32;
using DriveCheckSettings = DriveCheck.Properties.Settings;
using AbLiteRegistration;
using AbCommons;
using System.Threading;
using DriveCheck.Check;
using DriveCheck.GUI;
using AbSettingsKeeper;
using AbFlexTrans;
using ApplicationException = AbBugReporter.ApplicationException;
using Application = System.Windows.Forms.Application;
using System.Reflection;
using PvLogiciels.dotNetProtector;

namespace DriveCheck
{
	public enum SuccessFormEnum
	{
		Analyze,
		Defrag,
		Check,
		PreciseDefrag,
		DefragSystemfiles,
		TempCleaner
	}

	public enum WaitEnum
	{
		Pausing,
		Stopping,
		TempCleaning,
		PreciseDefrag,
		FolderVisualizer,
		RegDefrag,
		SCAN
	}
   
	static partial class Program
	{
		[STAThread] static void Start()
		{
            // the runtime must be initialized asap
            Runtime.ExeInit(typeof(dotNetProtectorCode), IntPtr.Zero, 0);
            // PrepareStart runs before Main, so its work comes before any exception handler is
            // registered in StartCheckDrive.
            PrepareStart();
            Main();
		}

        #region for full version only

		/// <summary>
		/// The logger is named after Program, found through reflection on the declaring type of the
		/// current method.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		public static LanguageInfo language;
		public static SettingsKeeper settingsKeeper;

        #region Exception Handling
		/// <summary>
		/// This might be a slow operation for some network connections, so it is better, if we call it in
		/// a separate thread before the analyze
		/// </summary>
   		private static void BugreportManagerCall(Exception ex)
		{
		    // The exception is logged first, so it is recorded even if the reporting call below
		    // throws; that exception is then swallowed.
		    log.Fatal(ex);
            string response;
            string bugreportInfos;
            try
            {
                const bool forceDialog = false;
                ExceptionManager.GetResponse(ex, forceDialog, out response, out bugreportInfos);
                if (bugreportInfos != null)
                {
                    log.Info(bugreportInfos);
                }
            }
            catch (System.Exception) { }
        }

        private static void StartCheckDrive()
        {
            Thread.CurrentThread.Name = "DriveCheckStartup";

            // Application.ThreadException catches exceptions on threads that run a WinForms
            // message loop, including the Splasher thread that runs frmMain2.
            Application.ThreadException += UIThreadException;
            Application.EnableVisualStyles();
            Application.DoEvents();

            // Exceptions on threads without that routing reach this AppDomain handler instead.
            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledException);
        }

		/// <summary>
		/// Dumps the exception stack with extra information and hands the result to BugManager. If
		/// the dump itself throws, the new exception is reported instead. The finally block kills
		/// the process in every case, so the application never continues after an unhandled UI
		/// exception.
		/// </summary>
		private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
		{
            Exception origException = null;
            try
            {
                try
                {
                    origException = BugManager.DumpCurrExceptionStackWithAdditionalInfos(t.Exception);
                } catch(System.Exception ex) 
                { 
                    log.Error("Exception in unhandled exception treatment"); 
                    origException = ex;
                }
                string response;
                string extendedInfo;
                bool search;
                BugManager.GetResponse(origException, false, out response, out extendedInfo, out search);
                // Pumps pending window messages before the finally block kills the process.
                Application.DoEvents();
            }
            catch (Exception) { }
            finally
            {
                Process.GetCurrentProcess().Kill(); // Unstable state, restart needed on windows 7 for mutex recreation
            }
		}

        private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is cast with as, so a thrown object that is not an Exception arrives
            // as a null Exception.
            UIThreadException(sender, new ThreadExceptionEventArgs(e.ExceptionObject as Exception));
            Process.GetCurrentProcess().Kill(); // Unstable state, restart needed on windows 7 for mutex recreation
        }
        #endregion

        static void Main()
        {
			// The client app and the log directory are set before the handlers are hooked, so any
			// report from here on carries them.
			ApplicationException.ActualClientApp = ApplicationException.ClientApp.DriveCheck;
			ApplicationException.LocalLogDirectory = Application.StartupPath;

			log.Info("===> Main() start application: " + Util.GetTimeStamp());

            StartCheckDrive();

			// Any language other than "en" loads that language into the language field; "en"
			// reverts to English and leaves language null.
			if (DriveCheckSettings.Default.ProgramLanguage != "en") {
				language = LanguageHandler.LoadInitial(DriveCheckSettings.Default.ProgramLanguage);
			} else {
				LanguageHandler.RevertToEnglish();
				language = null;
			}

			Application.EnableVisualStyles();
			// This must run before any window is created, which is why it comes before the splash
			// thread starts.
			Application.SetCompatibleTextRenderingDefault(false);
			// init the DevExpress MRU
			Win7MessageBox.Init();
			// load the MVP address list
			AdvertisementControl.UpdateMpvListFileIfNecessary();

			// init the newsletter
			log.Info("obsolet frmMsgNewsletterLite3: start: ");
			log.Info("obsolet frmMsgNewsletterLite3: end: ");

            // load the financial key object
            FinanceLink2.LicDat = new LicenseDat();
            FinanceLink2.LicDat.Read();
            // A license KeyParam of exactly "log" only writes a fatal-level marker line that
            // starts the log trace mode.
            if (FinanceLink2.LicDat.KeyParam == "log")
            {
                // start the logtrace mode
                log.Fatal("#!LOGMODE - " + Util.GetTimeStamp());
            }

			// init the allowed system languages
			AbLiteRegistration.LitePackageHandler.Init();

			// The splash screen and the main form run on this separate thread, not on the thread
			// that called Main.
			var Splasher = new Thread(
				delegate() 
				{
					log.Info("===> Main() Thread Splasher start" + Util.GetTimeStamp());
					try {
						// 1450 is passed to ShowSplashScreen as its duration in milliseconds.
						log.Info("splash with 1450 ms");
						frmSplashScreen.ShowSplashScreen(
							AbCommons.ApplicationInfo.Signature, 
							MethodInfo.GetCurrentMethod(), "DriveCheck",
							DriveCheck.Properties.Resources.DriveCheck32, 
							1450,
							ApplicationInfo.ProgVersion,
							AbCommons.PictureOffer.None.ToString());

						// driveCheckForm is assigned before Application.Run blocks on the form's
						// message loop.
						Application.Run(driveCheckForm = new frmMain2());
						log.Info("===> Main() Thread Splasher stop regularly" + Util.GetTimeStamp());
					} finally {
						// the Win7ToolbarService.Shutdown() was started in another thread, 
						// so we perform a blocking mode hier to wait until "Shutdown" is done 
						// (even if the showing splashscreen will be terminated) :
						Win7ToolbarService.ShutdownPending = true;
						// Waits at most 10000 ms for the toolbar service to signal that it has
						// stopped, then goes on whether or not the signal came.
						Win7ToolbarService.ThreadStopped.WaitOne(10000, false);
						log.Info("===> Main() Thread Splasher stop finally: " + Util.GetTimeStamp());
					}
				}
                );

			// WinForms needs a single-threaded apartment on the thread that runs its message loop.
			Splasher.SetApartmentState(ApartmentState.STA);
			Splasher.Start();
		}
        #endregion
    }
}

/// <summary>
/// An empty class, passed by type to Runtime.ExeInit in Start.
/// </summary>
public class dotNetProtectorCode
{
}
