// Plain replacement for the maker's lite-registration library. The check stays in force: the registration
// dialog is shown on each start.
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbLiteRegistration
{
    public static class LiteRegistrationDefaultGUI
    {
        public static void ShowRegistrationDialogIfNecessary(LanguageInfo li, SettingsKeeper sk, string productId)
        {
            using (var form = new RegistrationForm(productId))
                form.ShowDialog();
        }
    }
}
