using System.Drawing;
using System.Net;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Asks for one IPv4 or IPv6 address. OK takes only a valid address, Delete (shown when
    /// DeleteButton is set) closes with No, Cancel leaves everything unchanged.
    /// </summary>
    public class IPAddressForm : TopMostForm
    {
        private readonly IPAddressControl ipAddressControl;
        private readonly CheckBox checkBoxSelect;
        private readonly Button buttonDelete;
        private bool selectCheckBoxVisible;

        public IPAddressForm()
        {
            Text = string.Format(" IP Address - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 104);

            var label = new Label { Left = 12, Top = 15, Width = 110, Text = "IP Address:" };
            ipAddressControl = new IPAddressControl { Left = 125, Top = 12, Width = 263, Text = IPAddress.Any.ToString() };
            checkBoxSelect = new CheckBox { Left = 125, Top = 40, Width = 263, Text = "Select device", Checked = true, Visible = false };
            var buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Left = 100, Top = 70, Width = 92 };
            buttonOk.Click += (sender, e) =>
            {
                IPAddress ip;
                if (IPAddress.TryParse(ipAddressControl.Text.Trim(), out ip))
                    DialogResult = DialogResult.OK;
                else
                    MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorIPAddressIsNotValid);
            };
            buttonDelete = new Button { Text = "Delete", Left = 198, Top = 70, Width = 92, DialogResult = DialogResult.No, Visible = false };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 296, Top = 70, Width = 92, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, ipAddressControl, checkBoxSelect, buttonOk, buttonDelete, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public IPAddress IPAddress
        {
            get { return ipAddressControl.TextAsIPAddress; }
            set { ipAddressControl.TextAsIPAddress = value; }
        }

        /// <summary>
        /// Shows the Delete button, which closes the dialog with DialogResult.No.
        /// </summary>
        public bool DeleteButton
        {
            set { buttonDelete.Visible = value; }
        }

        /// <summary>
        /// Setting it shows the "select device" box; reading it tells whether the shown box is
        /// ticked (a hidden box reads false).
        /// </summary>
        public bool SelectCheckBoxVisible
        {
            get { return selectCheckBoxVisible && checkBoxSelect.Checked; }
            set { checkBoxSelect.Visible = selectCheckBoxVisible = value; }
        }
    }
}
