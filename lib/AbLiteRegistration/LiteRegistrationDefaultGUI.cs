// Plain replacement for the maker's lite-registration library. The check stays in force: while the
// settings hold no registration for the product id, the registration dialog is shown on each start.
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbLiteRegistration
{
    public static class LiteRegistrationDefaultGUI
    {
        public static void ShowRegistrationDialogIfNecessary(LanguageInfo li, SettingsKeeper sk, string productId)
        {
            if (sk.GetEntry(RegistrationForm.GetRegistrationKey(productId)) != null)
                return;
            using (var form = new RegistrationForm(sk, productId))
                form.ShowDialog();
        }
    }
}
