/*
 * Application entry point. A named mutex lets only one instance run. It then sets up the language,
 * registry-backed settings, the bug reporter and fonts, counts the start and runs MainForm.
 * HandleException receives any exception from the UI thread, any unhandled exception and any
 * exception thrown inside Main's try; it reports the exception, asks whether to launch a helper
 * program beside the executable, and then exits. A single command-line argument that matches one
 * of several string-table values deliberately throws an exception through that same path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using AbFontInstaller;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using AbUpdateBugReporter;
using DevExpress.XtraEditors;
using log4net;

internal static class Program
{
  /// <summary>
  /// Set once in Main and read from other classes; AppDefaults' static constructor reads Settings.
  /// </summary>
  public static LanguageInfo Language;
  public static SettingsKeeper Settings;
  private static readonly ILog log = LogManager.GetLogger( StringTable.GetString( -14520327 ) );

  [STAThread]
  private static void Main( string[] args )
  {
    bool createdNew = false;
    // With initiallyOwned set to true, createdNew being false means another process already holds
    // the name, so this one logs and returns.
    using( Mutex mutex = new Mutex( true, StringTable.GetString( -14520370 ), out createdNew ) )
    {
      if( !createdNew )
      {
        mutex.Close();
        log.Debug( StringTable.GetString( -14520405 ) );
        return;
      }

      // Both handlers are attached before the remaining startup steps run, so exceptions those
      // steps throw also reach HandleException.
      Application.ThreadException += new ThreadExceptionEventHandler( OnThreadException );
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( OnUnhandledException );

      AbFlexTrans.AbFlexTrans translator = new AbFlexTrans.AbFlexTrans();
      Language = translator.GetBestLanguageAutoGuess();
      // Must happen before the first AppDefaults call, because AppDefaults' static constructor
      // reads Program.Settings.
      Settings = new SettingsKeeper( ManagerType.Registry, StringTable.GetString( -14520437 ) );

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault( false );

      UpdateBugReporter.InitBugReportManager( AppDefaults.GetSettingsPrefix(), AppDefaults.GetAppVersion(), LicenseTypeEnum.Freeware, Language, Settings );

      List<string> loadedFonts = FontLoader.LoadFonts();
      foreach( string font in loadedFonts )
        log.Info( font );

      // The start counter is read with a default of 0 and written back incremented, so 4 becomes
      // 5.
      int startCount = Settings.GetValue( StringTable.GetString( -14523594 ), 0 );
      Settings.SetEntry( StringTable.GetString( -14523594 ), startCount + 1 );

      try
      {
        // Only a single argument is examined; with no arguments or several, the main window opens
        // directly.
        if( args.Length == 1 )
        {
          if( args[0].Equals( StringTable.GetString( -14520422 ) ) || args[0].Equals( StringTable.GetString( -14520720 ) ) )
            throw new Exception( StringTable.GetString( -14520756 ) );

          if( args[0].Equals( StringTable.GetString( -14520804 ) ) )
            throw new Exception( StringTable.GetString( -14520584 ) );

          if( args[0].Equals( StringTable.GetString( -14520689 ) ) )
            throw new Exception( StringTable.GetString( -14520981 ) );

          if( args[0].Equals( StringTable.GetString( -14521032 ) ) )
            throw new Exception( StringTable.GetString( -14521069 ) );

          // Differs from the others only in re-initialising the reporter with version 0 before
          // throwing.
          if( args[0].Equals( StringTable.GetString( -14521059 ) ) )
          {
            UpdateBugReporter.InitBugReportManager( AppDefaults.GetSettingsPrefix(), 0f, LicenseTypeEnum.Freeware, Language, Settings );
            throw new Exception( StringTable.GetString( -14521069 ) );
          }
        }

        // MainForm runs inside the try, so an exception escaping Application.Run is handled like
        // the deliberate ones.
        Application.Run( new MainForm() );
      }
      catch( Exception ex )
      {
        HandleException( ex );
      }
    }
  }

  /// <summary>
  /// ReportBug is called before the question, whatever the user then answers. Application.Exit runs
  /// after either button.
  /// </summary>
  private static void HandleException( Exception exception )
  {
    UpdateBugReporter.ReportBug( exception );
    DialogResult result = XtraMessageBox.Show(
      Language.GetEntry( StringTable.GetString( -14520839 ) ),
      Language.GetEntry( StringTable.GetString( -14520880 ) ),
      MessageBoxButtons.YesNo,
      MessageBoxIcon.Question );

    if( result == DialogResult.Yes )
      LaunchHelper();

    Application.Exit();
  }

  private static void LaunchHelper()
  {
    // The helper's file name comes from the string table and is resolved against the executable's
    // folder.
    string path = Path.Combine( Application.StartupPath, StringTable.GetString( -14520910 ) );
    Process.Start( path );
  }

  private static void OnThreadException( object sender, ThreadExceptionEventArgs e )
  {
    HandleException( e.Exception );
  }

  private static void OnUnhandledException( object sender, UnhandledExceptionEventArgs e )
  {
    HandleException( (Exception)e.ExceptionObject );
  }
}
