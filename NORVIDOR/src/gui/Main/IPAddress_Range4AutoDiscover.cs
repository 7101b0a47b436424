/*
 * Shows a fixed dialog for IP auto-discovery. It collects up to three start/stop address ranges, a
 * request count and two device-list options, and returns them to the caller through public
 * properties. Each range's check box enables or disables its two address fields. Apply stays
 * usable only while at least one range is checked. Apply validates every checked range in order:
 * both ends empty, then start after stop, then size. It ends with DialogResult.OK only when all
 * three checks pass.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NORVIDOR.gui.common;
using RalreTra.Common;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Main
{
	/// <summary>
	/// Dialog that collects up to three IP ranges, each used only while its check box is set, plus
	/// the discovery options. The caller reads the results through the public properties.
	/// </summary>
	public class IPAddress_Range4AutoDiscover : System.Windows.Forms.Form
	{
		private RalreTra.Controller.Utils.Converter converter;
		private System.Windows.Forms.Panel panel1;
		private NORVIDOR.gui.common.NumberBox nb_NumberOfTasks;
		private System.Windows.Forms.Label label3;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_stop_3;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_start_3;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_stop_2;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_start_2;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_stop_1;
		private NORVIDOR.gui.common.IPAddressControl ipAddr_start_1;
		private System.Windows.Forms.CheckBox cb_Check_3;
		private System.Windows.Forms.CheckBox cb_SkipInList;
		private System.Windows.Forms.CheckBox cb_Select;
		private System.Windows.Forms.CheckBox cb_Check_2;
		private System.Windows.Forms.CheckBox cb_Check_1;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Apply;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;

		
		
		/// <summary>
		/// Disposed in Dispose only when not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IPAddress_Range4AutoDiscover()
		{
			InitializeComponent();

			// Prefixes a space and appends the tool name to the designer title, giving "
			// Autodiscover Devices by IP range - " followed by the tool name.
			Text = string.Format(" {0} - {1}", Text, RalreTra.Controller.Resources.Resources.ToolName);

			// Replaces the icon that InitializeComponent loaded from the form's resources.
			Icon = RalreTra.Controller.Resources.Resources.StandardIcon;
			
			for (int index = 0; index < this.Controls.Count; ++index)
			{
				if( Controls[index] is common.IPAddressControl )
				{
					( ( common.IPAddressControl ) Controls[index] ).Text = "0.0.0.0";
				}
			}

			converter = new RalreTra.Controller.Utils.Converter();

			// All three range boxes share one handler, so any toggle recomputes every field's
			// enabled state and Apply's enabled state.
			cb_Check_1.CheckedChanged += new EventHandler(cb_CheckedChanged);
			cb_Check_2.CheckedChanged += new EventHandler(cb_CheckedChanged);
			cb_Check_3.CheckedChanged += new EventHandler(cb_CheckedChanged);

			// Load runs when the form is first shown. Values set through the properties before
			// ShowDialog are therefore in place when EnableCheck first runs.
			this.Load += new EventHandler(IPAddress_Range4AutoDiscover_Load);

			// This must run after InitializeComponent, which sets TopMost to true.
			this.TopMost = false;
		}

		
		private void IPAddress_Range4AutoDiscover_Load(object	sender, 
													   EventArgs e)
		{
			// This brings the fields and Apply in line with the starting check box states before
			// any CheckedChanged event fires.
			EnableCheck();
		}

		#region properties
		public string IPAddr_start_1
		{
			get
			{
				return ipAddr_start_1.Text;
			}
			set
			{
				ipAddr_start_1.Text = value;
			}
		}
		/// <summary>
		/// Parsed again on every read rather than cached, so it reflects the current text of the
		/// control.
		/// </summary>
		public uint NumIPAddr_start_1
		{
			get
			{
				return GetIP(IPAddr_start_1);
			}
		}
		public string IPAddr_stop_1
		{
			get
			{
				return ipAddr_stop_1.Text;
			}
			set
			{
				ipAddr_stop_1.Text = value;
			}
		}
		public uint NumIPAddr_stop_1
		{
			get
			{
				return GetIP(IPAddr_stop_1);
			}
		}
		public string IPAddr_start_2
		{
			get
			{
				return ipAddr_start_2.Text;
			}
			set
			{
				ipAddr_start_2.Text = value;
			}
		}
		public uint NumIPAddr_start_2
		{
			get
			{
				return GetIP(IPAddr_start_2);
			}
		}
		public string IPAddr_stop_2
		{
			get
			{
				return ipAddr_stop_2.Text;
			}
			set
			{
				ipAddr_stop_2.Text = value;
			}
		}
		public uint NumIPAddr_stop_2
		{
			get
			{
				return GetIP(IPAddr_stop_2);
			}
		}
		public string IPAddr_start_3
		{
			get
			{
				return ipAddr_start_3.Text;
			}
			set
			{
				ipAddr_start_3.Text = value;
			}
		}
		public uint NumIPAddr_start_3
		{
			get
			{
				return GetIP(IPAddr_start_3);
			}
		}
		public string IPAddr_stop_3
		{
			get
			{
				return ipAddr_stop_3.Text;
			}
			set
			{
				ipAddr_stop_3.Text = value;
			}
		}
		public uint NumIPAddr_stop_3
		{
			get
			{
				return GetIP(IPAddr_stop_3);
			}
		}

		/// <summary>
		/// Once the constructor has wired CheckedChanged, setting a new value fires
		/// cb_CheckedChanged and updates which fields are enabled.
		/// </summary>
		public bool Checked_1
		{
			get
			{
				return cb_Check_1.Checked;
			}
			set
			{
				cb_Check_1.Checked = value;
			}
		}
		public bool Checked_2
		{
			get
			{
				return cb_Check_2.Checked;
			}
			set
			{
				cb_Check_2.Checked = value;
			}
		}
		public bool Checked_3
		{
			get
			{
				return cb_Check_3.Checked;
			}
			set
			{
				cb_Check_3.Checked = value;
			}
		}
		/// <summary>
		/// Starts checked, because InitializeComponent sets Checked to true.
		/// </summary>
		public bool SelectCheckBox
		{
			get
			{
				return cb_Select.Checked;
			}
			set
			{
				cb_Select.Checked = value;
			}
		}
		/// <summary>
		/// Starts checked, because InitializeComponent sets Checked to true.
		/// </summary>
		public bool SkipInListCheckBox
		{
			get
			{
				return cb_SkipInList.Checked;
			}
			set
			{
				cb_SkipInList.Checked = value;
			}
		}
		public int NumberOfTasks
		{
			get
			{
				// Throws FormatException if the box text is not a whole number.
				return int.Parse(nb_NumberOfTasks.Text);
			}
			// Writes the number's text straight into the box. The box's MinValue of 1 and MaxValue
			// of 30 are set in InitializeComponent.
			set 
			{
				nb_NumberOfTasks.Text = value.ToString();
			}
		}


		#endregion

		private uint GetIP(string sIP)
		{
			byte[] address = System.Net.IPAddress.Parse(sIP).GetAddressBytes();
			// GetAddressBytes returns the most significant byte first. The array is reversed
			// before Converter.GetIPAddress. The range checks compare these numbers, so they rely
			// on the value growing with the address. IPAddress.Parse throws FormatException on
			// text that is not an address.
			Array.Reverse(address);
			return Converter.GetIPAddress(address);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls and sets TopMost to true, which the constructor then resets.
		/// Cancel carries DialogResult.Cancel and skips validation. The form's AcceptButton and
		/// CancelButton map Enter to Apply and Escape to Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPAddress_Range4AutoDiscover));
            this.panel1 = new System.Windows.Forms.Panel();
            this.nb_NumberOfTasks = new NORVIDOR.gui.common.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ipAddr_stop_3 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddr_start_3 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddr_stop_2 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddr_start_2 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddr_stop_1 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddr_start_1 = new NORVIDOR.gui.common.IPAddressControl();
            this.cb_Check_3 = new System.Windows.Forms.CheckBox();
            this.cb_SkipInList = new System.Windows.Forms.CheckBox();
            this.cb_Select = new System.Windows.Forms.CheckBox();
            this.cb_Check_2 = new System.Windows.Forms.CheckBox();
            this.cb_Check_1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nb_NumberOfTasks);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ipAddr_stop_3);
            this.panel1.Controls.Add(this.ipAddr_start_3);
            this.panel1.Controls.Add(this.ipAddr_stop_2);
            this.panel1.Controls.Add(this.ipAddr_start_2);
            this.panel1.Controls.Add(this.ipAddr_stop_1);
            this.panel1.Controls.Add(this.ipAddr_start_1);
            this.panel1.Controls.Add(this.cb_Check_3);
            this.panel1.Controls.Add(this.cb_SkipInList);
            this.panel1.Controls.Add(this.cb_Select);
            this.panel1.Controls.Add(this.cb_Check_2);
            this.panel1.Controls.Add(this.cb_Check_1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(379, 274);
            this.panel1.TabIndex = 21;
            // 
            // nb_NumberOfTasks
            // 
            this.nb_NumberOfTasks.Location = new System.Drawing.Point(240, 205);
            this.nb_NumberOfTasks.MaxValue = 30;
            this.nb_NumberOfTasks.MinValue = 1;
            this.nb_NumberOfTasks.Name = "nb_NumberOfTasks";
            this.nb_NumberOfTasks.Size = new System.Drawing.Size(61, 20);
            this.nb_NumberOfTasks.TabIndex = 37;
            this.nb_NumberOfTasks.Text = "10";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 23);
            this.label3.TabIndex = 21;
            this.label3.Text = "Number of simultaneous requests [1...30]:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipAddr_stop_3
            // 
            this.ipAddr_stop_3.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_stop_3.Location = new System.Drawing.Point(221, 114);
            this.ipAddr_stop_3.MaxLength = 15;
            this.ipAddr_stop_3.Name = "ipAddr_stop_3";
            this.ipAddr_stop_3.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_stop_3.TabIndex = 30;
            this.ipAddr_stop_3.Text = "0.0.0.0";
            this.ipAddr_stop_3.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_stop_3.TextAsIPAddress")));
            this.ipAddr_stop_3.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddr_start_3
            // 
            this.ipAddr_start_3.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_start_3.Location = new System.Drawing.Point(65, 114);
            this.ipAddr_start_3.MaxLength = 15;
            this.ipAddr_start_3.Name = "ipAddr_start_3";
            this.ipAddr_start_3.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_start_3.TabIndex = 29;
            this.ipAddr_start_3.Text = "0.0.0.0";
            this.ipAddr_start_3.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_start_3.TextAsIPAddress")));
            this.ipAddr_start_3.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddr_stop_2
            // 
            this.ipAddr_stop_2.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_stop_2.Location = new System.Drawing.Point(221, 81);
            this.ipAddr_stop_2.MaxLength = 15;
            this.ipAddr_stop_2.Name = "ipAddr_stop_2";
            this.ipAddr_stop_2.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_stop_2.TabIndex = 27;
            this.ipAddr_stop_2.Text = "0.0.0.0";
            this.ipAddr_stop_2.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_stop_2.TextAsIPAddress")));
            this.ipAddr_stop_2.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddr_start_2
            // 
            this.ipAddr_start_2.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_start_2.Location = new System.Drawing.Point(65, 81);
            this.ipAddr_start_2.MaxLength = 15;
            this.ipAddr_start_2.Name = "ipAddr_start_2";
            this.ipAddr_start_2.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_start_2.TabIndex = 26;
            this.ipAddr_start_2.Text = "0.0.0.0";
            this.ipAddr_start_2.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_start_2.TextAsIPAddress")));
            this.ipAddr_start_2.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddr_stop_1
            // 
            this.ipAddr_stop_1.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_stop_1.Location = new System.Drawing.Point(221, 50);
            this.ipAddr_stop_1.MaxLength = 15;
            this.ipAddr_stop_1.Name = "ipAddr_stop_1";
            this.ipAddr_stop_1.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_stop_1.TabIndex = 25;
            this.ipAddr_stop_1.Text = "0.0.0.0";
            this.ipAddr_stop_1.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_stop_1.TextAsIPAddress")));
            this.ipAddr_stop_1.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddr_start_1
            // 
            this.ipAddr_start_1.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddr_start_1.Location = new System.Drawing.Point(65, 50);
            this.ipAddr_start_1.MaxLength = 15;
            this.ipAddr_start_1.Name = "ipAddr_start_1";
            this.ipAddr_start_1.Size = new System.Drawing.Size(150, 20);
            this.ipAddr_start_1.TabIndex = 23;
            this.ipAddr_start_1.Text = "0.0.0.0";
            this.ipAddr_start_1.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddr_start_1.TextAsIPAddress")));
            this.ipAddr_start_1.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // cb_Check_3
            // 
            this.cb_Check_3.Location = new System.Drawing.Point(29, 112);
            this.cb_Check_3.Name = "cb_Check_3";
            this.cb_Check_3.Size = new System.Drawing.Size(16, 20);
            this.cb_Check_3.TabIndex = 31;
            // 
            // cb_SkipInList
            // 
            this.cb_SkipInList.Checked = true;
            this.cb_SkipInList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_SkipInList.Location = new System.Drawing.Point(29, 176);
            this.cb_SkipInList.Name = "cb_SkipInList";
            this.cb_SkipInList.Size = new System.Drawing.Size(166, 20);
            this.cb_SkipInList.TabIndex = 33;
            this.cb_SkipInList.Text = "Skip Devices already in List";
            // 
            // cb_Select
            // 
            this.cb_Select.Checked = true;
            this.cb_Select.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Select.Location = new System.Drawing.Point(29, 144);
            this.cb_Select.Name = "cb_Select";
            this.cb_Select.Size = new System.Drawing.Size(154, 20);
            this.cb_Select.TabIndex = 32;
            this.cb_Select.Text = "Check new Devices in List";
            // 
            // cb_Check_2
            // 
            this.cb_Check_2.Location = new System.Drawing.Point(29, 79);
            this.cb_Check_2.Name = "cb_Check_2";
            this.cb_Check_2.Size = new System.Drawing.Size(16, 20);
            this.cb_Check_2.TabIndex = 28;
            // 
            // cb_Check_1
            // 
            this.cb_Check_1.Location = new System.Drawing.Point(29, 48);
            this.cb_Check_1.Name = "cb_Check_1";
            this.cb_Check_1.Size = new System.Drawing.Size(16, 20);
            this.cb_Check_1.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(63, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "Start IP Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(218, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "Stop IP Address:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.CausesValidation = false;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(201, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 35;
            this.btn_Cancel.Text = "Cancel";
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(105, 6);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(75, 23);
            this.btn_Apply.TabIndex = 34;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Apply);
            this.panel2.Controls.Add(this.btn_Cancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 274);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 35);
            this.panel2.TabIndex = 36;
            // 
            // IPAddress_Range4AutoDiscover
            // 
            this.AcceptButton = this.btn_Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(379, 309);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IPAddress_Range4AutoDiscover";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Autodiscover Devices by IP range";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Every condition tests the range's check box first, and &amp;&amp; short-circuits. A
		/// range whose box is unchecked is therefore never parsed, so invalid text in its disabled
		/// fields cannot throw here.
		/// </summary>
		private void btn_Apply_Click(object sender, System.EventArgs e)
		{
			// A range is rejected here only when both its start and stop are empty. A range with
			// one empty end passes on to the next checks.
			if((cb_Check_1.Checked && (Checks.IsEmptyIPAddress(ipAddr_start_1.TextAsIPAddress) &&
									  Checks.IsEmptyIPAddress(ipAddr_stop_1.TextAsIPAddress))) ||
			   (cb_Check_2.Checked && (Checks.IsEmptyIPAddress(ipAddr_start_2.TextAsIPAddress) &&
									   Checks.IsEmptyIPAddress(ipAddr_stop_2.TextAsIPAddress))) ||
			   (cb_Check_3.Checked && (Checks.IsEmptyIPAddress(ipAddr_start_3.TextAsIPAddress) &&
									   Checks.IsEmptyIPAddress(ipAddr_stop_3.TextAsIPAddress))))
			{
				// Returning leaves the dialog open and its DialogResult unchanged, so the user can
				// correct the entry.
				MessageBoxes.ShowEntryError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongValueIpAddress0);
				return;
			}
            
			// This must stay before the size check below, which subtracts start from stop as uint.
			if((cb_Check_1.Checked && (NumIPAddr_start_1 > NumIPAddr_stop_1)) ||
			   (cb_Check_2.Checked && (NumIPAddr_start_2 > NumIPAddr_stop_2)) ||
			   (cb_Check_3.Checked && (NumIPAddr_start_3 > NumIPAddr_stop_3)))
			{
				MessageBoxes.ShowEntryError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongValueIpAddressRange);
				return;
			}

			// The limit is on the difference between stop and start. For example, a difference of
			// exactly 10000 passes, while 10001 shows the too-many-addresses error.
			if((cb_Check_1.Checked && ((NumIPAddr_stop_1-NumIPAddr_start_1) > 10000)) ||
			   (cb_Check_2.Checked && ((NumIPAddr_stop_2-NumIPAddr_start_2) > 10000)) ||
			   (cb_Check_3.Checked && ((NumIPAddr_stop_3-NumIPAddr_start_3) > 10000)))
			{
				MessageBoxes.ShowEntryError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongValueIpAddressRangeToMuchIp);
				return;
			}

			// This is set only after every checked range has passed all three checks.
			DialogResult = DialogResult.OK;
			
			// The caller sees OK from ShowDialog and then reads the properties.
			Close();
		}
		/// <summary>
		/// Recomputes every enabled state from scratch on each call. This keeps the result the same
		/// no matter which box changed or in what order.
		/// </summary>
		private void EnableCheck()
		{
			ipAddr_start_1.Enabled = Checked_1;
			ipAddr_stop_1.Enabled = Checked_1;
            
			ipAddr_start_2.Enabled = Checked_2;
			ipAddr_stop_2.Enabled = Checked_2;
            
			ipAddr_start_3.Enabled = Checked_3;
			ipAddr_stop_3.Enabled = Checked_3;

			// Apply stays disabled until at least one range is checked.
			if(Checked_1 || Checked_2 || Checked_3)
			{
				btn_Apply.Enabled = true;
			}else
			{
				btn_Apply.Enabled = false;
			}
		}

		/// <summary>
		/// Ignores the sender, since EnableCheck reads all three boxes anyway.
		/// </summary>
		private void cb_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCheck();
		}
	}
}
