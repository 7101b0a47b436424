using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Tells who holds the lock of a device's database file. Ignore takes the lock over,
    /// Cancel leaves it.
    /// </summary>
    public class LockInfo : TopMostForm
    {
        public LockInfo()
        {
            Text = string.Format(" {0} - {1}", ResourcesGlobal.TextWarning, Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(440, 150);

            LockInfoText = new TextBox { Left = 12, Top = 12, Width = 416, Height = 96, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            var buttonIgnore = new Button { Text = "Ignore lock", Left = 238, Top = 116, Width = 92, DialogResult = DialogResult.Ignore };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 336, Top = 116, Width = 92, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { LockInfoText, buttonIgnore, buttonCancel });
            AcceptButton = buttonCancel;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Shows the text of the lock file.
        /// </summary>
        public TextBox LockInfoText { get; }
    }
}
