/*
 * Dialog that collects how devices are to be autoconfigured: either an IPv4 or IPv6 address range
 * (with subnet mask or prefix length, gateway and exclusion options) or a CSV file, plus a trunk
 * port and a management VLAN ID. The constructor sets defaults and fills the trunk port list, and
 * Load resets the dialog to range mode with IPv4. The radio button handlers keep range versus CSV
 * and IPv4 versus IPv6 consistent, and EnableIPv4 swaps the mask and prefix fields. Apply
 * validates the input and closes with OK; the caller then reads the result through the public
 * properties.
 */
#region

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

#endregion

namespace NORVIDOR.gui.Main {
	public partial class IPAddress_Range4AutoConfiguration : TopMostForm {
		/// <summary>
		/// Used only to set the starting folder of the CSV file dialog.
		/// </summary>
		private readonly NorvoNia _norvoNia;

		/// <summary>
		/// InitializeComponent must run first, because every later line touches controls it
		/// creates.
		/// </summary>
		public IPAddress_Range4AutoConfiguration(NorvoNia norvoNia) {
			InitializeComponent();

			Text = string.Format(" {0} - {1}", Text, RalreTra.Controller.Resources.Resources.ToolName);
			Icon = RalreTra.Controller.Resources.Resources.StandardIcon;
			txt_ipAddr_start.Text = "0.0.0.0";
			txt_ipAddr_stop.Text = "0.0.0.0";
			txt_SubnetMask.Text = "0.0.0.0";
			nb_PrefixLength.Text = "64";
			nb_PrefixLength.MinValue = 0;
			nb_PrefixLength.MaxValue = 128;

			Load += IPAddress_Range4AutoConfiguration_Load;
			rb_IPv4.CheckedChanged += rb_IPv4_CheckedChanged;
			rb_IPv6.CheckedChanged += rb_IPv6_CheckedChanged;
			_norvoNia = norvoNia;
			FillTrunkPort();
			nbMgmtVLANID.MinValue = 1;
			nbMgmtVLANID.MaxValue = 65535;
			nbMgmtVLANID.Text = "1";
			nbMgmtVLANID.Enabled = false;
		}

		/// <summary>
		/// Moving focus to Cancel means an immediate Enter press activates Cancel rather than the
		/// Apply accept button.
		/// </summary>
		private void IPAddress_Range4AutoConfiguration_Load(object sender, EventArgs e) {
			rb_CsvFile.Checked = false;
			btn_ChooseFile.Enabled = false;
			txt_CsvFile.Enabled = false;
			txt_ipAddr_start.Enabled = true;
			txt_ipAddr_stop.Enabled = true;
			txt_SubnetMask.Enabled = true;
			txt_Gateway.Enabled = true;
			chk_Exclude_0.Enabled = true;
			chk_Exclude_1.Enabled = true;
			chk_Exclude_255.Enabled = true;
			rb_IpAddressRange.Checked = true;
			rb_IPv4.Checked = true;
			rb_IPv6.Checked = false;
			btn_Cancel.Focus();
		}

		public string IPAddr_start {
			get { return txt_ipAddr_start.Text; }
			set { txt_ipAddr_start.Text = value; }
		}

		/// <summary>
		/// GetIP uses IPAddress.Parse, so reading this or any other Num property throws
		/// FormatException if the field text is not an address.
		/// </summary>
		public uint NumIPAddr_start {
			get { return GetIP(IPAddr_start); }
		}

		public string IPAddr_stop {
			get { return txt_ipAddr_stop.Text; }
			set { txt_ipAddr_stop.Text = value; }
		}

		public uint NumIPAddr_stop {
			get { return GetIP(IPAddr_stop); }
		}

		public string SubnetMask {
			get { return txt_SubnetMask.Text; }
			set { txt_SubnetMask.Text = value; }
		}

		public uint NumSubnetMask {
			get { return GetIP(SubnetMask); }
		}

		/// <summary>
		/// uint.Parse throws if the field is empty or not numeric; the 0..128 limits are set in the
		/// constructor.
		/// </summary>
		public uint PrefixLength {
			get {
				return uint.Parse(nb_PrefixLength.Text);
			}
			set {
				nb_PrefixLength.Text = value.ToString();
			}
		}

		public string Gateway {
			get { return txt_Gateway.Text; }
			set { txt_Gateway.Text = value; }
		}

		public uint NumGateway {
			get { return GetIP(Gateway); }
		}

		/// <summary>
		/// This is the combo index, so 0 means "none" and 1..16 mean "Port 1".."Port 16".
		/// </summary>
		public uint TrunkPort {
			get { return (uint)cboTrunkPort.SelectedIndex; }
		}

		public ushort VLAN_ID {
			get { return ushort.Parse(nbMgmtVLANID.Text); }
		}

		public bool CsvFile {
			get { return rb_CsvFile.Checked; }
		}

		public string CsvFileName {
			get { return txt_CsvFile.Text; }
			set { txt_CsvFile.Text = value; }
		}

