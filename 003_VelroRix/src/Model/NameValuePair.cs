/*
 * Holds one name and value pair, which SettingChanges uses for a single setting to write. The
 * parameterless constructor leaves both strings empty, so instances can be created before their
 * properties are filled.
 */
namespace VelroRix.Model
{
    public class NameValuePair
    {
        private string name = "";
        private string value = "";

        public NameValuePair(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public NameValuePair()
        {
            this.name = "";
            this.value = "";
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
