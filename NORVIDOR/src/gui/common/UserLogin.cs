/*
 * Builds a login dialog with a message line, a username field and a masked password field. OK and
 * Cancel both close the dialog through their DialogResult; the dialog itself checks nothing. The
 * properties let the caller set the message and the OK caption, prefill the fields, and read them
 * back after OK.
 */
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Modal login for reading from a device or starting a scheduled job; the caller reads
    /// Username and Password after it closes with OK.
    /// </summary>
    public class UserLogin : TopMostForm
    {
        private readonly Label labelMessage;
        private readonly TextBox textBoxUsername;
        private readonly TextBox textBoxPassword;
        /// <summary>
        /// Kept as a field so OkButtonText can rename it after construction.
        /// </summary>
        private readonly Button buttonOk;

        public UserLogin()
        {
            Text = string.Format(" Login - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(377, 140);

            labelMessage = new Label { Left = 12, Top = 10, Width = 353, Height = 32 };
            textBoxUsername = new TextBox { Left = 110, Top = 46, Width = 255 };
            // The system password character hides the typed password; Password still returns the
            // plain text.
            textBoxPassword = new TextBox { Left = 110, Top = 74, Width = 255, UseSystemPasswordChar = true };
            buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Left = 175, Top = 106, Width = 92, DialogResult = DialogResult.OK };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 273, Top = 106, Width = 92, DialogResult = DialogResult.Cancel };
            // The caption labels sit 3 pixels below their text boxes (49 against 46, 77 against
            // 74) so the texts line up.
            Controls.AddRange(new Control[]
            {
                labelMessage,
                new Label { Left = 12, Top = 49, Width = 95, Text = "Username:" }, textBoxUsername,
                new Label { Left = 12, Top = 77, Width = 95, Text = "Password:" }, textBoxPassword,
                buttonOk, buttonCancel
            });
            // Enter confirms with OK, and Escape closes with Cancel.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        public string OkButtonText
        {
            get { return buttonOk.Text; }
            set { buttonOk.Text = value; }
        }

        public string Username
        {
            get { return textBoxUsername.Text; }
            set { textBoxUsername.Text = value; }
        }

        public string Password
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }
    }
}
