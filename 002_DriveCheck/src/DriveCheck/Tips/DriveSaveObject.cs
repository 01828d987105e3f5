/*
 * Per-drive record holding the last defrag time, an identification object, the names of
 * defragmented files and a validity flag. DriveLetter, TotalSize and Filesystem read straight
 * through identDrive. The parameterless constructor leaves identDrive null, so those three
 * properties throw NullReferenceException until it is set.
 */
using System;
using System.Collections.Generic;

namespace DriveCheck.Tips
{
    /// <summary>
    /// Datastructure holding phtysical Information about harddisc for MainBox case...
    /// </summary>
    public class DriveSaveObject
    {
        public string DriveLetter
        {
            // (ntfs -> label, not volume-id -> volume-id, otherwise "localHdd")
            get {
                return identDrive.DriveLetter;
            }
        }
        public long TotalSize
        {
            get {
                return identDrive.DicreteVolumeSize;
                }
        }
        public string Filesystem
        {
            get {
                return identDrive.Filesystem; 
            }
        }
        public DateTime lastDefrag;
        public VolumeInfoForIdentification identDrive;
        public bool  isValidDrive;
        // save information about last cluster
        public List<string> defraggedFiles;

        public DriveSaveObject(DateTime lastDefrag, VolumeInfoForIdentification identDrive, List<string> defraggedFiles, bool isValidDrive)
        {
            this.lastDefrag = lastDefrag;
            this.identDrive = identDrive;
            this.defraggedFiles = defraggedFiles;
            this.isValidDrive = isValidDrive;
        }

        public DriveSaveObject(){
        }
    }
}
