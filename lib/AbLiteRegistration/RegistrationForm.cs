/*
 * Builds a fixed-size registration dialog in code and passes the product id and the three typed
 * strings to RegistrationServer.Register. The dialog's result tells the caller whether the server
 * accepted them: OK after success, Cancel after Later or Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AbLiteRegistration
{
    // Name, e-mail and key fields; Register asks the registration server and closes the dialog only when
    // the server accepts it, else shows its answer; Later closes the dialog.
    internal sealed class RegistrationForm : Form
    {
        /// <summary>
        /// Passed unchanged to the server with every attempt, so one form instance registers only
        /// this product.
        /// </summary>
        readonly string productId;
        readonly TextBox nameBox = new TextBox();
        readonly TextBox emailBox = new TextBox();
        readonly TextBox keyBox = new TextBox();

        public RegistrationForm(string id)
        {
            productId = id;
            Text = "Registration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 150);
            AddRow("Name:", nameBox, 12);
            AddRow("E-mail:", emailBox, 42);
            AddRow("Key:", keyBox, 72);
            var register = new Button { Text = "Register", Location = new Point(152, 112), Size = new Size(75, 25) };
            // Its DialogResult alone closes a modal dialog with Cancel, so it needs no click
            // handler.
            var later = new Button { Text = "Later", Location = new Point(233, 112), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            register.Click += register_Click;
            Controls.Add(register);
            Controls.Add(later);
            // Enter anywhere in the form runs register_Click, and Escape acts as Later.
            AcceptButton = register;
            CancelButton = later;
        }

        /// <summary>
        /// Rows are 30 pixels apart (12, 42, 72). Each caption sits 3 pixels below its box top so
        /// its text lines up with the box text.
        /// </summary>
        void AddRow(string caption, TextBox box, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            box.Location = new Point(80, y);
            box.Width = 228;
            Controls.Add(box);
        }

        void register_Click(object sender, EventArgs e)
        {
            string answer;
            // The fields are sent as typed, empty ones included. Setting DialogResult closes a
            // modal dialog only on success. On failure the server's answer is shown and the form
            // stays open, so the user can correct the fields and retry.
            if (RegistrationServer.Register(productId, nameBox.Text, emailBox.Text, keyBox.Text, out answer))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, answer, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
