using DriveCheck.Helper;
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using Application = System.Windows.Forms.Application;
using DriveCheck.DataBase;

namespace DriveCheck.Tips
{
    public class LoadSaveSchedule
    {
        private SaveObject saveObject;

        #region file handling

        // Schedule file name = "defragschedule.xml"

        private readonly string filename = Properties.Settings.Default.XmlFileName + ".xml";
        private readonly string path =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            Properties.Settings.Default.XmlFilePath);

        public string GetFilePath{
            get { return Path.Combine(path, filename);}
        }
        #endregion


        /// <summary>
        /// Updates the first entry with the same filesystem and size, including its drive letter,
        /// since the letter can change between runs. Otherwise it appends a new entry. It always
        /// saves, and true means an existing entry was updated. Two volumes with equal size and
        /// filesystem share one entry.
        /// </summary>
        public bool UpdateLastDefragOfDrive(DriveSaveObject driveSaveObject)
        {
            bool driveFoundTheSecondTime = false;

            //first check if a drive with the same VolumeInformation is in the DB (afterwards update value)
            for (int i = 0; i < saveObject.DriveData.Count; i++)
            {
                if (saveObject.DriveData[i].VolumeInfo.filesystem == driveSaveObject.VolumeInfo.filesystem && saveObject.DriveData[i].VolumeInfo.totalSize == driveSaveObject.VolumeInfo.totalSize)
                {
                    saveObject.DriveData[i].lastDefragDate = driveSaveObject.lastDefragDate;
                    saveObject.DriveData[i].VolumeInfo.driveLetter = driveSaveObject.VolumeInfo.driveLetter;
		            driveFoundTheSecondTime = true;
                    break;
                }
            }
	        if (!driveFoundTheSecondTime)
	        {
		        // Else if this is a new drive: Add new DriveEntry
        		saveObject.DriveData.Add(driveSaveObject);
	        }
	        Save();

            return driveFoundTheSecondTime;
        }

        /// <summary>
        /// The return type is object: a matching entry yields its date, and no match yields a
        /// string, so callers must check the type.
        /// </summary>
        public object GetLastDefragOfDrive(VolumeInfoForIdentification identDrive)
        {
            for (int i = 0; i < saveObject.DriveData.Count; i++)
            {
                // identify the drive by combination of filesystem and size
                if (saveObject.DriveData[i].VolumeInfo.filesystem == identDrive.filesystem && saveObject.DriveData[i].VolumeInfo.totalSize == identDrive.totalSize)
                {
                    return saveObject.DriveData[i].lastDefragDate;
                }
            }

            return "No Date available";
        }

        public bool IsValidDrive(VolumeInfoForIdentification identDrive)
        {
            for (int i = 0; i < saveObject.DriveData.Count; i++)
            {
                // identify the drive by combination of filesystem and size
                if (saveObject.DriveData[i].VolumeInfo.filesystem == identDrive.filesystem && saveObject.DriveData[i].VolumeInfo.totalSize == identDrive.totalSize)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when no entry has the same filesystem and size.
        /// </summary>
        public DriveSaveObject GetLastDefragOfDriveObject(VolumeInfoForIdentification identDrive)
        {
            for (int i = 0; i < saveObject.DriveData.Count; i++)
            {
                // identify the drive by combination of filesystem and size
                if (saveObject.DriveData[i].VolumeInfo.filesystem == identDrive.filesystem && saveObject.DriveData[i].VolumeInfo.totalSize == identDrive.totalSize)
                {
                    return saveObject.DriveData[i];
                }
            }
            return null;
        }

        #region Load Defragmentation Schedule

        /// <summary>
        /// Loads the defragmentation dataBase table (user defined config) into memory.
        /// This method must be called before any manipulation on the schedule.
        /// </summary>
        /// <returns>returns wether the load was successful</returns>
        private bool Load()
        {
            SaveObject tempObject;
            bool didSomethingChange = false;
            try
            {
                using (Stream stream = File.OpenRead(Path.Combine(path, filename)))
                {
                    XmlSerializer deserializer =
                        new XmlSerializer(typeof(SaveObject));

                    //temporary loaded object
                    tempObject = (SaveObject)deserializer.Deserialize(stream);
                    // This runs inside the try, so anything it throws counts as a failed load and
                    // leaves saveObject untouched.
                    VerifyLoadedObject(tempObject);
                }
                // If the save-File may be corrupted, "saveObject" will keep empty
                if (saveObject == null)
                {
                    // Nothing yet loaded ...
                    saveObject = tempObject;
                    didSomethingChange = false;
                }
                else
                {
                    // The file wins only if it is strictly newer. With equal or older timestamps
                    // the in-memory data is written back in the finally block.
                    if (saveObject.LastSaved < tempObject.LastSaved)
                    {
                        // If the definitions were changed and saved by another defragschedule-process,
                        // then update and reload the saveObject
                        saveObject = tempObject;
                        didSomethingChange = false;
                    }
                    else
                    {
                        // Saved data is older than the current data. This may be caused by a different
                        // defragschedule process which stored an oudated bean. We need to save also again.
                        didSomethingChange = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or bad XML, returns false.
                // didSomethingChange is still false at that point, so nothing is saved.
                return false;
            }

            finally
            {
                if (didSomethingChange)
                {
                    Save();
                }
            }
            return true;
        }

        private void VerifyLoadedObject(SaveObject tempObject)
        {
            for (int i = 0; i < tempObject.DriveData.Count; i++)
            {
                DefragmentationCheck.BinaryFormatter.VerifyLoadedObject_3(tempObject.DriveData[i].lastDefragDate);

                DefragmentationCheck.BinaryFormatter.VerifyLoadedObject_4(
                    tempObject.DriveData[i].VolumeInfo.driveLetter, 
                    tempObject.DriveData[i].VolumeInfo.totalSize,
                    tempObject.DriveData[i].VolumeInfo.filesystem, tempObject.DriveData[i].lastStatus);
            }
        }

        #endregion

        private bool DeleteOldEntries()
        {
            return false;
        }

        /// <summary>
        /// Saves the definitions object into the .xml file schedule
        /// </summary>
        /// <returns>true, if saving was successful</returns>
        private bool Save()
        {
            // Only IOException is retried, with WaitPeriod between attempts. Other exceptions
            // propagate. With MaxRetries at zero or below, nothing is written and false is
            // returned.
            int nretries = Properties.Settings.Default.MaxRetries;

            while (nretries > 0)
            {
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // FileMode.Create truncates the old file, and FileShare.None keeps other
                    // processes out while writing.
                    using (Stream s = File.Open(Path.Combine(path, filename), FileMode.Create, FileAccess.Write,
                                                FileShare.None))
                    {
                        XmlSerializer serializer =
                            new XmlSerializer(typeof(SaveObject));

                        // serializes the object
                        serializer.Serialize(s, saveObject);
                    }
                    return true;
                }
                catch (IOException)
                {
                    --nretries;
                    System.Threading.Thread.Sleep(Properties.Settings.Default.WaitPeriod);
                    continue;
                }
            }
            // all retries expired
            return false;
        }

        #region Constructor
        public LoadSaveSchedule(string filename)
        {
            this.saveObject = new SaveObject();
        }


        public LoadSaveSchedule()
        {
            this.saveObject = new SaveObject();
        }
        #endregion

    }
}
