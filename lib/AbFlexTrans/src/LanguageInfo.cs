using System.Collections.Generic;
using System.Xml.Linq;

namespace AbFlexTrans
{
    /// <summary>
    /// One language file: &lt;language name="..." culture="en" subculture="US"&gt; with
    /// &lt;entry key="..."&gt;text&lt;/entry&gt; lines.
    /// </summary>
    public partial class LanguageInfo
    {
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();

        public string LanguageName { get; private set; }
        public string LanguageCultureName { get; private set; }
        public string LanguageSubcultureName { get; private set; }

        public LanguageInfo(string file)
        {
            XElement root = XDocument.Load(file).Root;
            LanguageName = (string)root.Attribute("name");
            LanguageCultureName = (string)root.Attribute("culture");
            LanguageSubcultureName = (string)root.Attribute("subculture");
            foreach (XElement entry in root.Elements("entry"))
            {
                entries[(string)entry.Attribute("key")] = entry.Value;
            }
        }

        /// <summary>The text for the key; the key itself when the file lacks it, so a gap shows on screen.</summary>
        public string GetEntry(string key)
        {
            string text;
            return entries.TryGetValue(key, out text) ? text : key;
        }

        public string GetEntry(string key, params object[] args)
        {
            return string.Format(GetEntry(key), args);
        }
    }
}
