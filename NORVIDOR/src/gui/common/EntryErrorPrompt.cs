/*
 * Shows modal entry-error windows whose text sits in a read-only RichTextBox. ShowDialog builds a
 * mixed-font explanation by setting SelectionFont before each AppendText: Arial carries the
 * localized sentences and Courier New the character lists. With hexOnly, one list is shown;
 * otherwise messageWithSpace picks the opening allowed list, and further lists of allowed and
 * rejected characters follow. ShowEntryError puts a caller-supplied message in a smaller window
 * with only an OK button. Neither method returns a result, and both block until the window is
 * closed.
 */
using NORVIDOR.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    static public class EntryErrorPrompt
    {

        static public void ShowDialog(bool hexOnly, bool messageWithSpace = false)
        {
            Form prompt = new TopMostForm()
            {
                Width = 640,
                Height = 240,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = RalreTra.Controller.Resources.ResourcesMessageBox.mbTitelEntryError,
                StartPosition = FormStartPosition.CenterScreen,
                Icon = Resources.error,
                ShowIcon = true,
                MinimizeBox = false,
                MaximizeBox = false
            };

            RichTextBox tb = new RichTextBox()
            {
                Left = 5,
                Top = 5,
                Width = 615,
                Height = 165,
                Multiline = true,
                ReadOnly = true,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle
            };

            //sets the font of the text area, only way to control the size of the characters
            Font aFont = new Font("Arial", 10);
            // A fixed-width font gives every listed character the same width, so the character
            // sets line up in columns.
            Font fixFont = new Font("Courier New", 10);

            //font and text of the error message
            tb.Font = aFont;
            // With the caret at the end, AppendText styles new text with the current
            // SelectionFont, so each switch of SelectionFont must come before the append it
            // applies to.
            tb.SelectionFont = aFont;
            tb.AppendText(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongChar + "\r\n");

            //print the allowed and unallowed chars for the respective options
            tb.SelectionFont = fixFont;

            // With hexOnly set, messageWithSpace has no effect and a single list is appended after
            // the first sentence, with none of the rejected-character lines below it.
            if (hexOnly)
            {
                tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_Allowed_Chars4);
            }
            else
            {
                if (messageWithSpace)
                {
                    tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_Allowed_Chars2 + "\n");
                }
                else
                {
                    tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_Allowed_Chars1 + "\n");
                }
                tb.SelectionFont = fixFont;
                tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_Allowed_Chars + "\r\n");

                // Switches back to Arial so the explanatory sentence stands apart from the
                // character list above it.
                tb.SelectionFont = aFont;
                tb.AppendText(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongChar1 + "\n");
                tb.SelectionFont = fixFont;
                // The trailing space keeps the next Arial sentence on the same line as the
                // characters it explains.
                tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_NotAllowed_Questionmark + " ");

                tb.SelectionFont = aFont;
                tb.AppendText(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongChar2 + "\n");
                tb.SelectionFont = fixFont;
                tb.AppendText(RalreTra.Controller.Resources.ResourcesGlobal.Text_NotAllowed_Apostroph + " ");
                tb.SelectionFont = aFont;
                tb.AppendText(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongChar3);
            }

            string okCaption = RalreTra.Controller.Resources.ResourcesGlobal.Text_OK;
            Button okButton = new Button()
            {
                Text = okCaption,
                Left = 262,
                Width = 110,
                Top = 175
            };
            okButton.Click += (sender, e) => { prompt.Close(); };

            prompt.Controls.Add(okButton);
            prompt.Controls.Add(tb);

            okButton.Focus();

            // Blocks until OK or the close button closes the window; nothing is returned to the
            // caller.
            prompt.ShowDialog();
        }

        /// <summary>
        /// Only the passed message is shown, in Arial; text beyond the 265 by 75 pixel box can be
        /// scrolled, because a multiline RichTextBox shows scroll bars by default.
        /// </summary>
        static public void ShowEntryError(string message)
        {
            Form prompt = new TopMostForm()
            {
                Width = 300,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = RalreTra.Controller.Resources.ResourcesMessageBox.mbTitelEntryError,
                StartPosition = FormStartPosition.CenterScreen,
                Icon = Resources.error,
                ShowIcon = true,
                MinimizeBox = false,
                MaximizeBox = false
            };

            RichTextBox tb = new RichTextBox()
            {
                Left = 5,
                Top = 5,
                Width = 265,
                Height = 75,
                Multiline = true,
                ReadOnly = true,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle
            };

            //sets the font of the text area, only way to control the size of the characters
            Font aFont = new Font("Arial", 10);

            //font and text of the error message
            tb.Font = aFont;
            tb.SelectionFont = aFont;
            tb.AppendText(message);

            string okCaption = RalreTra.Controller.Resources.ResourcesGlobal.Text_OK;
            Button okButton = new Button()
            {
                Text = okCaption,
                Left = 92,
                Width = 110,
                Top = 85
            };
            okButton.Click += (sender, e) => { prompt.Close(); };

            prompt.Controls.Add(okButton);
            prompt.Controls.Add(tb);

            okButton.Focus();

            prompt.ShowDialog();
        }
    }
}
