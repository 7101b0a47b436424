/*
 * A plain form, not topmost, centered on its parent. It shows a message above a details list of
 * devices. Each row has five columns of 115 pixels, filled from the Switches setter. A single OK
 * button is both accept and cancel button, so Enter and Escape both close the form with OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain.SwitchDomain;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// A message with the list of devices it is about (address, name, MAC address, category).
    /// </summary>
    public class SwitchListMessageBox : Form
    {
        private readonly Label labelMessage;
        private readonly ListView listViewSwitches;

        public SwitchListMessageBox()
        {
            Icon = Resources.StandardIcon;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(600, 320);

            labelMessage = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(6) };
            listViewSwitches = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            foreach (var column in new[] { "IP Address", "IPv6 Address", "Name", "MAC Address", "Category" })
                listViewSwitches.Columns.Add(column, 115);
            var buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The Fill list is added first, so docking lays it out last. The label and button take
            // the top and bottom edges, and the list fills the space between them.
            Controls.Add(listViewSwitches);
            Controls.Add(labelMessage);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            CancelButton = buttonOk;
        }

        public string Title
        {
            // The window caption.
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        /// <summary>
        /// The devices listed, in the order given.
        /// </summary>
        public List<SwitchlistObject> Switches
        {
            set
            {
                // Setting the list replaces all rows. Each device gives one row whose cells follow
                // the column order: IPv4, IPv6, name, MAC address, category.
                listViewSwitches.Items.Clear();
                foreach (var sw in value)
                    listViewSwitches.Items.Add(new ListViewItem(new[] { sw.IpAddress, sw.ActiveIPv6Address, sw.SwitchName, sw.MacAddress, sw.Category }));
            }
        }
    }
}
