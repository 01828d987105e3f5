/*
 * Describes one block of setting writes from the update feed: the category, whether to empty it
 * first, and the pairs to store.
 */
using System.Collections.Generic;

namespace VelroRix.Model
{
    public class SettingChanges
    {
        /// <summary>
        /// Defaults to true, so a block that omits this flag wipes its category before writing.
        /// </summary>
        private bool removeAllEntriesOfThisCategoryFirst = true;
        private string category = "";
        private List<NameValuePair> entries = new List<NameValuePair>();

        public bool RemoveAllEntriesOfThisCategoryFirst
        {
            get { return removeAllEntriesOfThisCategoryFirst; }
            set { removeAllEntriesOfThisCategoryFirst = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public List<NameValuePair> Entries
        {
            get { return entries; }
            set { entries = value; }
        }
    }
}
