using System.ComponentModel;

namespace AbCommons.Language
{
    /// <summary>Shows a LanguageSelection as an expandable property (WebAddress.Language).</summary>
    public class LanguageSelectionConverter2 : ExpandableObjectConverter
    {
    }
}
