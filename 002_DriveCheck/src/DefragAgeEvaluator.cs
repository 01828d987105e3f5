/*
 * Estimates how long ago a drive was last defragmented and sorts the answer into a DefragAge band.
 * GetDefragAge first looks for a stored date, trying a registry-backed store and then a
 * file-backed one. Only if neither holds a date does it scan a log file in a folder whose path
 * comes from the current user's registry. Errors are swallowed and turned into Unknown instead of
 * being thrown.
 */
using System;
using System.IO;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Microsoft.Win32;

internal sealed class DefragAgeEvaluator
{
  public DefragAgeEvaluator()
  {
  }

  /// <summary>
  /// A missing value throws here. A missing key makes OpenSubKey return null, and the GetValue call
  /// then throws too; GetAgeFromLogFile catches both. The separator is appended only when it is
  /// absent, so the result always ends with it.
  /// </summary>
  private static string GetInstallFolder()
  {
    RegistryKey key = Registry.CurrentUser.OpenSubKey( StringTable.GetString( -14525608 ) );
    string folder = (string)key.GetValue( StringTable.GetString( -14525471 ) );
    key.Close();

    if( folder == null )
      throw new Exception( StringTable.GetString( -14525451 ) );

    if( !folder.EndsWith( StringTable.GetString( -14525478 ) ) )
      folder += StringTable.GetString( -14525478 );

    return folder;
  }

  /// <summary>
  /// A missing log folder gives Never. A folder whose file is missing or unparsable gives Unknown.
  /// A failure while building the path, such as a missing install value, also gives Unknown.
  /// </summary>
  private static DefragAge GetAgeFromLogFile()
  {
    try
    {
      string logFolder = GetInstallFolder() + StringTable.GetString( -14525534 );
      string logFile = logFolder + StringTable.GetString( -14525505 );
      if( Directory.Exists( logFolder ) )
      {
        try
        {
          if( File.Exists( logFile ) )
          {
            string dateText = ReadDateEntry( logFile );
            // ReadDateEntry returns null when no line matches; DateTime.Parse then throws, and the
            // inner catch turns that into Unknown.
            DateTime date = DateTime.Parse( dateText );
            TimeSpan age = DateTime.Now - date;
            return ClassifyAge( age );
          }
        }
        catch( Exception )
        {
        }
        return DefragAge.Unknown;
      }
      return DefragAge.Never;
    }
    catch( Exception )
    {
    }
    return DefragAge.Unknown;
  }

  private static DefragAge GetAgeFromSettings()
  {
    try
    {
      DateTime? date = ReadLastDefragDate();
      if( !date.HasValue )
        return DefragAge.Never;

      TimeSpan age = DateTime.Now - date.Value;
      return ClassifyAge( age );
    }
    catch( Exception )
    {
    }
    return DefragAge.Unknown;
  }

  /// <summary>
  /// Bands: under 7 days is Recent, 7 to under 20 days is Moderate, and 20 days or more is Old. For
  /// example, 10 days gives Moderate, and a future date gives a negative age and so Recent.
  /// </summary>
  private static DefragAge ClassifyAge( TimeSpan age )
  {
    if( age < TimeSpan.FromDays( 7 ) )
      return DefragAge.Recent;

    if( age < TimeSpan.FromDays( 20 ) )
      return DefragAge.Moderate;

    return DefragAge.Old;
  }

  /// <summary>
  /// Each store is tried in its own try, so an exception from the registry store, including
  /// GetEntry returning null, still lets the file store be read. Returns null when neither store
  /// has a date.
  /// </summary>
  private static DateTime? ReadLastDefragDate()
  {
    try
    {
      SettingsKeeper registrySettings = new SettingsKeeper( ManagerType.Registry, StringTable.GetString( -14525549 ) );
      DateTime? registryDate = registrySettings.GetEntry( StringTable.GetString( -14525853 ) ).DateValue;
      if( registryDate.HasValue )
        return registryDate;
    }
    catch( Exception )
    {
    }

    try
    {
      SettingsKeeper fileSettings = new SettingsKeeper( ManagerType.File, StringTable.GetString( -14525549 ) );
      DateTime? fileDate = fileSettings.GetEntry( StringTable.GetString( -14525853 ) ).DateValue;
      if( fileDate.HasValue )
        return fileDate;
    }
    catch( Exception )
    {
    }

    return null;
  }

  public static DefragAge GetDefragAge()
  {
    // Never from settings means no stored date at all, so only then is the log file consulted;
    // Unknown from settings is returned as it is.
    DefragAge age = GetAgeFromSettings();
    if( age == DefragAge.Never )
      return GetAgeFromLogFile();

    return age;
  }

  /// <summary>
  /// Keeps the last matching line, so a later entry overrides an earlier one. Lines are trimmed
  /// before matching, so leading spaces do not hide the prefix.
  /// </summary>
  private static string ReadDateEntry( string path )
  {
    string result = null;
    string prefix = StringTable.GetString( -14525885 );
    StreamReader reader = new StreamReader( path );
    while( !reader.EndOfStream )
    {
      string line = reader.ReadLine().Trim();
      if( line != null && line.StartsWith( prefix ) )
        result = line.Substring( prefix.Length );
    }
    reader.Close();
    return result;
  }
}
