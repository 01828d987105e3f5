/*
 * Describes one download target offered in the update feed, tagged with the license type and the
 * language it is meant for. ManualUpdateCheck filters and ranks these to choose the address
 * PerformMajorUpdate returns.
 */
using System;
using AbCommons.Enums;
using AbCommons.Language;
using System.ComponentModel;

namespace VelroRix.Model
{
    public class WebAddress
    {
        private LanguageSelection language = new LanguageSelection();
        private string url = "http://www.vendor.example";
        private Boolean openInExternalBrowser = true;
        private LicenseTypeEnum type = LicenseTypeEnum.NONE;
        private Boolean executable = false;
        /// <summary>
        /// When set, the address passes the license filter whatever its Type.
        /// </summary>
        Boolean ignoreType = false;

        public bool IgnoreType
        {
            get { return ignoreType; }
            set { ignoreType = value; }
        }

        public LicenseTypeEnum Type
        {
            get { return type; }
            set { type = value; }
        }

        
        /// <summary>
        /// The attribute sets the converter that TypeConverter-based code uses for this property.
        /// Address matching compares its Culture, Subculture and Language values.
        /// </summary>
        [TypeConverter(typeof(LanguageSelectionConverter2))]
        public LanguageSelection Language
        {
            get { return language; }
            set { language = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public bool Executable
        {
            get { return executable; }
            set { executable = value; }
        }

        public bool OpenInExternalBrowser
        {
            get { return openInExternalBrowser; }
            set { openInExternalBrowser = value; }
        }
    }
}
