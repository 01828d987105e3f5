namespace AbFlexTrans
{
    /// <summary>
    /// The calls of the program's other version (src/DriveCheck): Translate and strings[key] read an
    /// entry as GetEntry does; CurrentLanguage.Dialect is the culture in capitals ("DE").
    /// </summary>
    public partial class LanguageInfo
    {
        public string Translate(string key)
        {
            return GetEntry(key);
        }

        public EntryTable strings
        {
            get { return new EntryTable(this); }
        }

        public LanguageInfo CurrentLanguage
        {
            get { return this; }
        }

        public string Dialect
        {
            get { return (LanguageCultureName ?? "").ToUpperInvariant(); }
        }

        public class EntryTable
        {
            private readonly LanguageInfo language;

            internal EntryTable(LanguageInfo language)
            {
                this.language = language;
            }

            public string this[string key]
            {
                get { return language.GetEntry(key); }
            }
        }
    }
}
