/*
 * Wraps Telerik's RadMessageBox so each kind of message gets a fixed localized title and icon, and
 * returns the button the user pressed. Every method except ShowQuestion offers only OK.
 * ShowQuestion offers Yes and No with Yes as the default, so callers compare its result with
 * DialogResult.Yes.
 */
using RalreTra.Controller.Resources;
using System.Windows.Forms;
using Telerik.WinControls;

namespace NORVIDOR.gui.common
{
    static public class MessageBoxes
    {
        static public DialogResult ShowError(string message)
        {
            return RadMessageBox.Show(message, ResourcesMessageBox.mbTitelError, MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        static public DialogResult ShowInfo(string message)
        {
            return RadMessageBox.Show(message, ResourcesMessageBox.mbTitelInfo, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        static public DialogResult ShowWarning(string message)
        {
            return RadMessageBox.Show(message, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
        }

        /// <summary>
        /// Same OK button and error icon as ShowError; only the window title differs.
        /// </summary>
        static public DialogResult ShowEntryError(string message)
        {
            return RadMessageBox.Show(message, ResourcesMessageBox.mbTitelEntryError, MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        static public DialogResult ShowQuestion(string message)
        {
            return RadMessageBox.Show(message, ResourcesMessageBox.mbTitelQuestion, MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);
        }

    }

}
