/*
 * Holds process-wide defaults that a static constructor reads once: a 1.5-second splash minimum, a
 * settings prefix, a product id that a stored setting may replace, a version number and a 3-day
 * quiet period. It also has helpers that read a last-check timestamp from a SettingsKeeper and
 * compare its age with a span.
 */
using System;
using AbFlexTrans;
using AbSettingsKeeper;

internal sealed class AppDefaults
{
  private static readonly TimeSpan splashMinimumTime;
  private static float appVersion;
  private static readonly string settingsPrefix;
  private static readonly string productId;
  private static readonly int warningQuietDays;

  /// <summary>
  /// Runs before the first use of any member and reads Program.Settings, so Program.Settings must
  /// be assigned before any AppDefaults member is touched.
  /// </summary>
  static AppDefaults()
  {
    splashMinimumTime = TimeSpan.FromSeconds( 1.5 );
    settingsPrefix = StringTable.GetString( -14522674 );
    productId = StringTable.GetString( -14525869 );
    string configuredId = Program.Settings.GetValue( StringTable.GetString( -14525863 ), productId );
    // A null or empty stored result keeps the built-in id, which is also the default passed to
    // GetValue.
    productId = !string.IsNullOrEmpty( configuredId ) ? configuredId : productId;
    appVersion = 1.6f;
    warningQuietDays = 3;
  }

  public AppDefaults()
  {
  }

  public static TimeSpan GetSplashMinimumTime()
  {
    return splashMinimumTime;
  }

  public static float GetAppVersion()
  {
    return appVersion;
  }

  public static void SetAppVersion( float value )
  {
    appVersion = value;
  }

  public static string GetSettingsPrefix()
  {
    return settingsPrefix;
  }

  public static string GetProductId()
  {
    return productId;
  }

  public static int GetWarningQuietDays()
  {
    return warningQuietDays;
  }

  /// <summary>
  /// Compares ticks strictly, so an age exactly equal to span gives false. Because GetLastCheckTime
  /// falls back to now, a missing entry gives an age near zero and so also false.
  /// </summary>
  public static bool IsOlderThan( TimeSpan span, SettingsKeeper settings )
  {
    DateTime lastCheck = GetLastCheckTime( settings );
    if( DateTime.Now.Subtract( lastCheck ).Ticks > span.Ticks )
      return true;

    return false;
  }

  public static DateTime GetLastCheckTime( SettingsKeeper settings )
  {
    // The fallback when the entry or its date is missing, which makes a check that was never
    // recorded look as if it just happened.
    DateTime result = DateTime.Now;
    SettingEntry entry = settings.GetEntry( GetSettingsPrefix() + StringTable.GetString( -14525911 ) );
    if( entry != null )
    {
      DateTime? value = entry.DateValue;
      if( value.HasValue )
        result = value.Value;
    }
    return result;
  }

  public static bool IsDefaultLanguage( LanguageInfo language )
  {
    if( language.LanguageCultureName.ToLower() == StringTable.GetString( -14519449 ) )
      return true;

    return false;
  }
}
