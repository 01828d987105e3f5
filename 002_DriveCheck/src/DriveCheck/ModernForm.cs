namespace ModernUITest
{
    /// <summary>
    /// A stand-in for the base window of the other version's main window (from the maker's ModernUITest
    /// project, not in the tree). frmMain2 uses no member of it, so it is a plain form.
    /// </summary>
    public class ModernForm : System.Windows.Forms.Form
    {
    }
}
