/*
 * Event data for a drive check. The drive letter is fixed at construction and is read-only, while
 * deepCheck and secondTry are public fields that any handler can change; secondTry starts as
 * false.
 */
using System;

namespace DriveCheck.Check
{
    public class DriveCheckEventArgs : EventArgs
    {
        /// <summary>
        /// drive to be checked
        /// </summary>
        private string driveLetter;

        public bool deepCheck;

        public bool secondTry = false;

        public DriveCheckEventArgs(string driveLetter, bool deepCheck)
        {
            this.driveLetter = driveLetter;
            this.deepCheck = deepCheck;
        }

        public string DriveLetter {
            get { return driveLetter; }
        }

    }
}
