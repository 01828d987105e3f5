namespace DriveCheck
{
    /// <summary>Which view the other version's main window shows.</summary>
    enum FormState
    {
        OptimizeDisplayed
    }

    partial class frmMain2
    {
        /// <summary>Set once the window is closing for a partner program, so its event handlers do nothing more.</summary>
        public bool SkipEvents;
    }
}
