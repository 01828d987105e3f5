// Plain replacement for the maker's newsletter subscription dialog: asks for an e-mail address,
// refuses an empty or malformed one, and records the subscription in the settings it is given.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbNewsletterAbo
{
    /// <summary>
    /// Meant to be shown modally: Cancel or Escape ends it with Cancel, and only an accepted
    /// address ends it with OK.
    /// </summary>
    public class NewsletterAboGui : Form
    {
        /// <summary>
        /// Written only after a subscription call that returns, never on cancel or a refused
        /// address.
        /// </summary>
        readonly SettingsKeeper settings;
        readonly TextBox emailBox = new TextBox();

        public NewsletterAboGui(LanguageInfo li, SettingsKeeper sk)
        {
            settings = sk;
            Text = "Newsletter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Controls.Add(new Label { Text = "E-mail:", Location = new Point(12, 15), AutoSize = true });
            emailBox.Location = new Point(80, 12);
            emailBox.Width = 228;
            Controls.Add(emailBox);
            var subscribe = new Button { Text = "Subscribe", Location = new Point(152, 52), Size = new Size(75, 25) };
            var cancel = new Button { Text = "Cancel", Location = new Point(233, 52), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            subscribe.Click += subscribe_Click;
            Controls.Add(subscribe);
            Controls.Add(cancel);
            AcceptButton = subscribe;
            CancelButton = cancel;
        }

        void subscribe_Click(object sender, EventArgs e)
        {
            // Trimming keeps pasted leading or trailing spaces from failing the pattern and from
            // being stored.
            string email = emailBox.Text.Trim();
            if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                MessageBox.Show(this, "Please enter a valid e-mail address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The service's returned text is shown first. The entry is written only after this box
            // is dismissed, so an exception from Subscribe stores nothing.
            MessageBox.Show(this, MailingService.Subscribe(email), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Stored without a category, so GetValue("NewsletterSubscription", ...) reads it back.
            // A later subscription replaces the earlier address.
            settings.SetEntry("NewsletterSubscription", email);
            DialogResult = DialogResult.OK;
        }
    }
}
