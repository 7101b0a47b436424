/*
 * Lets an implementer run a supplied message-box function on a message and return its
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    public interface IMessageBoxInvokableForm
    {
        DialogResult InvokeMessageBox(Func<string, DialogResult> messageBox, string message);
    }
}
