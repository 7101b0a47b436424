using System;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Dialog window that stays above the other windows of the desktop, so a question or login
    /// asked from a background job is not hidden behind the main window.
    /// </summary>
    public class TopMostForm : Form
    {
        public TopMostForm()
        {
            TopMost = true;
        }

        /// <summary>
        /// Brings the window to the front and gives it the focus once it is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate();
        }
    }
}
