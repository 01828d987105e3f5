/*
 * Persists TimedEntry records as one serialized SaveObject file under local application data and
 * answers whether a tip should show for a FileEntry. The constructor loads the file, drops records
 * that are 35 days old or more, saves if any were dropped, and falls back to an empty list when
 * loading fails. SaveRecord replaces any record for the same entry and writes the whole list back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AbCommons.Serialization;
using AbSettingsKeeper;
using DriveCheck.Tips;

/// <summary>
/// Keeps tip state per drive entry in a file under local application data. A record matches a
/// FileEntry when its path, checksum and length are equal.
/// </summary>
public sealed class TipStateStore
{
  private SaveObject saveObject;
  private readonly string fileName;
  /// <summary>
  /// Joined to the base folder, and later to fileName, by plain concatenation, with no separator
  /// added.
  /// </summary>
  private readonly string folder = Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ) + StringTable.GetString( -14527826 );

  public TipStateStore( string path )
  {
    fileName = path;
    // Load returns false when the file cannot be read or its contents are unusable. An empty store
    // is then used, and nothing is written until the first SaveRecord.
    if( Load() == false )
    {
      saveObject = new SaveObject();
      saveObject.driveSaveObjects = new List<TimedEntry>();
    }
  }

  public TipStateStore()
    : this( StringTable.GetString( -14527864 ) )
  {

  }

  public string FullFilePath()
  {
    return folder + fileName;
  }

  public bool SaveRecord( TimedEntry drive )
  {
    // Matches on drive.Detail, so a record for the same path, checksum and length is replaced
    // rather than duplicated.
    TimedEntry toRemove = FindRecord( drive.Detail );
    if( toRemove != null )
      saveObject.driveSaveObjects.Remove( toRemove );

    saveObject.driveSaveObjects.Add( drive );
    // Returns Save's result; the in-memory list keeps the new record even when writing fails.
    if( Save() == true )
      return true;
    else
      return false;
  }

  /// <summary>
  /// Returns the matching record's StartDate as an object, or null when no record matches.
  /// </summary>
  public object GetStoredValue( FileEntry drive )
  {
    TimedEntry record = FindRecord( drive );
    if( record != null )
      return record.StartDate;

    return null;
  }

  /// <summary>
  /// Returns false only when a matching record exists and is not flagged. With no data loaded or no
  /// match, the answer is true.
  /// </summary>
  public bool ShouldShow( FileEntry drive )
  {
    bool result = true;
    if( saveObject == null )
      return true;

    if( saveObject.driveSaveObjects == null )
      return true;

    TimedEntry record = null;
    foreach( TimedEntry entry in saveObject.driveSaveObjects )
    {
      if( entry.GetPath() == drive.path && entry.GetChecksum() == drive.checksum &&
        entry.GetLength() == drive.length )
      {
        record = entry;
        break;
      }
    }

    if( record != null && record.IsFlagged == false )
      result = false;
    return result;
  }

  public TimedEntry FindRecord( FileEntry drive )
  {
    if( saveObject == null )
      return null;

    if( saveObject.driveSaveObjects == null )
      return null;

    foreach( TimedEntry entry in saveObject.driveSaveObjects )
    {
      if( entry.GetPath() == drive.path && entry.GetChecksum() == drive.checksum && entry.GetLength() == drive.length )
        return entry;
    }
    return null;
  }

  private bool Load()
  {
    object deserializedObject = SerializationHelper.Deserialize( typeof( SaveObject ), FullFilePath() );
    if( deserializedObject != null )
    {
      // `as` turns an object of the wrong type into null, which AssignObjectToActual ignores,
      // leaving saveObject unset.
      SaveObject objectToTest = deserializedObject as SaveObject;
      AssignObjectToActual( objectToTest );
      if( DropOldDrives() == true )
        Save();

      return saveObject != null;
    }
    else
      return false;
  }

  private void AssignObjectToActual( SaveObject objectToTest )
  {
    if( objectToTest != null && objectToTest.driveSaveObjects != null )
    {
      try
      {
        // Calls every accessor once. If any of them throws NullReferenceException, the whole
        // loaded list is replaced with an empty one.
        foreach( TimedEntry drive in objectToTest.driveSaveObjects )
        {
          drive.GetPath();
          drive.GetChecksum();
          drive.GetLength();
        }

        saveObject = objectToTest;
      }
      catch( NullReferenceException )
      {
        saveObject = new SaveObject();
        saveObject.driveSaveObjects = new List<TimedEntry>();
      }

    }
  }

  /// <summary>
  /// Removes records whose StartDate is 35 days or more in the past, such as one started 40 days
  /// ago. Removal happens after the loop because a List cannot change while it is being enumerated.
  /// Returns true if anything was removed.
  /// </summary>
  private bool DropOldDrives()
  {
    if( saveObject == null )
      return false;

    List<TimedEntry> driveToRemove = new List<TimedEntry>();
    foreach( TimedEntry drive in saveObject.driveSaveObjects )
    {
      TimeSpan dt = DateTime.Now - drive.StartDate;
      if( dt.TotalDays >= 35 )
        driveToRemove.Add( drive );
    }
    bool result = false;
    for( int i = 0; i < driveToRemove.Count; i++ )
    {
      saveObject.driveSaveObjects.Remove( driveToRemove[i] );
      result = true;
    }
    return result;
  }

  private bool Save()
  {
    // The folder is created outside the try, so a failure there throws to the caller instead of
    // returning false.
    if( !Directory.Exists( folder ) )
      Directory.CreateDirectory( folder );
    try
    {
      return SerializationHelper.Serialize( saveObject, FullFilePath() );
    }
    catch
    {
      return false;
    }
  }
}