		public bool IPAddressRange {
			get { return rb_IpAddressRange.Checked; }
		}

		public bool Exclude_IP_0 {
			get { return chk_Exclude_0.Checked; }
		}

		public bool Exclude_IP_1 {
			get { return chk_Exclude_1.Checked; }
		}

		public bool Exclude_IP_255 {
			get { return chk_Exclude_255.Checked; }
		}

		public bool IPv4 {
			get { return rb_IPv4.Checked; }
		}

		public bool IPv6 {
			get { return rb_IPv6.Checked; }
		}

		private uint GetIP(string sIP) {
			byte[] bytes = IPAddress.Parse(sIP).GetAddressBytes();
			Array.Reverse(bytes);
			return Converter.GetIPAddress(bytes);
		}

		/// <summary>
		/// Checks run in order, and the first failure shows a message and returns with the dialog
		/// still open. A subnet mask is required only for IPv4, because in IPv6 mode that field is
		/// hidden.
		/// </summary>
		private void btn_Apply_Click(object sender, EventArgs e) {
			if (rb_IpAddressRange.Checked) {
				if (Checks.IsEmptyIPAddress(txt_ipAddr_start.TextAsIPAddress) || Checks.IsEmptyIPAddress(txt_ipAddr_stop.TextAsIPAddress) || (rb_IPv4.Checked && Checks.IsEmptyIPAddress(txt_SubnetMask.TextAsIPAddress))) {
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueIpAddress0);
					return;
				}
			}

			// The start must not exceed the stop, compared by numeric value.
			if (rb_IpAddressRange.Checked && NumIPAddr_start > NumIPAddr_stop) {
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueIpAddressRange);
				return;
			}

