/*
 * Builds the registration dialog in code. An optional info label and three captioned fields are
 * stacked from the top with a running offset, and the buttons and window height are then placed
 * from that offset. OK runs the overridable AcceptEntries and closes the dialog only when it
 * returns true. Cancel closes through its own DialogResult. User, Company and RegisterKey read and
 * write the field text.
 */
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.common;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Asks for user, company and registration key. OK closes the dialog only for a key that
    /// NEXMANV3Key accepts; a refused key gives the wrong-key warning and the dialog stays open.
    /// </summary>
    public class Register : TopMostForm
    {
        private readonly TextBox textBoxUser;
        private readonly TextBox textBoxCompany;
        private readonly TextBox textBoxKey;
        /// <summary>
        /// Protected, so derived dialogs can reach it.
        /// </summary>
        protected readonly Button buttonCancel;

        /// <summary>
        /// Passing null leaves out the info label, so the first field starts at the top margin.
        /// </summary>
        public Register() : this(null)
        {
        }

        /// <summary>
        /// info is shown above the fields when it is not null.
        /// </summary>
        protected Register(string info)
        {
            Text = string.Format(" {0} - {1}", ResourcesGlobal.TextRegister, Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;

            // Worked layout without info: fields at 12, 40 and 68, top ends at 96, buttons at 104,
            // and the window is 140 high. With info, every position moves down by 56 and the
            // window is 196 high.
            int top = 12;
            if (info != null)
            {
                Controls.Add(new Label { Left = 12, Top = top, Width = 376, Height = 48, Text = info });
                top += 56;
            }
            textBoxUser = AddField("User:", ref top);
            textBoxCompany = AddField("Company:", ref top);
            textBoxKey = AddField("Registration key:", ref top);

            var buttonOk = new Button { Text = ResourcesGlobal.TextRegister, Left = 168, Top = top + 8, Width = 106 };
            // The OK button has no DialogResult of its own, so Enter (AcceptButton) also runs this
            // handler, and a refused key leaves the dialog open.
            buttonOk.Click += (sender, e) =>
            {
                if (AcceptEntries())
                    DialogResult = DialogResult.OK;
            };
            buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 282, Top = top + 8, Width = 106, DialogResult = DialogResult.Cancel };
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(400, top + 44);
        }

        private TextBox AddField(string caption, ref int top)
        {
            // The caption sits 3 pixels below its box so the two texts line up, and each field
            // advances top by 28.
            Controls.Add(new Label { Left = 12, Top = top + 3, Width = 110, Text = caption });
            var textBox = new TextBox { Left = 125, Top = top, Width = 263 };
            Controls.Add(textBox);
            top += 28;
            return textBox;
        }

        public string User
        {
            get { return textBoxUser.Text; }
            set { textBoxUser.Text = value; }
        }

        public string Company
        {
            get { return textBoxCompany.Text; }
            set { textBoxCompany.Text = value; }
        }

        public string RegisterKey
        {
            get { return textBoxKey.Text; }
            set { textBoxKey.Text = value; }
        }

        /// <summary>
        /// Decides whether OK may close the dialog: only a key that NEXMANV3Key accepts.
        /// </summary>
        protected virtual bool AcceptEntries()
        {
            if (NEXMANV3Key.CheckRegisteredSW(User, Company, RegisterKey))
                return true;

            // The warning text is filled with the company name and the short tool name.
            MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorWrongKey, Resources.CompanyName, Resources.ToolNameShort));
            return false;
        }
    }
}
