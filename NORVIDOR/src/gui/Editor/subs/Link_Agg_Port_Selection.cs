/*
 * Lets the user move port texts between a free list and a member list of at most four. On OK it
 * copies the member list into the public lag_id_ports array and sets settings_changed. The
 * caller's arrays only seed the two lists: the texts pass through unchanged, and null or empty
 * entries are left out.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>
    /// Picks up to four member ports of a link aggregation group from the free ports. The texts are
    /// kept as given ("12 (name)"); lag_id_ports holds the four selected ones, "" where none.
    /// </summary>
    public class Link_Agg_Port_Selection : Form
    {
        private const int MaxMembers = 4;
        /// <summary>
        /// A new array owned by the dialog, not the caller's. It holds nulls until OK fills all
        /// four slots, so after Cancel it stays all null and settings_changed stays false.
        /// </summary>
        public string[] lag_id_ports = new string[MaxMembers];
        public bool settings_changed;
        private readonly ListBox lbFree, lbSelected;

        public Link_Agg_Port_Selection(string[] ports_available, string[] lag_id_ports, int rowNr)
        {
            Text = string.Format("Link Aggregation Group {0}: Member Ports", rowNr);
            lbFree = new ListBox { Location = new Point(12, 12), Size = new Size(180, 220) };
            lbSelected = new ListBox { Location = new Point(262, 12), Size = new Size(180, 220) };
            lbFree.Items.AddRange(ports_available.Where(p => !string.IsNullOrEmpty(p)).ToArray<object>());
            lbSelected.Items.AddRange(lag_id_ports.Where(p => !string.IsNullOrEmpty(p)).ToArray<object>());
            var btnAdd = new Button { Text = ">>", Location = new Point(200, 80), Size = new Size(54, 25) };
            var btnRemove = new Button { Text = "<<", Location = new Point(200, 120), Size = new Size(54, 25) };
            var btnOk = new Button { Text = "OK", Location = new Point(286, 244), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Cancel", Location = new Point(367, 244), DialogResult = DialogResult.Cancel };
            // Adding stops once four members are listed; removing has no limit.
            btnAdd.Click += (s, e) => MoveItem(lbFree, lbSelected, lbSelected.Items.Count < MaxMembers);
            btnRemove.Click += (s, e) => MoveItem(lbSelected, lbFree, true);
            btnOk.Click += (s, e) =>
            {
                for (int i = 0; i < MaxMembers; i++)
                    this.lag_id_ports[i] = i < lbSelected.Items.Count ? (string)lbSelected.Items[i] : string.Empty;
                settings_changed = true;
            };
            Controls.AddRange(new Control[] { lbFree, lbSelected, btnAdd, btnRemove, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(454, 280);
        }

        private static void MoveItem(ListBox from, ListBox to, bool allowed)
        {
            if (!allowed || from.SelectedItem == null)
                return;
            // The item is added before it is removed, while SelectedItem still refers to it. It
            // goes to the end of the target list.
            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
        }
    }
}
