/*
 * A modal dialog that collects an IPv6 address range as start and end text. The caller sets the
 * address properties and any button or checkbox options before showing it, and Load disables
 * Delete when the start box is empty. Each box checks its text when it loses focus, rejecting
 * anything but IPv6 while allowing empty. Accept checks both boxes again, refuses the "::" start
 * and compares the two addresses byte by byte, setting OK only if every check passes. The caller
 * then reads the result through Ipv6Address_Start and Ipv6Address_End, which read the boxes
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

using NORVIDOR.gui.common;
using RalreTra.Common;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>
    /// Summary description for Accesslist_Range.
    /// </summary>
    public class IPv6Accesslist_Range : Form
    {
        private RalreTra.Controller.Utils.Converter converter;

        private readonly Container components;


        #region forms properties

        private string _ipv6Address_End;
        private string _ipv6Address_Start;
        private Panel panel1;
        private TextBox tb_ipv6_ip_address_end;
        private TextBox tb_ipv6_ip_address_start;
        private CheckBox cb_Select;
        private Button bt_Cancel;
        private Button bt_Delete;
        private Button bt_Accept;
        private Label label2;
        private Label label1;


        #endregion


        /// <summary>
        /// Both boxes start as "::". Set Ipv6Address_Start and Ipv6Address_End after construction
        /// and before showing, because the Load check reads the start box at show time.
        /// </summary>
        public IPv6Accesslist_Range()
        {
             // Must run first: InitEvents and the text assignments below use the text boxes this
             // creates, and would throw on null controls if called before it.
             InitializeComponent();
            InitEvents();

            // Keeps the designer title and adds the tool name after it.
            Text = $" {Text} - {Resources.ToolName}";
           
            CausesValidation = true;
            // Load fires on the first show, so it sees whatever the caller assigned to the
            // properties after construction.
            this.Load += Accesslist_Range_Load;

            // The "::" placeholder passes validation, but Accept refuses it as a start address.
            this.tb_ipv6_ip_address_start.Text = "::";
            // An end of "::" parses and has all-zero bytes. Any other start that parses has a
            // nonzero byte, so at that byte the order check in Accept refuses the range unless the
            // caller replaces this default.
            this.tb_ipv6_ip_address_end.Text = "::";

           
            converter = new Converter();

           
           
        }

        private void InitEvents()
        {
            // Cancel has CausesValidation off, so it still closes while a box holds text that
            // fails these checks.
            tb_ipv6_ip_address_start.Validating += IpV6_start_AddressValidating;
            tb_ipv6_ip_address_end.Validating += IpV6_end_AddressValidating;
        }

        #region public properties

        /// <summary>
        /// Controls visibility only, while the Load check changes Enabled, so the button can be
        /// visible but disabled.
        /// </summary>
        public bool DeleteButtonVisible
        {
            get
            {
                return bt_Delete.Visible;
            }
            set
            {
                bt_Delete.Visible = value;
            }
        }

        /// <summary>
        /// Replaces the whole title, including the tool-name suffix the constructor added.
        /// </summary>
        public string DialogText
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public string AcceptButtonText
        {
            get
            {
                return bt_Accept.Text;
            }
            set
            {
                bt_Accept.Text = value;
            }
        }

        /// <summary>
        /// The checkbox starts hidden in the designer, so it appears only if the caller sets this
        /// to true.
        /// </summary>
        public bool SelectCheckBoxVisible
        {
            get
            {
                return cb_Select.Visible;
            }
            set
            {
                cb_Select.Visible = value;
            }
        }

        /// <summary>
        /// The getter reads the text box, so it returns edits made in the dialog. The backing field
        /// only records the last assigned value.
        /// </summary>
        public string Ipv6Address_Start
        {
            get
            {
             
                return tb_ipv6_ip_address_start.Text;
               
            }
            set
            {
                this.tb_ipv6_ip_address_start.Text = value;
                    this._ipv6Address_Start = tb_ipv6_ip_address_start.Text;
            }
        }

        public string Ipv6Address_End
        {
            get
            {
                return tb_ipv6_ip_address_end.Text;
            }
            set
            {
             this.tb_ipv6_ip_address_end.Text = value;
                this._ipv6Address_End = tb_ipv6_ip_address_end.Text;
            }
        }

    
        #endregion

        /// <summary>
        /// Delete stays enabled unless the caller emptied the start box before showing the dialog.
        /// </summary>
        private void Accesslist_Range_Load(object sender, EventArgs e)
        {
            // Only a truly empty box disables Delete. The "::" default keeps it enabled, and
            // because this runs once on the first show, later edits do not change it.
            if (tb_ipv6_ip_address_start.Text == "")
            {
                bt_Delete.Enabled = false;
            }
        }

        /// <summary>
        /// The standard dispose pattern: components are released only on an explicit dispose, and
        /// the base form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
        }

      
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_ipv6_ip_address_end = new System.Windows.Forms.TextBox();
            this.tb_ipv6_ip_address_start = new System.Windows.Forms.TextBox();
            this.cb_Select = new System.Windows.Forms.CheckBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Accept = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tb_ipv6_ip_address_end);
            this.panel1.Controls.Add(this.tb_ipv6_ip_address_start);
            this.panel1.Controls.Add(this.cb_Select);
            this.panel1.Controls.Add(this.bt_Cancel);
            this.panel1.Controls.Add(this.bt_Delete);
            this.panel1.Controls.Add(this.bt_Accept);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 151);
            this.panel1.TabIndex = 56;
            // 
            // tb_ipv6_ip_address_end
            // 
            this.tb_ipv6_ip_address_end.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tb_ipv6_ip_address_end.Location = new System.Drawing.Point(114, 58);
            this.tb_ipv6_ip_address_end.Name = "tb_ipv6_ip_address_end";
            this.tb_ipv6_ip_address_end.Size = new System.Drawing.Size(360, 20);
            this.tb_ipv6_ip_address_end.TabIndex = 63;
            // 
            // tb_ipv6_ip_address_start
            // 
            this.tb_ipv6_ip_address_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tb_ipv6_ip_address_start.Location = new System.Drawing.Point(114, 18);
            this.tb_ipv6_ip_address_start.Name = "tb_ipv6_ip_address_start";
            this.tb_ipv6_ip_address_start.Size = new System.Drawing.Size(360, 20);
            this.tb_ipv6_ip_address_start.TabIndex = 62;
            // 
            // cb_Select
            // 
            this.cb_Select.Location = new System.Drawing.Point(8, 80);
            this.cb_Select.Name = "cb_Select";
            this.cb_Select.Size = new System.Drawing.Size(160, 24);
            this.cb_Select.TabIndex = 58;
            this.cb_Select.Text = "Select Devices in List?";
            this.cb_Select.Visible = false;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.CausesValidation = false;
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(191, 112);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 61;
            this.bt_Cancel.Text = "Cancel";
            // 
            // bt_Delete
            // 
            this.bt_Delete.Location = new System.Drawing.Point(103, 112);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 60;
            this.bt_Delete.Text = "Delete Entry";
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click_1);
            // 
            // bt_Accept
            // 
            this.bt_Accept.Location = new System.Drawing.Point(15, 112);
            this.bt_Accept.Name = "bt_Accept";
            this.bt_Accept.Size = new System.Drawing.Size(75, 23);
            this.bt_Accept.TabIndex = 59;
            this.bt_Accept.Text = "Accept";
            this.bt_Accept.Click += new System.EventHandler(this.bt_Accept_Click_1);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 57;
            this.label2.Text = "End IPv6 Address:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 56;
            this.label1.Text = "Start IPv6 Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IPv6Accesslist_Range
            // 
            this.AcceptButton = this.bt_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(482, 151);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPv6Accesslist_Range";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accesslist IPv6 Address Range";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Accept has no DialogResult of its own, so OK is set here only when every check passes.
        /// One click can show both errors.
        /// </summary>
        private void bt_Accept_Click_1(object sender, EventArgs e)
        {

            // Failures are collected here instead of returning early, so one click shows every
            // error that applies.
            bool ok = true;

            // Only the exact text "::" is matched. This is the all-zero address, which the order
            // check would otherwise let through.
            if (this.tb_ipv6_ip_address_start.Text == "::")
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorStartIpv6Address);
                ok = false;
            }

            System.Net.IPAddress address_start;
            // An empty start passes the box's Validating handler but fails to parse here, so
            // Accept still reports it.
            if (!IPAddress.TryParse(tb_ipv6_ip_address_start.Text, out address_start))
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorStartIpv6Address);
                ok = false;
            }
            // An empty end box means no end was given, as in the IPv4 range dialog.
            System.Net.IPAddress address_end;
            // When the parse fails, address_end is left null, which also skips the order check
            // below, even for an empty end.
            if (!IPAddress.TryParse(tb_ipv6_ip_address_end.Text, out address_end) && tb_ipv6_ip_address_end.Text != "")
            {
                MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                ok = false;
            }


            // The order check runs only when both boxes parse. A box that fails leaves its address
            // null and the check is skipped.
            if (address_start != null && address_end != null)
            {
                // GetAddressBytes gives 16 bytes for an IPv6 address and 4 for an IPv4 one, in
                // network order.
                Byte[] bytes = address_start.GetAddressBytes();
                Byte[] bytes1 = address_end.GetAddressBytes();

                // Network-order bytes compare like the number, so the first differing byte
                // decides. Example: 2001:db8::10 against 2001:db8::2 first differ at byte 15,
                // where 0x10 > 0x02, so the range is refused. Equal addresses pass.
                for (int i = 0; i < bytes.Length && i < bytes1.Length; i++)
                {
                    // The first byte where start is smaller settles the order. Later bytes are not
                    // looked at, even larger ones: for 2001:db8::1:ff against 2001:db8::2:0 the
                    // loop stops at byte 13, where 1 < 2.
                    if (bytes[i] < bytes1[i])
                    {
                        break;
                    }
                   else if (bytes[i] > bytes1[i])
                   {
                        MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorStartIpv6AddressLowerEndIp);
                        ok = false;
                        break;
                   }
                }
            }


            if (ok)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// No lets the caller tell removal apart from OK and Cancel.
        /// </summary>
        private void bt_Delete_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
                    Close();
        }

        /// <summary>
        /// An empty box passes. An IPv4 address or unparsable text shows an error and sets Cancel,
        /// which keeps focus in the box.
        /// </summary>
        private void IpV6_start_AddressValidating(object sender, CancelEventArgs e)
        {
            
            IPAddress address;

            if (IPAddress.TryParse(this.tb_ipv6_ip_address_start.Text, out address))
            {
                if (address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return;
                }
                MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");

                e.Cancel = true;

            }
           
            else
            {
                // Only a truly empty box is let through. Whitespace alone is not equal to "" and
                // fails the parse, so it gets the error.
                if (tb_ipv6_ip_address_start.Text == "")
                {
                    return;
                }

                MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                e.Cancel = true;
            }

        }


        /// <summary>
        /// Same rule as the start box.
        /// </summary>
        private void IpV6_end_AddressValidating(object sender, CancelEventArgs e)
        {
            IPAddress address;

            // TryParse also accepts IPv4 text, so the family check below is what turns such an end
            // address away.
            if (IPAddress.TryParse(this.tb_ipv6_ip_address_end.Text, out address))
            {
                if (address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return;
                }
                MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");

                e.Cancel = true;

            }
            else
            {
                if (tb_ipv6_ip_address_end.Text == "")
                {
                    return;
                }

                MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                e.Cancel = true;
            }

        }

    }
}
