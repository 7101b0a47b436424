/*
 * Shows read-only, word-wrapped text in a dialog whose single button closes it with OK. The caller
 * supplies the text through LicenseText.
 */
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Shows the licence agreement (the text of License.txt) read-only. The class sits in the
    /// namespace of its caller, so there the name wins over System.ComponentModel.License.
    /// </summary>
    public class License : Form
    {
        private readonly TextBox textBoxLicense;

        public License()
        {
            Text = string.Format(" License Agreement - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(640, 480);

            textBoxLicense = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = true,
                Dock = DockStyle.Fill,
                BackColor = SystemColors.Window
            };
            var buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(textBoxLicense);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            // The same button answers Esc, so Esc also closes the dialog with OK.
            CancelButton = buttonOk;
        }

        public string LicenseText
        {
            get { return textBoxLicense.Text; }
            set
            {
                textBoxLicense.Text = value;
                // Puts the caret at the start with no text selected once the new text is in.
                textBoxLicense.Select(0, 0);
            }
        }
    }
}
