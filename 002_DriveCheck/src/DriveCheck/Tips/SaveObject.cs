/*
 * Wraps a public list of TimedEntry items, null until a caller assigns it.
 */
using System.Collections.Generic;

namespace DriveCheck.Tips
{
    public class SaveObject
    {
        public List<TimedEntry> driveSaveObjects;
    }
}
