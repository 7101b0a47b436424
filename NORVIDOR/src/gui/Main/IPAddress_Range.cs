/*
 * A dialog that takes a start address, a count from 1 to 10000 and a select-devices check box, and
 * turns them into a list of consecutive address strings. OK closes the dialog only when the count
 * text parses and lies in range. IPRange then reads the same two inputs back and counts up from
 * the start address byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Asks for a start address (IPv4 or IPv6) and a number of addresses; IPRange lists the
    /// addresses from the start address on, counting up.
    /// </summary>
    public class IPAddress_Range : TopMostForm
    {
        private const int MaxNumbers = 10000;
        private readonly IPAddressControl ipAddressControl;
        private readonly NumberBox numberBoxNumbers;
        private readonly CheckBox checkBoxSelect;

        public IPAddress_Range()
        {
            Text = string.Format(" IP Address Range - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 132);

            ipAddressControl = new IPAddressControl { Left = 165, Top = 12, Width = 223 };
            numberBoxNumbers = new NumberBox { Left = 165, Top = 40, Width = 80, MinValue = 1, MaxValue = MaxNumbers };
            checkBoxSelect = new CheckBox { Left = 165, Top = 68, Width = 223, Text = "Select devices", Checked = true };
            var buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Left = 198, Top = 98, Width = 92 };
            buttonOk.Click += (sender, e) =>
            {
                int numbers;
                // On a bad count the error box is shown and DialogResult stays unset, so the
                // dialog stays open for correction.
                if (!int.TryParse(numberBoxNumbers.Text, out numbers) || numbers < 1 || numbers > MaxNumbers)
                    MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRange, 1, MaxNumbers));
                else
                    DialogResult = DialogResult.OK;
            };
            // CausesValidation false lets Cancel close the dialog without first validating the
            // focused input.
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 296, Top = 98, Width = 92, DialogResult = DialogResult.Cancel, CausesValidation = false };
            Controls.AddRange(new Control[]
            {
                new Label { Left = 12, Top = 15, Width = 150, Text = "Start IP Address:" }, ipAddressControl,
                new Label { Left = 12, Top = 43, Width = 150, Text = "Number of addresses:" }, numberBoxNumbers,
                checkBoxSelect, buttonOk, buttonCancel
            });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public IPAddress IpAddress
        {
            get { return ipAddressControl.TextAsIPAddress; }
            set { ipAddressControl.TextAsIPAddress = value; }
        }

        public string IPAdressNumbers
        {
            get { return numberBoxNumbers.Text; }
            set { numberBoxNumbers.Text = value; }
        }

        public bool SelectCheckBox
        {
            get { return checkBoxSelect.Checked; }
            set { checkBoxSelect.Checked = value; }
        }

        /// <summary>
        /// IPAdressNumbers addresses, the first being IpAddress. Counting stops after the highest
        /// address of the family.
        /// </summary>
        public List<string> IPRange()
        {
            var range = new List<string>();
            var bytes = IpAddress.GetAddressBytes();
            // int.Parse throws if the text is not a number. When the dialog closed with OK, the
            // text passed the range check at that moment.
            int numbers = int.Parse(IPAdressNumbers);
            for (int i = 0; i < numbers; i++)
            {
                range.Add(new IPAddress(bytes).ToString());
                // Adds one to the address bytes (network order), carrying into the higher bytes.
                int pos = bytes.Length - 1;
                while (pos >= 0 && ++bytes[pos] == 0)
                    pos--;
                if (pos < 0)
                    break;
            }
            return range;
        }
    }
}
