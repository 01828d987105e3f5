/*
 * Runs a manual update check against an XML update feed. The constructor records the running app
 * version, the license type, the UI language and the settings version stored in the
 * SettingsKeeper. DownloadUpdateInfo fetches the feed into updateInfo, the Has and GetLatest
 * methods compare it with the recorded versions, PerformSettingsUpdate writes the feed's setting
 * changes into the SettingsKeeper, and PerformMajorUpdate picks the best-fitting download address.
 * The Has and Get methods tolerate a missing feed, while the Perform methods read updateInfo
 * directly, so DownloadUpdateInfo must have succeeded first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using VelroRix.Model;
using AbCommons.Language;
using AbCommons.Enums;
using AbSettingsKeeper;
using AbFlexTrans;
using AbCommons.Serialization;

namespace VelroRix
{
    public class ManualUpdateCheck
    {
        private SettingsKeeper settingsKeeper;
        private UpdateInfo updateInfo;
        private string appName = "";
        /// <summary>
        /// Versions are floats compared with &lt;, so a stored 1.10 parses as 1.1 and counts as
        /// older than 1.2.
        /// </summary>
        private float currentAppVersion = 1.0f;
        private float currentSettingsVersion = 1.0f;
        private LicenseTypeEnum licenseType = LicenseTypeEnum.NONE;
        private LanguageSelection languageSelection = new LanguageSelection();
        
        public ManualUpdateCheck(string appName, float currentAppVersion, LicenseTypeEnum licenseType, LanguageInfo language, SettingsKeeper settingsKeeper)
        {
            this.appName = appName;
            this.currentAppVersion = currentAppVersion;
            this.licenseType = licenseType;
            languageSelection = new LanguageSelection(language.LanguageCultureName, language.LanguageSubcultureName);
            this.settingsKeeper = settingsKeeper;
            try
            {
                // Any exception while reading or parsing the stored settings version lands in the
                // catch, and the check then treats the settings as version 1.0.
                this.currentSettingsVersion = float.Parse(settingsKeeper.GetEntry(Model.Consts.Constants.SETTINGS_VERSION_NUMBER_KEY, Model.Consts.Constants.SETTINGS_VERSION_CATEGORY).Value);
            }
            catch (Exception e)
            {
                this.currentSettingsVersion = 1.0f;
            }
        }

        public static Boolean IsOnline()
        {
            return AbCommons.Internet.InternetTools.IsOnline();
        }

        public Boolean IsUpdateServiceAvailable()
        {
            try
            {
                if (!IsOnline())
                {
                    return false;
                }

                UpdateInfo file;
                using (WebClient wc = new WebClient())
                using (Stream st = wc.OpenRead(GetUpdateInfoUrl()))
                    file = (UpdateInfo)StreamBasedSerializationHelper.Deserialize(typeof(UpdateInfo), st);

                // The service only counts as available when the feed downloads, parses and names
                // an application; any exception yields false instead of propagating.
                if (file.ApplicationName.Length > 0)
                {
                    return true;
                }

            }
            catch (Exception e)
            {
            }
            return false;
        }

        private string GetUpdateInfoUrl()
        {
            // Example: an appName of Foo gives the prefix, then Foo, then /UpdateInfo.xml, so each
            // application has its own feed.
            return Model.Consts.Constants.UPDATE_SITE_PREFIX + appName + Model.Consts.Constants.UPDATE_SITE_SUFFIX;
        }

        public void DownloadUpdateInfo()
        {
            try
            {
                UpdateInfo file;
                using (WebClient wc = new WebClient())
                using (Stream st = wc.OpenRead(GetUpdateInfoUrl()))
                    file = (UpdateInfo)StreamBasedSerializationHelper.Deserialize(typeof(UpdateInfo), st);

                // A feed with an empty application name is ignored and any earlier updateInfo is
                // kept. Every failure is rethrown as one generic exception with a bilingual
                // message.
                if (file.ApplicationName.Length > 0)
                {
                    this.updateInfo = file;
                }

            }
            catch (Exception e)
            {
                throw new Exception("Update Service not available / Update Service nicht verfügbar.");
            }
        }

        public Boolean HasSettingsUpdate()
        {

            if (this.updateInfo == null)
            {
                return false;
            }

            if (this.currentSettingsVersion < this.updateInfo.LatestSettingsVersion)
            {
                return true;
            }

            return false;            


        }

        /// <summary>
        /// Null signals that no feed has been loaded, which lets callers tell that apart from a
        /// feed version of 0.
        /// </summary>
        public float? GetLatestSettingsVersion()
        {
            if (this.updateInfo == null)
            {
                return null;
            }

            return this.updateInfo.LatestSettingsVersion;
        }

        public float? GetLatestAppVersion()
        {
            if (this.updateInfo == null)
            {
                return null;
            }

            return this.updateInfo.LatestApplicationVersion;
        }


        public Boolean HasMajorUpdate()
        {

            if (this.updateInfo == null)
            {
                return false;
            }

            if (this.currentAppVersion < this.updateInfo.LatestApplicationVersion)
            {
                return true;
            }

            return false;


        }


        public float PerformSettingsUpdate()
        {

            // Blocks are applied in feed order, so a later block writing the same name and
            // category overwrites an earlier one.
            List<SettingChanges> changes = this.updateInfo.SettingChanges;

            foreach (SettingChanges setting in changes)
            {
                // Clearing happens before this block's own entries are written, so the block
                // replaces the category's contents rather than merging with them.
                if (setting.RemoveAllEntriesOfThisCategoryFirst)
                {
                    List<SettingEntry> entries = settingsKeeper.GetAllEntries(setting.Category);
                    foreach (SettingEntry entry in entries)
                    {
                        settingsKeeper.RemoveEntry(entry);
                    }

                }

                List<NameValuePair> entriesToSet = setting.Entries;
                foreach (NameValuePair nvpair in entriesToSet)
                {
                    // A null or empty category writes through the overload that takes no category.
                    if (setting.Category != null && setting.Category.Length > 0)
                    {
                        settingsKeeper.SetEntry(nvpair.Name, setting.Category, nvpair.Value);
                    }
                    else
                    {
                        settingsKeeper.SetEntry(nvpair.Name, nvpair.Value);
                    }
                }

            }

            // Recording the new settings version last makes HasSettingsUpdate return false
            // afterwards for the same feed.
            settingsKeeper.SetEntry(Model.Consts.Constants.SETTINGS_VERSION_NUMBER_KEY, Model.Consts.Constants.SETTINGS_VERSION_CATEGORY, this.updateInfo.LatestSettingsVersion);

            return this.updateInfo.LatestSettingsVersion;
        }

        public WebAddress PerformMajorUpdate()
        {
            

            List<WebAddress> all = updateInfo.WebAddresses;
            List<WebAddress> filteredByType = new List<WebAddress>();
            // An address whose Type differs from this.licenseType is dropped unless its IgnoreType
            // flag is set.
            foreach (WebAddress a in all)
            {
                if (a.IgnoreType)
                {
                    filteredByType.Add(a);
                }
                else
                {
                    if (a.Type == this.licenseType)
                    {
                        filteredByType.Add(a);
                    }
                }
            }


            List<WebAddress> matchingAddresses = GetFinalAddresses(filteredByType, this.languageSelection);
            // This en-US selection is the fallback, used only when the user's language matched
            // none of the license-filtered addresses.
            LanguageSelection li = new LanguageSelection();
            li.Culture = "en";
            li.Subculture = "US";
            li.Language = "English - United States [en-US]";
            if (matchingAddresses.Count < 1)
            {
                matchingAddresses = GetFinalAddresses(filteredByType, li);
            }
            

            if (matchingAddresses.Count > 0)
            {
                return matchingAddresses[0];
            }

            // As a last resort, the first address of the whole feed is returned, even one filtered
            // out for another license. The method returns null only when the feed lists no
            // addresses.
            if (all.Count > 0)
            {
                return all[0];
            }


            return null;
        }

        private List<WebAddress> GetFinalAddresses(List<WebAddress> validAddresses, LanguageSelection li)
        {
            // There are three tiers, each tried only when the previous one found nothing: culture
            // plus subculture, then culture alone, then the Language display string. Example: a
            // de-AT selection against addresses for de-DE and en-US finds nothing in tier one and
            // the de-DE address in tier two.
            List<WebAddress> matchingAddresses = new List<WebAddress>();
            //get ones that have language and subcultures set
            foreach (WebAddress validAddress in validAddresses)
            {
                if (li.Culture.Equals(validAddress.Language.Culture)
                    && li.Subculture != null && li.Subculture.Equals(validAddress.Language.Subculture)
                    )
                {
                    matchingAddresses.Add(validAddress);
                }
            }

            if (matchingAddresses.Count < 1)
            {

                //get ones that have languages set
                foreach (WebAddress validAddress in validAddresses)
                {
                    if (li.Culture.Equals(validAddress.Language.Culture))
                    {
                        matchingAddresses.Add(validAddress);
                    }
                }

            }

            if (matchingAddresses.Count < 1)
            {

                //get additional based on language only
                foreach (WebAddress validAddress in validAddresses)
                {
                    if (li.Language.Equals(validAddress.Language.Language))
                    {
                        matchingAddresses.Add(validAddress);
                    }
                }

            }

            return matchingAddresses;
        }
    }
}
