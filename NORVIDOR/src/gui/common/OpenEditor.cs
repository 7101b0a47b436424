using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Asks where the editor of one device gets its configuration: Yes reads it from the switch,
    /// No opens the stored database file, Cancel opens nothing.
    /// </summary>
    public class OpenEditor : TopMostForm
    {
        private readonly Button buttonDatabase;

        public OpenEditor(string ipAddress)
        {
            Text = string.Format(" {0} - {1}", ipAddress, Resources.ToolName);
            Icon = Resources.EditorIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(520, 80);

            var label = new Label { Left = 12, Top = 12, Width = 496, Text = string.Format("Open the editor for {0}:", ipAddress) };
            var buttonSwitch = new Button { Text = ResourcesGlobal.openSwitcheditorFromSwitchMenuItemText, Left = 12, Top = 42, Width = 200, DialogResult = DialogResult.Yes };
            buttonDatabase = new Button { Text = ResourcesGlobal.openSwitcheditorFromDatabaseMenuItemText, Left = 220, Top = 42, Width = 200, DialogResult = DialogResult.No };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 428, Top = 42, Width = 80, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, buttonSwitch, buttonDatabase, buttonCancel });
            AcceptButton = buttonSwitch;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// False when no database file exists for the device.
        /// </summary>
        public bool DatabaseButtonEnabled
        {
            get { return buttonDatabase.Enabled; }
            set { buttonDatabase.Enabled = value; }
        }
    }
}
