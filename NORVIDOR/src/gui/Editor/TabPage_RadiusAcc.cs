/*
 * Runs the RADIUS accounting tab of the editor. It copies accounting fields from the shared Cfg
 * object into WinForms controls, lets the user edit them, and writes them back in SaveValues.
 * Hardware capability bits in cfg.cfg_Cap decide whether the tab is usable at all, and which of
 * the 802.1X, IP-discovery and server 3/4 parts are enabled. Calls are meant to run in this order:
 * the constructor, then MyTabPage_Load (rules, values, events, master setup), then SaveValues when
 * the editor saves. In Master editor mode, the per-field MasterCheckBox states are also copied
 * into the RadiusAccMaster object. Server addresses sit in read-only text boxes that change only
 * through a modal IP_v4_v6_Address_Form dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using CommonServiceLocator;

using NORVIDOR.common;
using NORVIDOR.gui;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;

using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor {
	/// <summary>
	/// Description of TabPage_RadiusAcc.
	/// </summary>
	public class TabPage_RadiusAcc : MyTabPage {
		/// <summary>
		/// Disabled property. If hardware doesn't support this service
		/// some controls are set to read only
		/// </summary>
	    private readonly bool TabDisabled = true;
		
		/// <summary>
		/// Container created first in InitializeComponent and passed to both UnifiedTextbox
		/// constructors. Dispose releases it, together with any components added to it, when the
		/// page is disposed with disposing set to true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		// variable for masterconfig handling
		private readonly RadiusAccMaster Master;
		#region MyTabPage members
		/// <summary>
		/// Constructore
		/// </summary>
		/// <param name="cfg">NEXAICE's configuration</param>
		/// <param name="norvoNia"></param>
		/// <param name="editorForm">reference tot the parent tab control/page</param>
		/// <param name="master">reference to  multiconfig structure</param>
		public TabPage_RadiusAcc(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm,
		                         ref RadiusAccMaster master) :
		    base(editorForm, ref cfg, ref norvoNia) {
			// InitializeComponent has to run before anything else touches the controls. It creates
			// every control field declared near the end of the class, so any step placed before
			// this call that reads a control would find null.
			InitializeComponent();
			// Master is readonly, so this constructor is the only place it is set. InitMaster and
			// SaveMasterValues later read and write the master data through this field.
			Master = master;
			
			// check if service is supported by hardware
			// if support is available, set TabDisabled to false  
			if ((cfg.cfg_Cap.Global_Cap_2 & (uint) LibTypeDef.GlobalCap2Values.Ext_RadAcc_So) == (uint)LibTypeDef.GlobalCap2Values.Ext_RadAcc_So) {
				// TabDisabled starts as true, so the tab counts as unsupported unless this
				// capability test proves otherwise. Because the field is readonly, this is the
				// only place it can change. Everything later (InitRules, InitValues, SaveValues,
				// MyTabPage_Load) branches on the value fixed here.
				TabDisabled = false;
			}
			
			if (TabDisabled) {
				// Reset_Values runs only when the capability bit is missing, and it runs at
				// construction, before MyTabPage_Load. Any later SaveMasterValues call on this
				// page therefore works on master data that was already reset.
				Master.Reset_Values();
			}
		}
		
		/// <summary>
		/// standard method of MyTabPage - needs to be public because method will be called 
		/// from TabPage_Editor after all tabs have been created
		/// </summary>
		/// <returns>true</returns>
		public override bool MyTabPage_Load() {
			// TabDisplayed comes from MyTabPage. While it is false the whole initialisation block
			// runs. When it is true, the block is skipped and only the access check and the base
			// load below are executed.
			if (!TabDisplayed) {
				// InitRules runs even for a disabled tab, because that is where the controls get
				// greyed out. For an enabled tab it sets the NumberBox ranges before InitValues
				// writes any text into them.
				InitRules();
				if (!TabDisabled) {
					try {
						// Any exception from InitValues is caught without being inspected. The
						// user sees the generic init error, and the method returns false before
						// InitEvents, InitMaster, the access check and the base load. The tab
						// keeps whatever values were filled in before the throw.
						InitValues();
					}
					catch {
						MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
						return false;
					}
					// Events are attached only after the values are in place. The assignments
					// InitValues makes therefore happen before ConfirmPasswordsValidating, or
					// anything RecursiveAddEvents adds, is subscribed. A disabled tab never gets
					// these events.
					InitEvents();
					// Master setup comes last, after the controls hold their values. Inside
					// InitMaster it only acts in Master editor mode.
					InitMaster();
				}
			}
			// In client/server mode the current user's rights are checked on every call, whatever
			// the state of TabDisplayed and TabDisabled.
			if (Globals.ClientServer) {
				// grant user access to functions of this tab
				bool b = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "RADIUSAccounting") ||
				         ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
				// b is true when the user's DeviceEditorPages contain the code "RADIUSAccounting"
				// or the login view model reports an admin. Only when neither holds does
				// EnableControlsToUser run, and it then always receives false, so this path never
				// re-enables controls.
				if (!b) {
					EnableControlsToUser(Controls, b);
				}
			}
			// The result is whatever the base class's MyTabPage_Load returns. The only path in
			// this method that returns false on its own is the InitValues failure above.
			return base.MyTabPage_Load();
		}
		#endregion

		#region Init Methods
		/// <summary>
		/// init rules for controls on this tab
		/// </summary>
		private void InitRules () {
			// if support is not enablesd, set all (exept for label_NumCheckedMasters) to read only
			if (TabDisabled) {
				// Only direct children of the page are visited. In the layout built by
				// InitializeComponent these are the three group boxes, and a disabled WinForms
				// container also makes its child controls unavailable. A direct child named
				// label_NumCheckedMasters would be the one control left enabled.
				for (int i = 0; i < Controls.Count; i++) {
					if (!Controls[i].Name.Equals("label_NumCheckedMasters")) {
						Controls[i].Enabled = false;
					}
				}
				// Returning here leaves the NumberBox limits at the designer's 0/0 and skips the
				// MaxLength settings. With TabDisabled set, InitValues and the cfg part of
				// SaveValues also return early, so these limits are never consulted.
				return;
			}
			
			// The ranges match the hint labels built in InitializeComponent. Port 0...65535 fits
			// the ushort parsed in SaveValues. Timeout 1...255 and retries 0...255 fit byte.Parse.
			// The alive interval is limited to 1...240 and is labelled as minutes.
			nb_radius_acc_port.MaxValue = 65535;
			nb_radius_acc_port.MinValue = 0;
			nb_radius_acc_request_timeout.MaxValue = 255;
			nb_radius_acc_request_timeout.MinValue = 1;
			nb_radius_acc_request_retries.MaxValue = 255;
			nb_radius_acc_request_retries.MinValue = 0;
			// Both secret boxes get the same 50-character limit that the designer sets and that
			// the "(max 50 chars)" label shows. This way the confirm box can always hold an exact
			// copy of the secret text.
			tb_radius_acc_shared_secret.MaxLength = 50;
			tb_radius_acc_shared_secret_confirm.MaxLength = 50;
			nb_radius_acc_alive_interval.MaxValue = 240;
			nb_radius_acc_alive_interval.MinValue = 1;
		}

		/// <summary>
		/// init values for all controls
		/// no event registration is done here
		/// </summary>
		private void InitValues() {
			// Locals for up to four server addresses. The ones for servers 3 and 4 are only
			// assigned inside the four-server capability block further down.
			IPAddress ip_radius_acc_server_ip_1,ip_radius_acc_server_ip_2;
			IPAddress ip_radius_acc_server_ip_3,ip_radius_acc_server_ip_4;
			// djan is reused for both combo box tables. Each branch creates a new DataTable, so
			// the first combo box keeps its own data source when the variable is reassigned.
			DataTable djan;

			// MyTabPage_Load already skips InitValues for a disabled tab. This return only matters
			// if InitValues is ever reached another way.
			if (TabDisabled) { 
				return; 
			}
			// The 802.1X checkbox shows the stored byte only when Checks.IsInBit reports the
			// Ext_RadAcc_Iee1x capability. Otherwise it is disabled and keeps its designer default
			// of unchecked, and SaveValues applies the same test, so dot1x_accounting is then left
			// untouched.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, (uint) LibTypeDef.GlobalCapValues.Ext_RadAcc_Iee1x)) {
				cb_dot1x_accounting.Checked =
					cfg.cfg_Ext.dot1x_accounting == (byte) LibTypeDef.RadAccValues.Dot1x_Acc_Active;
			} else {
				cb_dot1x_accounting.Enabled = false;
			}
			// Checked is true only when the stored byte equals Mac_Dot1x_Acc_Active. Any other
			// stored value shows as unchecked, not only the matching inactive value, and
			// SaveValues would then write Mac_Dot1x_Acc_Inactive back.
			cb_mac_based_accounting.Checked =
				cfg.cfg_Ext.mac_based_accounting == (byte) LibTypeDef.RadAccValues.Mac_Dot1x_Acc_Active;
			// The port is shown as decimal text, and SaveValues parses it back with ushort.Parse.
			nb_radius_acc_port.Text = cfg.cfg_Ext.radius_acc_port.ToString();

			/// Shared secret
			tb_radius_acc_shared_secret.Text = Converter.ByteArr2String(cfg.cfg_Ext.radius_acc_shared_secret);
			// The confirm box gets the same text, so a freshly loaded page passes
			// ConfirmPasswordsValidating. Without this, the first validation would report a
			// mismatch against an empty confirm box whenever a secret is stored.
			tb_radius_acc_shared_secret_confirm.Text = tb_radius_acc_shared_secret.Text;

			// Timeout, retries and alive interval make the round trip as bytes: each is shown with
			// ToString here and read back with byte.Parse in SaveValues.
			nb_radius_acc_request_timeout.Text =
				cfg.cfg_Ext.radius_acc_request_timeout.ToString();
			nb_radius_acc_request_retries.Text =
				cfg.cfg_Ext.radius_acc_request_retries.ToString();
			// Same rule as the MAC checkbox. Only Alive_Packets_Active shows as checked, and
			// saving an unchecked box writes Alive_Packets_Inactive.
			cb_radius_acc_alive_packets.Checked =
				cfg.cfg_Ext.radius_acc_alive_packets ==
					(byte) LibTypeDef.RadiusAliveValues.Alive_Packets_Active;
			nb_radius_acc_alive_interval.Text =
				cfg.cfg_Ext.radius_acc_alive_interval.ToString();
			
			/// Username per IEEE 802.1X strip
			/// aka radius_acc_strip_identity
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, (uint) LibTypeDef.GlobalCapValues.Ext_RadAcc_Iee1x)) {
				// The table has a string Text column for display and a byte-typed Value column.
				// SelectedValue therefore yields a boxed byte, which SaveValues unboxes with a
				// plain (byte) cast.
				djan = new DataTable("radius_acc_strip_identity");
				djan.Columns.Add("Text");
				djan.Columns.Add("Value", typeof(byte));
				// DataSource is assigned before the rows are added. The bound DataTable reports
				// added rows to the combo box, so rows added afterwards still show up in the list.
				comboBox_radius_acc_strip_identity.DataSource = djan;
				comboBox_radius_acc_strip_identity.DisplayMember = "Text";
				comboBox_radius_acc_strip_identity.ValueMember = "Value";
				// Row values 0, 1 and 2 are the bytes stored in radius_acc_strip_identity. For
				// example, a stored 1 selects "User-Name from Access-Accept", and choosing the
				// third row saves 2.
				djan.Rows.Add(new object[] { "EAP-Identity only", (byte) 0 });
				djan.Rows.Add(new object[] { "User-Name from Access-Accept", (byte) 1 });
				djan.Rows.Add(new object[] {
				              	"Chargeable-User-Identity from Access-Accept", (byte) 2
				              });
				// AcceptChanges marks the added rows as unchanged. Afterwards the table is only
				// read, through SelectedValue.
				djan.AcceptChanges();
				
				// The row is picked by matching the stored value against the Value column. The
				// type of radius_acc_strip_identity and the byte column therefore have to agree
				// for the right row to be selected.
				comboBox_radius_acc_strip_identity.SelectedValue =
					cfg.cfg_Ext.radius_acc_strip_identity;
			} else {
				// Without the 802.1X capability, both the combo box and its label are disabled.
				// The combo keeps its two design-time items, and SaveValues skips
				// radius_acc_strip_identity.
				comboBox_radius_acc_strip_identity.Enabled = false;
				label_radius_acc_strip_identity.Enabled = false;
			}

			/// Username per ip-address strip
			/// aka radius_acc_strip_ip_address
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_3, (uint) LibTypeDef.GlobalCapValues3.Ext_Rad_Strip_Ip)) {
				djan = new DataTable("radius_acc_strip_ip_address");
				djan.Columns.Add("Text");
				djan.Columns.Add("Value", typeof(byte));
				comboBox_radius_acc_strip_ip_address.DataSource = djan;
				comboBox_radius_acc_strip_ip_address.DisplayMember = "Text";
				comboBox_radius_acc_strip_ip_address.ValueMember = "Value";
				// Only two choices are offered, Ip_Strip_Disabled and Ip_Strip_Framed. The combo
				// can therefore only ever save one of these two enum values as a byte.
				djan.Rows.Add(new object[] {
				              	"Disabled", (byte) LibTypeDef.IPStripValues.Ip_Strip_Disabled
				              });
				djan.Rows.Add(new object[] {
				              	"Discover to Framed-IP-Address", (byte) LibTypeDef.IPStripValues.Ip_Strip_Framed
				              });
				djan.AcceptChanges();
				
				// As for the identity combo, the row is chosen by matching the stored
				// radius_acc_strip_ip_address against the byte Value column.
				comboBox_radius_acc_strip_ip_address.SelectedValue =
					cfg.cfg_Ext.radius_acc_strip_ip_address;
			} else {
				// Without the Ext_Rad_Strip_Ip capability in Global_Cap_3, the combo and label are
				// disabled, and SaveValues leaves radius_acc_strip_ip_address unchanged.
				comboBox_radius_acc_strip_ip_address.Enabled = false;
				label_radius_acc_strip_ip_address.Enabled = false;
			}
			
			/// radius acc server
			ipAddressControl_radius_acc_server_ip_1.ReadOnly = true;
			ipAddressControl_radius_acc_server_ip_1.ReadOnly = true;
			// The address boxes stay read-only. Their text changes only through the Edit buttons,
			// which open the IPv4/IPv6 dialog.
			ipAddressControl_radius_acc_server_ip_3.ReadOnly = true;
			ipAddressControl_radius_acc_server_ip_4.ReadOnly = true;
			
			// A non-zero IPv4 field takes priority, and the IPv6 slot with the same index is used
			// only when it is zero. IPAddress(long) reads the value in network byte order, so a
			// stored 0x0100A8C0 is shown as 192.168.0.1.
			if (cfg.cfg_Ext.radius_acc_server_ip_1 != 0) {
				ip_radius_acc_server_ip_1 = new IPAddress(cfg.cfg_Ext.radius_acc_server_ip_1);
			} else {
				// Index 0 of ipv6_radius_acc_servers belongs to server 1. Indexes 1 to 3 belong to
				// servers 2 to 4, both here and in SaveValues.
				ip_radius_acc_server_ip_1 = new IPAddress(cfg.cfg_Ext.ipv6_radius_acc_servers[0].addr);
			}
			if (cfg.cfg_Ext.radius_acc_server_ip_2 != 0) {
				ip_radius_acc_server_ip_2 = new IPAddress(cfg.cfg_Ext.radius_acc_server_ip_2);
				
			} else {
				ip_radius_acc_server_ip_2 = new IPAddress(cfg.cfg_Ext.ipv6_radius_acc_servers[1].addr);
			}
			
			// An all-zero IPv6 address formats as "::". When neither the IPv4 nor the IPv6 form is
			// configured, the box keeps its empty text instead of showing "::".
			if (ip_radius_acc_server_ip_1.ToString() != "::") {
				ipAddressControl_radius_acc_server_ip_1.Text = ip_radius_acc_server_ip_1.ToString();
			}
			if (ip_radius_acc_server_ip_2.ToString() != "::") {
				ipAddressControl_radius_acc_server_ip_2.Text = ip_radius_acc_server_ip_2.ToString();
			}
			
			// Servers 3 and 4 are disabled at design time. This block enables their master
			// checkboxes, address boxes, Edit buttons and labels only when Ext_Rad_Four_Svrs is
			// reported in Global_Cap_9, then loads their addresses by the same IPv4-then-IPv6 rule
			// used for servers 1 and 2.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, (uint)LibTypeDef.GlobalCapValues9.Ext_Rad_Four_Svrs)) {
			
				// Enabling the master checkboxes does not make them visible. They keep the Visible
				// = false set in InitializeComponent.
				master_radius_acc_server_ip_3.Enabled = true;
				master_radius_acc_server_ip_4.Enabled = true;
				ipAddressControl_radius_acc_server_ip_3.Enabled = true;
				ipAddressControl_radius_acc_server_ip_4.Enabled = true;
				btn_edit_server_3_ip.Enabled = true;
				btn_edit_server_4_ip.Enabled = true;
				label3.Enabled = true;
				label1.Enabled = true;
				if (cfg.cfg_Ext.radius_acc_server_ip_3 != 0) {
					ip_radius_acc_server_ip_3 = new IPAddress(cfg.cfg_Ext.radius_acc_server_ip_3);
				} else {
					ip_radius_acc_server_ip_3 = new IPAddress(cfg.cfg_Ext.ipv6_radius_acc_servers[2].addr);
				}
				
				if (cfg.cfg_Ext.radius_acc_server_ip_4 != 0) {
					ip_radius_acc_server_ip_4 = new IPAddress(cfg.cfg_Ext.radius_acc_server_ip_4);
					
				} else {
					ip_radius_acc_server_ip_4 = new IPAddress(cfg.cfg_Ext.ipv6_radius_acc_servers[3].addr);
				}
				
				// Same "::" rule as for servers 1 and 2, so an unconfigured server 3 or 4 shows an
				// empty box.
				if (ip_radius_acc_server_ip_3.ToString() != "::") {
					ipAddressControl_radius_acc_server_ip_3.Text = ip_radius_acc_server_ip_3.ToString();
				}
				if (ip_radius_acc_server_ip_4.ToString() != "::") {
					ipAddressControl_radius_acc_server_ip_4.Text = ip_radius_acc_server_ip_4.ToString();
				}
			}
			
			
		}

		/// <summary>
		/// init events for all controls
		/// </summary>
		private void InitEvents () {
			// The same handler is attached to the page's own Validating event and to the confirm
			// box's. The handler only cancels when the sender is a TabPage, so a mismatch blocks
			// leaving the tab but not leaving the confirm box.
			Validating += ConfirmPasswordsValidating;
			tb_radius_acc_shared_secret_confirm.Validating += ConfirmPasswordsValidating;
			// RecursiveAddEvents from MyTabPage receives the page's whole control collection after
			// the two explicit subscriptions above.
			RecursiveAddEvents(Controls);
		}

		/// <summary>
		/// routines that save values of all controls into cfg pendring object
		/// </summary>
		public override void SaveValues() {
			// call event at parent tab for saving mastervalues
			if (EditorType == Editor.EditorTypeValues.Master) {
				// In Master mode the master checkbox states are saved first and unconditionally.
				// They are therefore recorded even for a disabled tab, where the method then
				// returns before touching cfg.
				SaveMasterValues();
			}
			// For a disabled tab, cfg keeps its values, because the controls were never filled by
			// InitValues.
			if (TabDisabled) { return; }
			// dot1x_accounting is written only under the same capability test InitValues used, so
			// the disabled checkbox never overwrites the stored byte.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, (uint)LibTypeDef.GlobalCapValues.Ext_RadAcc_Iee1x)) {
				cfg.cfg_Ext.dot1x_accounting = cb_dot1x_accounting.Checked
					? (byte) LibTypeDef.RadAccValues.Dot1x_Acc_Active
					: (byte) LibTypeDef.RadAccValues.Dot1x_Acc_Inactive;
			}
			cfg.cfg_Ext.mac_based_accounting = cb_mac_based_accounting.Checked
				? (byte) LibTypeDef.RadAccValues.Mac_Dot1x_Acc_Active
				: (byte) LibTypeDef.RadAccValues.Mac_Dot1x_Acc_Inactive;
			// ushort.Parse throws on text that is empty, not a number, or above 65535. The save
			// depends on the port box holding a valid number at this point.
			cfg.cfg_Ext.radius_acc_port = ushort.Parse(nb_radius_acc_port.Text);
			// The converter receives the current length of cfg.cfg_Ext.radius_acc_shared_secret as
			// its size argument, so that length, not the 50-character MaxLength of the text box,
			// is the size passed in.
			cfg.cfg_Ext.radius_acc_shared_secret =
				Converter.String2Byte(tb_radius_acc_shared_secret.Text,
				                      cfg.cfg_Ext.radius_acc_shared_secret.Length);
			// byte.Parse throws on text that is empty, not a number, or above 255. The same
			// applies to the retries and alive interval parses that follow.
			cfg.cfg_Ext.radius_acc_request_timeout =
				byte.Parse(nb_radius_acc_request_timeout.Text);
			cfg.cfg_Ext.radius_acc_request_retries =
				byte.Parse(nb_radius_acc_request_retries.Text);
			cfg.cfg_Ext.radius_acc_alive_packets =
				cb_radius_acc_alive_packets.Checked
				? (byte) LibTypeDef.RadiusAliveValues.Alive_Packets_Active
				: (byte) LibTypeDef.RadiusAliveValues.Alive_Packets_Inactive;
			cfg.cfg_Ext.radius_acc_alive_interval = byte.Parse(nb_radius_acc_alive_interval.Text);
			
			/// Username per IEEE 802.1 strip
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, (uint) LibTypeDef.GlobalCapValues.Ext_RadAcc_Iee1x)) {
				// SelectedValue is the boxed byte from the Value column built in InitValues. The
				// cast unboxes it, which works because that column was created with typeof(byte).
				cfg.cfg_Ext.radius_acc_strip_identity =
					(byte) comboBox_radius_acc_strip_identity.SelectedValue;
			}
			/// Username per ip-address strip
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_3, (uint)LibTypeDef.GlobalCapValues3.Ext_Rad_Strip_Ip)) {
				cfg.cfg_Ext.radius_acc_strip_ip_address =
					(byte) comboBox_radius_acc_strip_ip_address.SelectedValue;
			}
			
			/// radius acc server set
			IPv6_Addr_t ip6_tmp;
			// Each address box's text goes to Ipv6Helper.SetIpAddress, which gets the IPv4 field
			// by ref and returns an IPv6 value through ip6_tmp. The matching
			// ipv6_radius_acc_servers slot is then overwritten, so both forms of every server are
			// rewritten on each save.
			Ipv6Helper.SetIpAddress(ipAddressControl_radius_acc_server_ip_1.Text.ToString(), ref cfg.cfg_Ext.radius_acc_server_ip_1, out ip6_tmp);
			cfg.cfg_Ext.ipv6_radius_acc_servers[0] = ip6_tmp;
			Ipv6Helper.SetIpAddress(ipAddressControl_radius_acc_server_ip_2.Text.ToString(), ref cfg.cfg_Ext.radius_acc_server_ip_2, out ip6_tmp);
			cfg.cfg_Ext.ipv6_radius_acc_servers[1] = ip6_tmp;
			// Servers 3 and 4 are written on every save, including on hardware without
			// Ext_Rad_Four_Svrs. In that case their boxes were never filled by InitValues and hold
			// empty text.
			Ipv6Helper.SetIpAddress(ipAddressControl_radius_acc_server_ip_3.Text.ToString(), ref cfg.cfg_Ext.radius_acc_server_ip_3, out ip6_tmp);
			cfg.cfg_Ext.ipv6_radius_acc_servers[2] = ip6_tmp;
			Ipv6Helper.SetIpAddress(ipAddressControl_radius_acc_server_ip_4.Text.ToString(), ref cfg.cfg_Ext.radius_acc_server_ip_4, out ip6_tmp);
			cfg.cfg_Ext.ipv6_radius_acc_servers[3] = ip6_tmp;
		}
		
		/// <summary>
		/// initialization of the Mastercontroll region
		/// </summary>
		private void InitMaster () {
			// Master checkbox setup happens only in Master editor mode. Other editor types keep
			// the designer state, where every MasterCheckBox is hidden.
			if (EditorType == Editor.EditorTypeValues.Master) {
				RecursiveInitMaster(Controls, Master);
			}
		}
		
		/// <summary>
		/// routine that prepares data for exiting with save (only called in master mode!)
		/// </summary>
		private void SaveMasterValues () {
			MasterObject tmpObj;
			// The loop walks two levels: the direct children of the page, and the direct children
			// of each GroupBox among them. All fourteen MasterCheckBox controls built by
			// InitializeComponent sit directly inside one of the three group boxes, so this depth
			// reaches every one of them.
			for (int i = 0; i < Controls.Count; i++) {
				if (Controls[i] is GroupBox) {
					for (int j = 0; j < Controls[i].Controls.Count; j++) {
						if (Controls[i].Controls[j] is MasterCheckBox) {
							// The MasterObject is looked up by the checkbox's Name, so renaming a
							// master_* control breaks its link to its entry. A null result means
							// no entry matches, and that checkbox is skipped.
							tmpObj = Master.getObjectByCheckBoxName((Controls[i].Controls[j]).Name);
							if (tmpObj != null) {
								// The fetched object takes the checkbox's Checked state and is
								// stored back under the same name. Writing it back means this
								// works whether getObjectByCheckBoxName hands out a copy or the
								// stored object itself.
								tmpObj.CheckedObject = ((MasterCheckBox) Controls[i].Controls[j]).Checked;
								Master.setObjectByCheckBoxName((Controls[i].Controls[j]).Name, tmpObj);
							}
						}
					}
				}
			}
			// Save_Values runs once, after the state of every master checkbox has been copied into
			// Master.
			Master.Save_Values();
		}
		#endregion

		
		/// <summary>
		/// Standard dispose pattern. Managed resources, here the components container, are released
		/// only when disposing is true, and the base class always gets its call.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void BtnClearServerIP2Click(object sender, EventArgs e) {
			ipAddressControl_radius_acc_server_ip_2.Text = "0.0.0.0";
		}
		
		private void BtnClearServerIP1Click(object sender, EventArgs e) {
			ipAddressControl_radius_acc_server_ip_1.Text = "0.0.0.0";
		}
		
		/// <summary>
		/// Every Validating call runs the comparison again and stores the result in
		/// bEditorValuesValid. That flag is set on both paths, so the most recent validation
		/// decides it.
		/// </summary>
		private void ConfirmPasswordsValidating(object sender, CancelEventArgs e) {
			if (!ConfirmPasswordsValidating()) {
				// this one is added to stop leaving tab, when values are not valid
				// need to controll that there still is a real visiable control
				if(sender is TabPage) {
					// Cancel is set only when the page itself is validating, which keeps the user
					// on this tab. When the confirm text box raises the event, the flag is cleared
					// but focus may still move on.
					e.Cancel = true;
				}
				bEditorValuesValid = false;
			} else {
				bEditorValuesValid = true;
			}
		}
		
		/// <summary>
		/// method to validate the confirm passwords
		/// </summary>
		/// <returns></returns>
		public bool ConfirmPasswordsValidating() {
			// This is an ordinal string comparison, so letter case and trailing characters count,
			// and two empty boxes match. A mismatch shows an entry error message box on every
			// call, including the calls made from both Validating events.
			if (tb_radius_acc_shared_secret.Text != tb_radius_acc_shared_secret_confirm.Text) {
				MessageBoxes.ShowEntryError(
					ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
				return false;
			}
			return true;
		}

		#region Windows Forms Controls Initialiazion
		/** generated by Visual Studio GUI Toolkit tools
		 */
		private void InitializeComponent () {
			// Creates every control, sets its position, size, tab order and caption, then nests
			// the controls in the three group boxes. Layout is suspended on the group boxes and
			// the page while this runs and resumed at the end.
			this.components = new System.ComponentModel.Container();
			this.label_radius_acc_port = new System.Windows.Forms.Label();
			this.label_radius_acc_port_2 = new System.Windows.Forms.Label();
			this.label_radius_acc_shared_secret = new System.Windows.Forms.Label();
			this.tb_radius_acc_shared_secret = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.label_radius_shared_secret_2 = new System.Windows.Forms.Label();
			this.label_radius_acc_strip_identity = new System.Windows.Forms.Label();
			this.comboBox_radius_acc_strip_identity = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tb_radius_acc_shared_secret_confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.groupBoxAccountingServerSetup = new System.Windows.Forms.GroupBox();
			this.master_radius_acc_server_ip_3 = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_server_ip_4 = new NORVIDOR.gui.common.MasterCheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_edit_server_3_ip = new System.Windows.Forms.Button();
			this.btn_edit_server_4_ip = new System.Windows.Forms.Button();
			this.ipAddressControl_radius_acc_server_ip_2 = new System.Windows.Forms.TextBox();
			this.ipAddressControl_radius_acc_server_ip_3 = new System.Windows.Forms.TextBox();
			this.ipAddressControl_radius_acc_server_ip_4 = new System.Windows.Forms.TextBox();
			this.ipAddressControl_radius_acc_server_ip_1 = new System.Windows.Forms.TextBox();
			this.btn_edit_server_2_ip = new System.Windows.Forms.Button();
			this.label_radius_acc_server_ip_1 = new System.Windows.Forms.Label();
			this.btn_edit_server_1_ip = new System.Windows.Forms.Button();
			this.label_radius_acc_server_ip_2 = new System.Windows.Forms.Label();
			this.master_radius_acc_server_ip_1 = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_server_ip_2 = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_request_retries = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_request_timeout = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_radius_request_retries_2 = new System.Windows.Forms.Label();
			this.label_radius_request_timeout_2 = new System.Windows.Forms.Label();
			this.nb_radius_acc_request_retries = new NORVIDOR.gui.common.NumberBox();
			this.label_radius_acc_request_retries = new System.Windows.Forms.Label();
			this.nb_radius_acc_request_timeout = new NORVIDOR.gui.common.NumberBox();
			this.label_radius_acc_request_timeout = new System.Windows.Forms.Label();
			this.nb_radius_acc_port = new NORVIDOR.gui.common.NumberBox();
			this.master_radius_acc_shared_secret = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_radius_acc_port = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxAccountingEnable = new System.Windows.Forms.GroupBox();
			this.cb_mac_based_accounting = new System.Windows.Forms.CheckBox();
			this.cb_dot1x_accounting = new System.Windows.Forms.CheckBox();
			this.master_radius_acc_dot1x_accounting = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_mac_based_accounting = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxAccountingOptions = new System.Windows.Forms.GroupBox();
			this.nb_radius_acc_alive_interval = new NORVIDOR.gui.common.NumberBox();
			this.comboBox_radius_acc_strip_ip_address = new System.Windows.Forms.ComboBox();
			this.label_radius_acc_strip_ip_address = new System.Windows.Forms.Label();
			this.cb_radius_acc_alive_packets = new System.Windows.Forms.CheckBox();
			this.master_radius_acc_alive_packets = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_radius_acc_alive_interval = new System.Windows.Forms.Label();
			this.master_radius_acc_alive_interval = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_radius_acc_strip_ip_address = new NORVIDOR.gui.common.MasterCheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.master_radius_acc_strip_identity = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxAccountingServerSetup.SuspendLayout();
			this.groupBoxAccountingEnable.SuspendLayout();
			this.groupBoxAccountingOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_radius_acc_port
			// 
			this.label_radius_acc_port.Location = new System.Drawing.Point(45, 121);
			this.label_radius_acc_port.Name = "label_radius_acc_port";
			this.label_radius_acc_port.Size = new System.Drawing.Size(136, 23);
			this.label_radius_acc_port.TabIndex = 4;
			this.label_radius_acc_port.Text = "Accounting UDP Port:";
			this.label_radius_acc_port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_radius_acc_port_2
			// 
			this.label_radius_acc_port_2.Location = new System.Drawing.Point(303, 119);
			this.label_radius_acc_port_2.Name = "label_radius_acc_port_2";
			this.label_radius_acc_port_2.Size = new System.Drawing.Size(100, 23);
			this.label_radius_acc_port_2.TabIndex = 10;
			this.label_radius_acc_port_2.Text = "(0...65535)";
			this.label_radius_acc_port_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_radius_acc_shared_secret
			// 
			this.label_radius_acc_shared_secret.Location = new System.Drawing.Point(45, 156);
			this.label_radius_acc_shared_secret.Name = "label_radius_acc_shared_secret";
			this.label_radius_acc_shared_secret.Size = new System.Drawing.Size(144, 23);
			this.label_radius_acc_shared_secret.TabIndex = 13;
			this.label_radius_acc_shared_secret.Text = "Shared secret:";
			this.label_radius_acc_shared_secret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_radius_acc_shared_secret
			// 
			this.tb_radius_acc_shared_secret.HEXonly = false;
			this.tb_radius_acc_shared_secret.IsEmptyAllowed = true;
			this.tb_radius_acc_shared_secret.IsPassword = true;
			this.tb_radius_acc_shared_secret.IsSpaceAllowed = false;
			this.tb_radius_acc_shared_secret.Location = new System.Drawing.Point(231, 155);
			// The limit of 50 matches the "(max 50 chars)" hint label and is set again in
			// InitRules.
			this.tb_radius_acc_shared_secret.MaxLength = 50;
			this.tb_radius_acc_shared_secret.Name = "tb_radius_acc_shared_secret";
			this.tb_radius_acc_shared_secret.PasswordChar = '*';
			this.tb_radius_acc_shared_secret.ShowToolTip = false;
			this.tb_radius_acc_shared_secret.Size = new System.Drawing.Size(232, 20);
			this.tb_radius_acc_shared_secret.TabIndex = 5;
			this.tb_radius_acc_shared_secret.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_radius_acc_shared_secret.ValidateOnTextChanged = false;
			// 
			// label_radius_shared_secret_2
			// 
			this.label_radius_shared_secret_2.Location = new System.Drawing.Point(487, 154);
			this.label_radius_shared_secret_2.Name = "label_radius_shared_secret_2";
			this.label_radius_shared_secret_2.Size = new System.Drawing.Size(100, 23);
			this.label_radius_shared_secret_2.TabIndex = 15;
			this.label_radius_shared_secret_2.Text = "(max 50 chars)";
			this.label_radius_shared_secret_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_radius_acc_strip_identity
			// 
			this.label_radius_acc_strip_identity.Location = new System.Drawing.Point(45, 70);
			this.label_radius_acc_strip_identity.Name = "label_radius_acc_strip_identity";
			this.label_radius_acc_strip_identity.Size = new System.Drawing.Size(144, 23);
			this.label_radius_acc_strip_identity.TabIndex = 25;
			this.label_radius_acc_strip_identity.Text = "User-Name for 802.1X:";
			this.label_radius_acc_strip_identity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_radius_acc_strip_identity
			// 
			this.comboBox_radius_acc_strip_identity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// These two design-time items stay in the list only when the 802.1X capability is
			// missing. Otherwise InitValues binds a DataTable as the data source and the list
			// shows its rows instead.
			this.comboBox_radius_acc_strip_identity.Items.AddRange(new object[] {
									"Suffix",
									"Prefix"});
			this.comboBox_radius_acc_strip_identity.Location = new System.Drawing.Point(231, 70);
			this.comboBox_radius_acc_strip_identity.Name = "comboBox_radius_acc_strip_identity";
			this.comboBox_radius_acc_strip_identity.Size = new System.Drawing.Size(280, 21);
			this.comboBox_radius_acc_strip_identity.TabIndex = 2;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(45, 182);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(144, 23);
			this.label16.TabIndex = 13;
			this.label16.Text = "Confirm shared secret:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_radius_acc_shared_secret_confirm
			// 
			this.tb_radius_acc_shared_secret_confirm.HEXonly = false;
			this.tb_radius_acc_shared_secret_confirm.IsEmptyAllowed = true;
			this.tb_radius_acc_shared_secret_confirm.IsPassword = true;
			this.tb_radius_acc_shared_secret_confirm.IsSpaceAllowed = false;
			this.tb_radius_acc_shared_secret_confirm.Location = new System.Drawing.Point(231, 181);
			this.tb_radius_acc_shared_secret_confirm.MaxLength = 50;
			this.tb_radius_acc_shared_secret_confirm.Name = "tb_radius_acc_shared_secret_confirm";
			this.tb_radius_acc_shared_secret_confirm.PasswordChar = '*';
			this.tb_radius_acc_shared_secret_confirm.ShowToolTip = false;
			this.tb_radius_acc_shared_secret_confirm.Size = new System.Drawing.Size(232, 20);
			this.tb_radius_acc_shared_secret_confirm.TabIndex = 6;
			this.tb_radius_acc_shared_secret_confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_radius_acc_shared_secret_confirm.ValidateOnTextChanged = false;
			// 
			// groupBoxAccountingServerSetup
			// 
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_server_ip_3);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_server_ip_4);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label3);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label1);
			this.groupBoxAccountingServerSetup.Controls.Add(this.btn_edit_server_3_ip);
			this.groupBoxAccountingServerSetup.Controls.Add(this.btn_edit_server_4_ip);
			this.groupBoxAccountingServerSetup.Controls.Add(this.ipAddressControl_radius_acc_server_ip_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.ipAddressControl_radius_acc_server_ip_3);
			this.groupBoxAccountingServerSetup.Controls.Add(this.ipAddressControl_radius_acc_server_ip_4);
			this.groupBoxAccountingServerSetup.Controls.Add(this.ipAddressControl_radius_acc_server_ip_1);
			this.groupBoxAccountingServerSetup.Controls.Add(this.btn_edit_server_2_ip);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_server_ip_1);
			this.groupBoxAccountingServerSetup.Controls.Add(this.btn_edit_server_1_ip);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_server_ip_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_server_ip_1);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_server_ip_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_request_retries);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_request_timeout);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_request_retries_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_request_timeout_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.nb_radius_acc_request_retries);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_request_retries);
			this.groupBoxAccountingServerSetup.Controls.Add(this.nb_radius_acc_request_timeout);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_request_timeout);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_port_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_port);
			this.groupBoxAccountingServerSetup.Controls.Add(this.nb_radius_acc_port);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_shared_secret);
			this.groupBoxAccountingServerSetup.Controls.Add(this.master_radius_acc_radius_acc_port);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_shared_secret_2);
			this.groupBoxAccountingServerSetup.Controls.Add(this.tb_radius_acc_shared_secret_confirm);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label16);
			this.groupBoxAccountingServerSetup.Controls.Add(this.label_radius_acc_shared_secret);
			this.groupBoxAccountingServerSetup.Controls.Add(this.tb_radius_acc_shared_secret);
			this.groupBoxAccountingServerSetup.Location = new System.Drawing.Point(8, 87);
			this.groupBoxAccountingServerSetup.Name = "groupBoxAccountingServerSetup";
			this.groupBoxAccountingServerSetup.Size = new System.Drawing.Size(600, 274);
			this.groupBoxAccountingServerSetup.TabIndex = 1;
			this.groupBoxAccountingServerSetup.TabStop = false;
			this.groupBoxAccountingServerSetup.Text = "Accounting Server Setup";
			// 
			// master_radius_acc_server_ip_3
			// 
			this.master_radius_acc_server_ip_3.BackColor = System.Drawing.SystemColors.Control;
			// The server 3 master checkbox starts disabled and hidden. InitValues may enable it
			// under the four-server capability, but nothing here makes it visible.
			this.master_radius_acc_server_ip_3.Enabled = false;
			this.master_radius_acc_server_ip_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_server_ip_3.Location = new System.Drawing.Point(13, 68);
			this.master_radius_acc_server_ip_3.Name = "master_radius_acc_server_ip_3";
			this.master_radius_acc_server_ip_3.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_server_ip_3.TabIndex = 120;
			this.master_radius_acc_server_ip_3.UseVisualStyleBackColor = false;
			this.master_radius_acc_server_ip_3.Visible = false;
			// 
			// master_radius_acc_server_ip_4
			// 
			this.master_radius_acc_server_ip_4.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_server_ip_4.Enabled = false;
			this.master_radius_acc_server_ip_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_server_ip_4.Location = new System.Drawing.Point(13, 94);
			this.master_radius_acc_server_ip_4.Name = "master_radius_acc_server_ip_4";
			this.master_radius_acc_server_ip_4.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_server_ip_4.TabIndex = 119;
			this.master_radius_acc_server_ip_4.UseVisualStyleBackColor = false;
			this.master_radius_acc_server_ip_4.Visible = false;
			// 
			// label3
			// 
			this.label3.Enabled = false;
			// label3 is the caption for server 3 and label1 the caption for server 4. InitValues
			// enables both together under the four-server capability.
			this.label3.Location = new System.Drawing.Point(45, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(99, 23);
			this.label3.TabIndex = 118;
			this.label3.Text = "Server 3 Address:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Enabled = false;
			this.label1.Location = new System.Drawing.Point(45, 94);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 23);
			this.label1.TabIndex = 117;
			this.label1.Text = "Server 4 Address:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_edit_server_3_ip
			// 
			this.btn_edit_server_3_ip.Enabled = false;
			this.btn_edit_server_3_ip.Location = new System.Drawing.Point(470, 68);
			this.btn_edit_server_3_ip.Name = "btn_edit_server_3_ip";
			this.btn_edit_server_3_ip.Size = new System.Drawing.Size(75, 23);
			this.btn_edit_server_3_ip.TabIndex = 116;
			this.btn_edit_server_3_ip.Text = "Edit";
			// The Edit buttons for servers 3 and 4 start disabled but are already wired to their
			// dialog handlers, which become reachable once InitValues enables the buttons.
			this.btn_edit_server_3_ip.Click += new System.EventHandler(this.btn_edit_server_3_ip_Click);
			// 
			// btn_edit_server_4_ip
			// 
			this.btn_edit_server_4_ip.Enabled = false;
			this.btn_edit_server_4_ip.Location = new System.Drawing.Point(470, 94);
			this.btn_edit_server_4_ip.Name = "btn_edit_server_4_ip";
			this.btn_edit_server_4_ip.Size = new System.Drawing.Size(75, 23);
			this.btn_edit_server_4_ip.TabIndex = 115;
			this.btn_edit_server_4_ip.Text = "Edit";
			this.btn_edit_server_4_ip.Click += new System.EventHandler(this.btn_edit_server_4_ip_Click);
			// 
			// ipAddressControl_radius_acc_server_ip_2
			// 
			this.ipAddressControl_radius_acc_server_ip_2.Location = new System.Drawing.Point(231, 42);
			this.ipAddressControl_radius_acc_server_ip_2.Name = "ipAddressControl_radius_acc_server_ip_2";
			// The address boxes are read-only from the start, and InitValues keeps them that way,
			// so only the Edit dialogs change their text.
			this.ipAddressControl_radius_acc_server_ip_2.ReadOnly = true;
			this.ipAddressControl_radius_acc_server_ip_2.Size = new System.Drawing.Size(232, 20);
			this.ipAddressControl_radius_acc_server_ip_2.TabIndex = 114;
			// 
			// ipAddressControl_radius_acc_server_ip_3
			// 
			this.ipAddressControl_radius_acc_server_ip_3.Enabled = false;
			// The server 3 and 4 boxes also start disabled. Without the four-server capability
			// they stay disabled and empty, and that empty text is what SaveValues passes on for
			// those slots.
			this.ipAddressControl_radius_acc_server_ip_3.Location = new System.Drawing.Point(231, 68);
			this.ipAddressControl_radius_acc_server_ip_3.Name = "ipAddressControl_radius_acc_server_ip_3";
			this.ipAddressControl_radius_acc_server_ip_3.ReadOnly = true;
			this.ipAddressControl_radius_acc_server_ip_3.Size = new System.Drawing.Size(232, 20);
			this.ipAddressControl_radius_acc_server_ip_3.TabIndex = 113;
			// 
			// ipAddressControl_radius_acc_server_ip_4
			// 
			this.ipAddressControl_radius_acc_server_ip_4.Enabled = false;
			this.ipAddressControl_radius_acc_server_ip_4.Location = new System.Drawing.Point(231, 94);
			this.ipAddressControl_radius_acc_server_ip_4.Name = "ipAddressControl_radius_acc_server_ip_4";
			this.ipAddressControl_radius_acc_server_ip_4.ReadOnly = true;
			this.ipAddressControl_radius_acc_server_ip_4.Size = new System.Drawing.Size(232, 20);
			this.ipAddressControl_radius_acc_server_ip_4.TabIndex = 112;
			// 
			// ipAddressControl_radius_acc_server_ip_1
			// 
			this.ipAddressControl_radius_acc_server_ip_1.Location = new System.Drawing.Point(231, 16);
			this.ipAddressControl_radius_acc_server_ip_1.Name = "ipAddressControl_radius_acc_server_ip_1";
			this.ipAddressControl_radius_acc_server_ip_1.ReadOnly = true;
			this.ipAddressControl_radius_acc_server_ip_1.Size = new System.Drawing.Size(232, 20);
			this.ipAddressControl_radius_acc_server_ip_1.TabIndex = 111;
			// 
			// btn_edit_server_2_ip
			// 
			this.btn_edit_server_2_ip.Location = new System.Drawing.Point(470, 42);
			this.btn_edit_server_2_ip.Name = "btn_edit_server_2_ip";
			this.btn_edit_server_2_ip.Size = new System.Drawing.Size(75, 23);
			this.btn_edit_server_2_ip.TabIndex = 109;
			this.btn_edit_server_2_ip.Text = "Edit";
			this.btn_edit_server_2_ip.Click += new System.EventHandler(this.btn_edit_server_2_ip_Click);
			// 
			// label_radius_acc_server_ip_1
			// 
			this.label_radius_acc_server_ip_1.Location = new System.Drawing.Point(45, 16);
			this.label_radius_acc_server_ip_1.Name = "label_radius_acc_server_ip_1";
			this.label_radius_acc_server_ip_1.Size = new System.Drawing.Size(99, 23);
			this.label_radius_acc_server_ip_1.TabIndex = 106;
			this.label_radius_acc_server_ip_1.Text = "Server 1 Address:";
			this.label_radius_acc_server_ip_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_edit_server_1_ip
			// 
			this.btn_edit_server_1_ip.Location = new System.Drawing.Point(470, 16);
			this.btn_edit_server_1_ip.Name = "btn_edit_server_1_ip";
			this.btn_edit_server_1_ip.Size = new System.Drawing.Size(75, 23);
			this.btn_edit_server_1_ip.TabIndex = 107;
			this.btn_edit_server_1_ip.Text = "Edit";
			this.btn_edit_server_1_ip.Click += new System.EventHandler(this.btn_edit_server_1_ip_Click);
			// 
			// label_radius_acc_server_ip_2
			// 
			this.label_radius_acc_server_ip_2.Location = new System.Drawing.Point(45, 42);
			this.label_radius_acc_server_ip_2.Name = "label_radius_acc_server_ip_2";
			this.label_radius_acc_server_ip_2.Size = new System.Drawing.Size(99, 23);
			this.label_radius_acc_server_ip_2.TabIndex = 108;
			this.label_radius_acc_server_ip_2.Text = "Server 2 Address:";
			this.label_radius_acc_server_ip_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_radius_acc_server_ip_1
			// 
			this.master_radius_acc_server_ip_1.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_server_ip_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_server_ip_1.Location = new System.Drawing.Point(13, 16);
			this.master_radius_acc_server_ip_1.Name = "master_radius_acc_server_ip_1";
			this.master_radius_acc_server_ip_1.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_server_ip_1.TabIndex = 105;
			this.master_radius_acc_server_ip_1.UseVisualStyleBackColor = false;
			// Every MasterCheckBox is created hidden. InitMaster hands them to RecursiveInitMaster
			// only in Master editor mode.
			this.master_radius_acc_server_ip_1.Visible = false;
			// 
			// master_radius_acc_server_ip_2
			// 
			this.master_radius_acc_server_ip_2.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_server_ip_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_server_ip_2.Location = new System.Drawing.Point(13, 42);
			this.master_radius_acc_server_ip_2.Name = "master_radius_acc_server_ip_2";
			this.master_radius_acc_server_ip_2.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_server_ip_2.TabIndex = 110;
			this.master_radius_acc_server_ip_2.UseVisualStyleBackColor = false;
			this.master_radius_acc_server_ip_2.Visible = false;
			// 
			// master_radius_acc_request_retries
			// 
			this.master_radius_acc_request_retries.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_request_retries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_request_retries.Location = new System.Drawing.Point(13, 244);
			this.master_radius_acc_request_retries.Name = "master_radius_acc_request_retries";
			this.master_radius_acc_request_retries.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_request_retries.TabIndex = 13;
			this.master_radius_acc_request_retries.UseVisualStyleBackColor = false;
			this.master_radius_acc_request_retries.Visible = false;
			// 
			// master_radius_acc_request_timeout
			// 
			this.master_radius_acc_request_timeout.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_request_timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_request_timeout.Location = new System.Drawing.Point(13, 212);
			this.master_radius_acc_request_timeout.Name = "master_radius_acc_request_timeout";
			this.master_radius_acc_request_timeout.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_request_timeout.TabIndex = 11;
			this.master_radius_acc_request_timeout.UseVisualStyleBackColor = false;
			this.master_radius_acc_request_timeout.Visible = false;
			// 
			// label_radius_request_retries_2
			// 
			this.label_radius_request_retries_2.Location = new System.Drawing.Point(303, 243);
			this.label_radius_request_retries_2.Name = "label_radius_request_retries_2";
			this.label_radius_request_retries_2.Size = new System.Drawing.Size(100, 23);
			this.label_radius_request_retries_2.TabIndex = 62;
			this.label_radius_request_retries_2.Text = "(0...255)";
			this.label_radius_request_retries_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_radius_request_timeout_2
			// 
			this.label_radius_request_timeout_2.Location = new System.Drawing.Point(303, 211);
			this.label_radius_request_timeout_2.Name = "label_radius_request_timeout_2";
			this.label_radius_request_timeout_2.Size = new System.Drawing.Size(100, 23);
			this.label_radius_request_timeout_2.TabIndex = 61;
			this.label_radius_request_timeout_2.Text = "(1...255)";
			this.label_radius_request_timeout_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_radius_acc_request_retries
			// 
			this.nb_radius_acc_request_retries.Location = new System.Drawing.Point(231, 244);
			// The designer sets 0/0 limits on every NumberBox. The real ranges are applied by
			// InitRules, and only for an enabled tab.
			this.nb_radius_acc_request_retries.MaxValue = 0;
			this.nb_radius_acc_request_retries.MinValue = 0;
			this.nb_radius_acc_request_retries.Name = "nb_radius_acc_request_retries";
			this.nb_radius_acc_request_retries.Size = new System.Drawing.Size(56, 20);
			this.nb_radius_acc_request_retries.TabIndex = 8;
			// 
			// label_radius_acc_request_retries
			// 
			this.label_radius_acc_request_retries.Location = new System.Drawing.Point(45, 245);
			this.label_radius_acc_request_retries.Name = "label_radius_acc_request_retries";
			this.label_radius_acc_request_retries.Size = new System.Drawing.Size(144, 23);
			this.label_radius_acc_request_retries.TabIndex = 60;
			this.label_radius_acc_request_retries.Text = "Request retries:";
			this.label_radius_acc_request_retries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_radius_acc_request_timeout
			// 
			this.nb_radius_acc_request_timeout.Location = new System.Drawing.Point(231, 212);
			this.nb_radius_acc_request_timeout.MaxValue = 0;
			this.nb_radius_acc_request_timeout.MinValue = 0;
			this.nb_radius_acc_request_timeout.Name = "nb_radius_acc_request_timeout";
			this.nb_radius_acc_request_timeout.Size = new System.Drawing.Size(56, 20);
			this.nb_radius_acc_request_timeout.TabIndex = 7;
			// 
			// label_radius_acc_request_timeout
			// 
			this.label_radius_acc_request_timeout.Location = new System.Drawing.Point(45, 213);
			this.label_radius_acc_request_timeout.Name = "label_radius_acc_request_timeout";
			this.label_radius_acc_request_timeout.Size = new System.Drawing.Size(144, 23);
			this.label_radius_acc_request_timeout.TabIndex = 59;
			this.label_radius_acc_request_timeout.Text = "Request timeout (seconds):";
			this.label_radius_acc_request_timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_radius_acc_port
			// 
			this.nb_radius_acc_port.Location = new System.Drawing.Point(231, 120);
			this.nb_radius_acc_port.MaxValue = 0;
			this.nb_radius_acc_port.MinValue = 0;
			this.nb_radius_acc_port.Name = "nb_radius_acc_port";
			this.nb_radius_acc_port.Size = new System.Drawing.Size(56, 20);
			this.nb_radius_acc_port.TabIndex = 4;
			// 
			// master_radius_acc_shared_secret
			// 
			this.master_radius_acc_shared_secret.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_shared_secret.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_shared_secret.Location = new System.Drawing.Point(13, 155);
			this.master_radius_acc_shared_secret.Name = "master_radius_acc_shared_secret";
			this.master_radius_acc_shared_secret.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_shared_secret.TabIndex = 8;
			this.master_radius_acc_shared_secret.UseVisualStyleBackColor = false;
			this.master_radius_acc_shared_secret.Visible = false;
			// 
			// master_radius_acc_radius_acc_port
			// 
			this.master_radius_acc_radius_acc_port.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_radius_acc_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_radius_acc_port.Location = new System.Drawing.Point(13, 120);
			this.master_radius_acc_radius_acc_port.Name = "master_radius_acc_radius_acc_port";
			this.master_radius_acc_radius_acc_port.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_radius_acc_port.TabIndex = 6;
			this.master_radius_acc_radius_acc_port.UseVisualStyleBackColor = false;
			this.master_radius_acc_radius_acc_port.Visible = false;
			// 
			// groupBoxAccountingEnable
			// 
			this.groupBoxAccountingEnable.Controls.Add(this.cb_mac_based_accounting);
			// The enable group holds the two accounting checkboxes and their master checkboxes.
			// SaveMasterValues finds those master checkboxes through this group box.
			this.groupBoxAccountingEnable.Controls.Add(this.cb_dot1x_accounting);
			this.groupBoxAccountingEnable.Controls.Add(this.master_radius_acc_dot1x_accounting);
			this.groupBoxAccountingEnable.Controls.Add(this.master_radius_acc_mac_based_accounting);
			this.groupBoxAccountingEnable.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAccountingEnable.Name = "groupBoxAccountingEnable";
			this.groupBoxAccountingEnable.Size = new System.Drawing.Size(600, 73);
			this.groupBoxAccountingEnable.TabIndex = 0;
			this.groupBoxAccountingEnable.TabStop = false;
			this.groupBoxAccountingEnable.Text = "Accounting Enable";
			// 
			// cb_mac_based_accounting
			// 
			this.cb_mac_based_accounting.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_mac_based_accounting.Location = new System.Drawing.Point(48, 42);
			this.cb_mac_based_accounting.Name = "cb_mac_based_accounting";
			this.cb_mac_based_accounting.Size = new System.Drawing.Size(198, 23);
			this.cb_mac_based_accounting.TabIndex = 1;
			this.cb_mac_based_accounting.Text = "MAC based accounting enable:";
			this.cb_mac_based_accounting.UseVisualStyleBackColor = true;
			// 
			// cb_dot1x_accounting
			// 
			this.cb_dot1x_accounting.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_dot1x_accounting.Location = new System.Drawing.Point(48, 17);
			this.cb_dot1x_accounting.Name = "cb_dot1x_accounting";
			this.cb_dot1x_accounting.Size = new System.Drawing.Size(198, 23);
			this.cb_dot1x_accounting.TabIndex = 0;
			this.cb_dot1x_accounting.Text = "IEEE802.1X accounting enable:";
			this.cb_dot1x_accounting.UseVisualStyleBackColor = true;
			// 
			// master_radius_acc_dot1x_accounting
			// 
			this.master_radius_acc_dot1x_accounting.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_dot1x_accounting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_dot1x_accounting.Location = new System.Drawing.Point(12, 16);
			this.master_radius_acc_dot1x_accounting.Name = "master_radius_acc_dot1x_accounting";
			this.master_radius_acc_dot1x_accounting.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_dot1x_accounting.TabIndex = 0;
			this.master_radius_acc_dot1x_accounting.UseVisualStyleBackColor = false;
			this.master_radius_acc_dot1x_accounting.Visible = false;
			// 
			// master_radius_acc_mac_based_accounting
			// 
			this.master_radius_acc_mac_based_accounting.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_mac_based_accounting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_mac_based_accounting.Location = new System.Drawing.Point(12, 41);
			this.master_radius_acc_mac_based_accounting.Name = "master_radius_acc_mac_based_accounting";
			this.master_radius_acc_mac_based_accounting.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_mac_based_accounting.TabIndex = 2;
			this.master_radius_acc_mac_based_accounting.UseVisualStyleBackColor = false;
			this.master_radius_acc_mac_based_accounting.Visible = false;
			// 
			// groupBoxAccountingOptions
			// 
			this.groupBoxAccountingOptions.Controls.Add(this.nb_radius_acc_alive_interval);
			this.groupBoxAccountingOptions.Controls.Add(this.comboBox_radius_acc_strip_ip_address);
			this.groupBoxAccountingOptions.Controls.Add(this.comboBox_radius_acc_strip_identity);
			this.groupBoxAccountingOptions.Controls.Add(this.label_radius_acc_strip_ip_address);
			this.groupBoxAccountingOptions.Controls.Add(this.cb_radius_acc_alive_packets);
			this.groupBoxAccountingOptions.Controls.Add(this.label_radius_acc_strip_identity);
			this.groupBoxAccountingOptions.Controls.Add(this.master_radius_acc_alive_packets);
			this.groupBoxAccountingOptions.Controls.Add(this.label_radius_acc_alive_interval);
			this.groupBoxAccountingOptions.Controls.Add(this.master_radius_acc_alive_interval);
			this.groupBoxAccountingOptions.Controls.Add(this.master_radius_acc_strip_ip_address);
			this.groupBoxAccountingOptions.Controls.Add(this.label2);
			this.groupBoxAccountingOptions.Controls.Add(this.master_radius_acc_strip_identity);
			this.groupBoxAccountingOptions.Location = new System.Drawing.Point(8, 367);
			this.groupBoxAccountingOptions.Name = "groupBoxAccountingOptions";
			this.groupBoxAccountingOptions.Size = new System.Drawing.Size(600, 128);
			this.groupBoxAccountingOptions.TabIndex = 2;
			this.groupBoxAccountingOptions.TabStop = false;
			this.groupBoxAccountingOptions.Text = "Accounting Options";
			// 
			// nb_radius_acc_alive_interval
			// 
			this.nb_radius_acc_alive_interval.Location = new System.Drawing.Point(231, 42);
			this.nb_radius_acc_alive_interval.MaxValue = 0;
			this.nb_radius_acc_alive_interval.MinValue = 0;
			this.nb_radius_acc_alive_interval.Name = "nb_radius_acc_alive_interval";
			this.nb_radius_acc_alive_interval.Size = new System.Drawing.Size(56, 20);
			this.nb_radius_acc_alive_interval.TabIndex = 1;
			// 
			// comboBox_radius_acc_strip_ip_address
			// 
			this.comboBox_radius_acc_strip_ip_address.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// As with the identity combo, these items remain only when Ext_Rad_Strip_Ip is
			// missing. Otherwise InitValues binds a two-row DataTable instead.
			this.comboBox_radius_acc_strip_ip_address.Items.AddRange(new object[] {
									"Suffix",
									"Prefix"});
			this.comboBox_radius_acc_strip_ip_address.Location = new System.Drawing.Point(231, 97);
			this.comboBox_radius_acc_strip_ip_address.Name = "comboBox_radius_acc_strip_ip_address";
			this.comboBox_radius_acc_strip_ip_address.Size = new System.Drawing.Size(280, 21);
			this.comboBox_radius_acc_strip_ip_address.TabIndex = 3;
			// 
			// label_radius_acc_strip_ip_address
			// 
			this.label_radius_acc_strip_ip_address.Location = new System.Drawing.Point(45, 97);
			this.label_radius_acc_strip_ip_address.Name = "label_radius_acc_strip_ip_address";
			this.label_radius_acc_strip_ip_address.Size = new System.Drawing.Size(171, 23);
			this.label_radius_acc_strip_ip_address.TabIndex = 25;
			this.label_radius_acc_strip_ip_address.Text = "Discover IP address:";
			this.label_radius_acc_strip_ip_address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_radius_acc_alive_packets
			// 
			this.cb_radius_acc_alive_packets.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_radius_acc_alive_packets.Location = new System.Drawing.Point(45, 19);
			this.cb_radius_acc_alive_packets.Name = "cb_radius_acc_alive_packets";
			this.cb_radius_acc_alive_packets.Size = new System.Drawing.Size(201, 20);
			this.cb_radius_acc_alive_packets.TabIndex = 0;
			this.cb_radius_acc_alive_packets.Text = "Alive packets enable:";
			this.cb_radius_acc_alive_packets.UseVisualStyleBackColor = true;
			// 
			// master_radius_acc_alive_packets
			// 
			this.master_radius_acc_alive_packets.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_alive_packets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_alive_packets.Location = new System.Drawing.Point(12, 16);
			this.master_radius_acc_alive_packets.Name = "master_radius_acc_alive_packets";
			this.master_radius_acc_alive_packets.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_alive_packets.TabIndex = 0;
			this.master_radius_acc_alive_packets.UseVisualStyleBackColor = false;
			this.master_radius_acc_alive_packets.Visible = false;
			// 
			// label_radius_acc_alive_interval
			// 
			this.label_radius_acc_alive_interval.Location = new System.Drawing.Point(45, 42);
			this.label_radius_acc_alive_interval.Name = "label_radius_acc_alive_interval";
			this.label_radius_acc_alive_interval.Size = new System.Drawing.Size(171, 23);
			this.label_radius_acc_alive_interval.TabIndex = 4;
			this.label_radius_acc_alive_interval.Text = "Alive packets interval (minutes):";
			this.label_radius_acc_alive_interval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_radius_acc_alive_interval
			// 
			this.master_radius_acc_alive_interval.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_alive_interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_alive_interval.Location = new System.Drawing.Point(12, 40);
			this.master_radius_acc_alive_interval.Name = "master_radius_acc_alive_interval";
			this.master_radius_acc_alive_interval.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_alive_interval.TabIndex = 2;
			this.master_radius_acc_alive_interval.UseVisualStyleBackColor = false;
			this.master_radius_acc_alive_interval.Visible = false;
			// 
			// master_radius_acc_strip_ip_address
			// 
			this.master_radius_acc_strip_ip_address.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_strip_ip_address.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_strip_ip_address.Location = new System.Drawing.Point(13, 95);
			this.master_radius_acc_strip_ip_address.Name = "master_radius_acc_strip_ip_address";
			this.master_radius_acc_strip_ip_address.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_strip_ip_address.TabIndex = 6;
			this.master_radius_acc_strip_ip_address.UseVisualStyleBackColor = false;
			this.master_radius_acc_strip_ip_address.Visible = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(299, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 10;
			this.label2.Text = "(1...240)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_radius_acc_strip_identity
			// 
			this.master_radius_acc_strip_identity.BackColor = System.Drawing.SystemColors.Control;
			this.master_radius_acc_strip_identity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_radius_acc_strip_identity.Location = new System.Drawing.Point(13, 68);
			this.master_radius_acc_strip_identity.Name = "master_radius_acc_strip_identity";
			this.master_radius_acc_strip_identity.Size = new System.Drawing.Size(16, 24);
			this.master_radius_acc_strip_identity.TabIndex = 4;
			this.master_radius_acc_strip_identity.UseVisualStyleBackColor = false;
			this.master_radius_acc_strip_identity.Visible = false;
			// 
			// TabPage_RadiusAcc
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxAccountingOptions);
			this.Controls.Add(this.groupBoxAccountingEnable);
			this.Controls.Add(this.groupBoxAccountingServerSetup);
			this.Name = "TabPage_RadiusAcc";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(624, 503);
			// ResumeLayout(false) re-enables layout without forcing it immediately. The
			// PerformLayout calls then lay out the server and options groups explicitly.
			this.groupBoxAccountingServerSetup.ResumeLayout(false);
			this.groupBoxAccountingServerSetup.PerformLayout();
			this.groupBoxAccountingEnable.ResumeLayout(false);
			this.groupBoxAccountingOptions.ResumeLayout(false);
			this.groupBoxAccountingOptions.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.CheckBox cb_dot1x_accounting;
		private System.Windows.Forms.CheckBox cb_mac_based_accounting;
		private System.Windows.Forms.CheckBox cb_radius_acc_alive_packets;
		private System.Windows.Forms.ComboBox comboBox_radius_acc_strip_identity;
		private System.Windows.Forms.ComboBox comboBox_radius_acc_strip_ip_address;
		private System.Windows.Forms.GroupBox groupBoxAccountingEnable;
		private System.Windows.Forms.GroupBox groupBoxAccountingOptions;
		private System.Windows.Forms.GroupBox groupBoxAccountingServerSetup;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_radius_acc_alive_interval;
		private System.Windows.Forms.Label label_radius_acc_port;
		private System.Windows.Forms.Label label_radius_acc_port_2;
		private System.Windows.Forms.Label label_radius_acc_request_retries;
		private System.Windows.Forms.Label label_radius_acc_request_timeout;
		private System.Windows.Forms.Label label_radius_acc_shared_secret;
		private System.Windows.Forms.Label label_radius_acc_strip_identity;
		private System.Windows.Forms.Label label_radius_acc_strip_ip_address;
		private System.Windows.Forms.Label label_radius_request_retries_2;
		private System.Windows.Forms.Label label_radius_request_timeout_2;
		private System.Windows.Forms.Label label_radius_shared_secret_2;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_alive_interval;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_alive_packets;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_dot1x_accounting;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_mac_based_accounting;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_radius_acc_port;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_request_retries;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_request_timeout;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_shared_secret;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_strip_identity;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_strip_ip_address;
		private NORVIDOR.gui.common.NumberBox nb_radius_acc_alive_interval;
		private NORVIDOR.gui.common.NumberBox nb_radius_acc_port;
		private NORVIDOR.gui.common.NumberBox nb_radius_acc_request_retries;
		private NORVIDOR.gui.common.NumberBox nb_radius_acc_request_timeout;
		private NORVIDOR.gui.common.UnifiedTextbox tb_radius_acc_shared_secret;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_server_ip_3;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_server_ip_4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_edit_server_3_ip;
		private System.Windows.Forms.Button btn_edit_server_4_ip;
		/// <summary>
		/// The address boxes are plain TextBoxes. Their Text is the only carrier of an edited
		/// address between the Edit dialogs and SaveValues.
		/// </summary>
		private System.Windows.Forms.TextBox ipAddressControl_radius_acc_server_ip_2;
		private System.Windows.Forms.TextBox ipAddressControl_radius_acc_server_ip_3;
		private System.Windows.Forms.TextBox ipAddressControl_radius_acc_server_ip_4;
		private System.Windows.Forms.TextBox ipAddressControl_radius_acc_server_ip_1;
		private System.Windows.Forms.Button btn_edit_server_2_ip;
		private System.Windows.Forms.Label label_radius_acc_server_ip_1;
		private System.Windows.Forms.Button btn_edit_server_1_ip;
		private System.Windows.Forms.Label label_radius_acc_server_ip_2;
		private gui.common.MasterCheckBox master_radius_acc_server_ip_1;
		private NORVIDOR.gui.common.MasterCheckBox master_radius_acc_server_ip_2;
		private NORVIDOR.gui.common.UnifiedTextbox tb_radius_acc_shared_secret_confirm;
		#endregion
		
		void btn_edit_server_1_ip_Click(object sender, EventArgs e)
		{
			// The dialog gets the editor's cfg by ref and the current address text. After
			// ShowDialog returns, the box is cleared and set to the dialog's ip_address, whichever
			// way the dialog was closed.
			IP_v4_v6_Address_Form ipaf = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_acc_server_ip_1.Text);
			ipaf.ShowDialog();
			// Clear runs before the new text is set, so the box ends with exactly ip_address. If
			// that is null, assigning it to Text leaves the box empty.
			ipAddressControl_radius_acc_server_ip_1.Clear();
			ipAddressControl_radius_acc_server_ip_1.Text = ipaf.ip_address;
		}
		
		void btn_edit_server_2_ip_Click(object sender, EventArgs e)
		{
			// Same dialog round trip as for server 1, for the second box, which SaveValues maps to
			// radius_acc_server_ip_2 and ipv6_radius_acc_servers[1].
			IP_v4_v6_Address_Form ipaf = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_acc_server_ip_2.Text);
			ipaf.ShowDialog();
			ipAddressControl_radius_acc_server_ip_2.Clear();
			ipAddressControl_radius_acc_server_ip_2.Text = ipaf.ip_address;
		}
		
		void btn_edit_server_3_ip_Click(object sender, EventArgs e)
		{
			// Same round trip for server 3. It is reachable only when InitValues enabled
			// btn_edit_server_3_ip under the four-server capability.
			IP_v4_v6_Address_Form ipaf = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_acc_server_ip_3.Text);
			ipaf.ShowDialog();
			ipAddressControl_radius_acc_server_ip_3.Clear();
			ipAddressControl_radius_acc_server_ip_3.Text = ipaf.ip_address;
		}
		
		void btn_edit_server_4_ip_Click(object sender, EventArgs e)
		{
			// Same round trip for server 4. Its text is saved into radius_acc_server_ip_4 and
			// ipv6_radius_acc_servers[3].
			IP_v4_v6_Address_Form ipaf = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_acc_server_ip_4.Text);
			ipaf.ShowDialog();
			ipAddressControl_radius_acc_server_ip_4.Clear();
			ipAddressControl_radius_acc_server_ip_4.Text = ipaf.ip_address;
		}
		
		
	}
}