			// Because the check above guarantees stop >= start, this unsigned subtraction cannot
			// wrap. A difference of 10000 passes and 10001 is rejected.
			if (rb_IpAddressRange.Checked && NumIPAddr_stop - NumIPAddr_start > 10000u) {
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueIpAddressRangeToMuchIp);
				return;
			}

			if (rb_CsvFile.Checked && !File.Exists(txt_CsvFile.Text)) {
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorCouldNotOpenFile);
				return;
			}

			// A VLAN ID is required only when a real trunk port is chosen; since the value is
			// parsed as uint, "<= 0" can only match 0.
			if (cboTrunkPort.SelectedIndex > 0 && uint.Parse(nbMgmtVLANID.Text) <= 0) {
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueNoVlanId);
				return;
			}

			// In IPv4 mode all four address fields must hold IPv4 addresses; the IPv6 check below
			// skips the subnet mask, which is hidden in that mode.
			if (rb_IPv4.Checked) {
				if (txt_ipAddr_start.TextAsIPAddress.AddressFamily != AddressFamily.InterNetwork || txt_ipAddr_stop.TextAsIPAddress.AddressFamily != AddressFamily.InterNetwork || txt_Gateway.TextAsIPAddress.AddressFamily != AddressFamily.InterNetwork || txt_SubnetMask.TextAsIPAddress.AddressFamily != AddressFamily.InterNetwork) {
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtIpv4NotValid);
					return;
				}
			}
			if (rb_IPv6.Checked) {
				if (txt_ipAddr_start.TextAsIPAddress.AddressFamily != AddressFamily.InterNetworkV6 || txt_ipAddr_stop.TextAsIPAddress.AddressFamily != AddressFamily.InterNetworkV6 || txt_Gateway.TextAsIPAddress.AddressFamily != AddressFamily.InterNetworkV6) {
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtIpv6NotValid);
					return;
				}
			}

			// The caller sees OK and then reads the properties.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// If the user cancels the file dialog, the previous file name is kept.
		/// </summary>
		private void btn_ChooseFile_Click(object sender, EventArgs e) {
			var fileDialog = new OpenFileDialog();
			fileDialog.Title = "Select Csv-File";
			fileDialog.InitialDirectory = _norvoNia.inventoryPathExcelTemplate;
			fileDialog.Filter = "Csv-Files (*.csv)|*.csv|All files (*.*)|*.*";

			if (fileDialog.ShowDialog() != DialogResult.OK) {
				return;
			}

			txt_CsvFile.Text = fileDialog.FileName;
		}

		/// <summary>
		/// The two mode radios sit in different group boxes, so they are not mutually exclusive on
		/// their own. Setting rb_CsvFile here fires rb_CsvFile_CheckedChanged, which writes back
		/// the value this radio already holds, so the loop stops there.
		/// </summary>
		private void rb_IpAddressRange_CheckedChanged(object sender, EventArgs e) {
			txt_ipAddr_start.Enabled = rb_IpAddressRange.Checked;
			txt_ipAddr_stop.Enabled = rb_IpAddressRange.Checked;
			txt_SubnetMask.Enabled = rb_IpAddressRange.Checked;
			txt_Gateway.Enabled = rb_IpAddressRange.Checked;
			chk_Exclude_0.Enabled = rb_IpAddressRange.Checked;
			chk_Exclude_1.Enabled = rb_IpAddressRange.Checked;
			chk_Exclude_255.Enabled = rb_IpAddressRange.Checked;
			rb_CsvFile.Checked = !rb_IpAddressRange.Checked;
			btn_ChooseFile.Enabled = !rb_IpAddressRange.Checked;
			txt_CsvFile.Enabled = !rb_IpAddressRange.Checked;

			txt_SubnetMask.Enabled = rb_IpAddressRange.Checked;
			nb_PrefixLength.Enabled = rb_IpAddressRange.Checked;
			// Called again so that mask or prefix visibility and the exclusion boxes match the IP
			// version after a mode change.
			EnableIPv4(rb_IPv4.Checked);
		}

		private void rb_IPv4_CheckedChanged(object sender, EventArgs e) {
			EnableIPv4(rb_IPv4.Checked);
		}
		/// <summary>
		/// Setting rb_IPv4 fires rb_IPv4_CheckedChanged, which then calls EnableIPv4.
		/// </summary>
		private void rb_IPv6_CheckedChanged(object sender, EventArgs e) {
			rb_IPv4.Checked = !rb_IPv6.Checked;
		}

		/// <summary>
		/// Shows the subnet mask for IPv4 or the prefix length for IPv6. A field holding the "any"
		/// address of the other family is switched to the "any" address of the selected family.
		/// </summary>
		private void EnableIPv4(bool enable) {
			txt_SubnetMask.Visible = enable;
			label_SubnetMask.Visible = enable;
			label_PrefixLength.Visible = !enable;
			nb_PrefixLength.Visible = !enable;
			if (enable) {
				if (txt_ipAddr_start.TextAsIPAddress == System.Net.IPAddress.IPv6Any) txt_ipAddr_start.TextAsIPAddress = System.Net.IPAddress.Any;
				if (txt_ipAddr_stop.TextAsIPAddress == System.Net.IPAddress.IPv6Any) txt_ipAddr_stop.TextAsIPAddress = System.Net.IPAddress.Any;
				if (txt_SubnetMask.TextAsIPAddress == System.Net.IPAddress.IPv6Any) txt_SubnetMask.TextAsIPAddress = System.Net.IPAddress.Any;
				if (txt_Gateway.TextAsIPAddress == System.Net.IPAddress.IPv6Any) txt_Gateway.TextAsIPAddress = System.Net.IPAddress.Any;
			}
			else {
				if (txt_ipAddr_start.TextAsIPAddress == System.Net.IPAddress.Any) txt_ipAddr_start.TextAsIPAddress = System.Net.IPAddress.IPv6Any;
				if (txt_ipAddr_stop.TextAsIPAddress == System.Net.IPAddress.Any) txt_ipAddr_stop.TextAsIPAddress = System.Net.IPAddress.IPv6Any;
				if (txt_SubnetMask.TextAsIPAddress == System.Net.IPAddress.Any) txt_SubnetMask.TextAsIPAddress = System.Net.IPAddress.IPv6Any;
				if (txt_Gateway.TextAsIPAddress == System.Net.IPAddress.Any) txt_Gateway.TextAsIPAddress = System.Net.IPAddress.IPv6Any;
			}
			// The exclusion boxes are only touched in range mode, so in IPv6 mode they are
			// disabled; in CSV mode they stay disabled.
			if (rb_IpAddressRange.Checked) {
				chk_Exclude_0.Enabled = enable;
				chk_Exclude_1.Enabled = enable;
				chk_Exclude_255.Enabled = enable;
			}
			// The file format hint follows the selected IP version.
			if (enable)
				label_FileFormat.Text = "MAC; IPv4; Netmask; Gateway; Name [opt.]; Location [opt.]; Contact [opt.]";
			else
				label_FileFormat.Text = "MAC; IPv6; Prefix length; Gateway; Name [opt.]; Location [opt.]; Contact [opt.]";
		}

		/// <summary>
		/// Keeps the radio in the other group box opposite to this one; see
		/// rb_IpAddressRange_CheckedChanged.
		/// </summary>
		private void rb_CsvFile_CheckedChanged(object sender, EventArgs e) {
			rb_IpAddressRange.Checked = !rb_CsvFile.Checked;
		}

		private void CboTrunkPortSelectedIndexChanged(object sender, EventArgs e) {
			// The VLAN ID can only be entered when a trunk port other than "none" is selected.
			nbMgmtVLANID.Enabled = ((ComboBox)sender).SelectedIndex != 0;
		}

		private void FillTrunkPort() {
			cboTrunkPort.Items.Clear();
			cboTrunkPort.Items.Add("none");
			// Items are added after "none", so each item's index equals its port number, which is
			// what TrunkPort returns.
			for (int index = 1; index <= 16; ++index) {
				cboTrunkPort.Items.Add(string.Format("Port {0}", index));
			}
			cboTrunkPort.SelectedIndex = 0;
		}
	}
}
