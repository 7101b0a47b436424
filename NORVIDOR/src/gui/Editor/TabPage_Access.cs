/*
 * Shows and edits a device's access settings on an editor tab, held in cfg: the access policy, the
 * access list mode, the manager, Telnet, SSHv2, SCP and V.24 authentication, the console and web
 * options, the TLS versions and TFTP over SNMP. On the first load it sets the number ranges, fills
 * each box from cfg where the capability bits allow it and disables the rest, then attaches
 * handlers and fetches the SNMP Access and Accounts tabs. A change of access policy runs
 * DisableInsecureProtocols. That method forces values on this tab and sets override flags on those
 * two tabs. SaveValues writes the controls back into cfg and, in a Master editor, also saves the
 * master configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor
{
	/// <summary>
	/// TabPage the the access rules and port number setup.
	/// </summary>
	public class TabPage_Access : MyTabPage
	{
		/// <summary>
		/// Bit mask tested against Global_Cap to decide whether the web server options (HTTP
		/// authentication, refresh rate, HTTP port) are offered and saved.
		/// </summary>
		private const int WebServerCapability = 512;

		/// <summary>
		/// Fetched from the editor during the first load. DisableInsecureProtocols checks it for
		/// null. The manager-mode handler uses it directly, so it must be set before anything
		/// changes that box's selection.
		/// </summary>
		private TabPage_SNMPAccess TabPageSNMPAccess;
		private TabPage_Accounts TabPageAccounts;
		/// <summary>
		/// Master configuration given by the caller. It is used only when the editor type is
		/// Master, by InitMaster and SaveMasterValues.
		/// </summary>
		private readonly AccessMaster Master;
		private Button bt_Accesslist;
		private ComboBox comboBox_Access_List_Mode;
		private ComboBox comboBox_Console_password_mode;
		private ComboBox comboBox_HTTPS_authentication_mode;
		private ComboBox comboBox_Tftp_authentication_via_Snmp;
		private ComboBox comboBox_Web_Refresh_Intervall;
		private ComboBox comboBox_Web_authentication_mode;
		private ComboBox comboBox_radius_nscm_authentication_mode;
		private ComboBox comboBox_ssh_authentication_mode;
		private ComboBox comboBox_telnet_authentication_mode;
		private ComboBox comboBox_v24_authentication_mode;
		private GroupBox groupBoxAccessListSetup;
		private GroupBox groupBoxManagerSetup;
		private GroupBox groupBoxConsoleSetup;
		private GroupBox groupBoxWebSetup;
		private GroupBox groupBoxTFTPSetup;
		private Label label_Access_List_Mode;
		private Label label_Accesslist;
		private Label label_radius_nscm_authentication_mode;
		private Label label_Console_password_mode;
		private Label label_HTTPS_Server_Port;
		private Label label_HTTPS_Server_Port2;
		private Label label_HTTPS_authentication_mode;
		private Label label_HTTP_Server_Port;
		private Label label_HTTP_Server_Port2;
		private Label label_Tftp_authentication_via_Snmp;
		private Label label_Web_Refresh_Intervall;
		private Label label_Web_authentication_mode;
		private Label label_radius_telnet_authentication_mode;
		private Label label_ssh_authentication_mode;
		private Label label_v24_authentication_mode;
		/// <summary>
		/// The master check boxes are hidden in the designer. InitMaster and SaveMasterValues pass
		/// the whole control tree to the base class helpers together with Master.
		/// </summary>
		private MasterCheckBox master_HTTPS_Server_Port;
		private MasterCheckBox master_HTTPS_authentication_mode;
		private MasterCheckBox master_access_Access_List_Mode;
		private MasterCheckBox master_access_Accesslist;
		private MasterCheckBox master_access_Console_password_mode;
		private MasterCheckBox master_access_HTTP_Server_Port;
		private MasterCheckBox master_access_Tftp_authentication_via_Snmp;
		private MasterCheckBox master_access_Web_Refresh_Intervall;
		private MasterCheckBox master_access_Web_authentication_mode;
		private MasterCheckBox master_access_radius_nscm_authentication_mode;
		private MasterCheckBox master_access_ssh_authentication_mode;
		private MasterCheckBox master_access_telnet_authentication_mode;
		private MasterCheckBox master_access_v24_authentication_mode;
		/// <summary>
		/// Both port boxes start with limits of 0 from the designer. InitRules sets them to
		/// 1–65535.
		/// </summary>
		private NumberBox nb_HTTPS_Server_Port;
		private NumberBox nb_HTTP_Server_Port;
		private GroupBox groupBoxGlobalAccess;
		private Label label_global_access_policy;
		private ComboBox comboBox_global_access_policy;
		private MasterCheckBox master_access_global_access_policy;
		private Label label_access_encrypt_password_mode;
		private CheckBox cb_access_encrypt_password_mode;
		private MasterCheckBox master_access_encrypt_password_mode;
		private Container components;
		/// <summary>
		/// Caption of the SCP authentication box. It is disabled together with that box when the
		/// SCP capability is missing.
		/// </summary>
		private Label label1;
		private MasterCheckBox master_access_scp_authentication_mode;
		private ComboBox comboBox_scp_authentication_mode;
		private NumberBox nb_console_logout_time;
		private Label label_Console_logout_time;
		private MasterCheckBox master_access_console_logout_time;
		private Label console_logout_time_values;
		private Button bt_Accesslist_ipv6;
		private MasterCheckBox master_access_Accesslist_ipv6;
		private Label label_Accesslist_ipv6;
		private Label label_Allowed_TLS_Versions;
		private ComboBox comboBox_Allowed_TLS_Versions;
		private MasterCheckBox master_Allowed_TLS_Versions;


		/// <summary>
		/// Only builds the controls and keeps the master reference. No values are read from cfg
		/// until MyTabPage_Load runs.
		/// </summary>
		public TabPage_Access(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref AccessMaster master)
			: base(editorForm, ref cfg, ref norvoNia)
		{
			InitializeComponent();

			Master = master;
		}

		public override bool MyTabPage_Load()
		{
			// Fills the "({0}…{1}) [{2}]" label with range and default. Example: "(1…65535) [80]".
			// This runs on every load, but once the text is filled it has no placeholders left, so
			// repeating it changes nothing.
			label_HTTP_Server_Port2.Text = string.Format(label_HTTP_Server_Port2.Text, 1, 65535, 80);
			// The same pattern with the HTTPS default. Example: "(1…65535) [443]".
			label_HTTPS_Server_Port2.Text = string.Format(label_HTTPS_Server_Port2.Text, 1, 65535, 443);
			// The setup runs only the first time the tab is shown. InitEvents would otherwise
			// attach its handlers again.
			if (!TabDisplayed)
			{
				// The number ranges are set before InitValues writes the stored values into the
				// boxes.
				InitRules();
				try
				{
					InitValues();
				}
				catch
				{
					// A failure while filling the controls aborts the load, and false is returned
					// so the tab is not shown in a half-filled state.
					MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
					return false;
				}
				// The handlers are attached only after InitValues, so selecting the stored values
				// while filling the boxes does not run them.
				InitEvents();
				InitMaster();
				// Control.Invoke runs the editor's lookup delegate on the form's UI thread, and
				// the returned page is cast. The SNMP tab must be known before the policy block
				// below runs. That block may change the manager box, which fires the handler that
				// uses this tab.
				TabPageSNMPAccess = (TabPage_SNMPAccess) editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabSNMPAccess);
				TabPageAccounts = (TabPage_Accounts)editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabAccounts);

				// The tabs this method updates are fetched just above, so the policy restrictions
				// must be applied after those lookups. Any nonzero policy, including 2 (set by
				// jumper), locks the insecure protocol choices.
				if (cfg.cfg_Ext.global_access_policy != 0) // not None
				{
					// Policy does not allow these insecure protocols:
					DisableInsecureProtocols(true, false);
				}
			}

			// Unlike the setup above, this rights check runs on every load.
			if (Globals.ClientServer)
			{
				// In client/server mode, every control is disabled unless the user has the
				// "AccessGlobal" page right or is an admin.
				bool enableControls = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "AccessGlobal")
					|| ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
				// The rights helper is called only to disable. When the user has the right,
				// nothing is changed here, so controls disabled by capability stay disabled.
				if (!enableControls)
					EnableControlsToUser(this.Controls, enableControls);
			}

			// The result of the base load is returned once the tab is set up.
			return base.MyTabPage_Load();
		}

		/// <summary>Applies or lifts the restrictions of the secure access policy on the access settings.</summary>
		private bool DisableInsecureProtocols(bool disable, bool errorFallback)
		{
			// Account password settings
			if (TabPageAccounts != null && (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_7, (int)Capabilities.Cap7.SecureAccessPolicySelection2)))
			{
				// The reset flag is raised only when an override was active and is now being
				// lifted. This lets the Accounts tab know it should restore its own value instead
				// of keeping the forced one. Example: override true and disable false gives reset
				// true. Disable true always gives reset false.
				TabPageAccounts.OverrideComboBoxPasswordStrengthCheckerReset = TabPageAccounts.OverrideComboBoxPasswordStrengthChecker && !disable;
				// The flags are set before the Set method is called, so that method sees the new
				// override state.
				TabPageAccounts.OverrideComboBoxPasswordStrengthChecker = disable;
				TabPageAccounts.SetComboBoxPasswordStrengthChecker();

				TabPageAccounts.OverrideComboBoxPasswordEncryptionModeReset = TabPageAccounts.OverrideComboBoxPasswordEncryptionMode && !disable;
				TabPageAccounts.OverrideComboBoxPasswordEncryptionMode = disable;
				TabPageAccounts.SetComboBoxPasswordEncryptionMode();

				if (!disable)
				{
					// Lifting the policy clears the admin and user passwords on the Accounts tab.
					TabPageAccounts.ResetAdminAndUserPasswords();
				}
			}

			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH))
			{
				// Telnet
				comboBox_telnet_authentication_mode.SelectedValue = disable ? (byte)3 : cfg.cfg_Ext.telnet_authentication_mode;
				comboBox_telnet_authentication_mode.Enabled = !disable;
				label_radius_telnet_authentication_mode.Enabled = !disable;
			}

			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, WebServerCapability))
			{
				// HTTP
				comboBox_Web_authentication_mode.SelectedValue = disable ? (byte)1 : cfg.cfg_Ext.Web_authentication_mode;
				comboBox_Web_authentication_mode.Enabled = !disable;
				label_Web_authentication_mode.Enabled = !disable;
			}

			// Manager authentication
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_SCP2))
			{
				// Value 6 is added to the manager list only under this same SCP2 bit, so the
				// forced value always exists. Changing the selection fires the manager-mode
				// handler, which sets the SNMP tab's reset flag. The SNMP block below then assigns
				// that flag again, so for a disable its value ends up false.
				comboBox_radius_nscm_authentication_mode.SelectedValue = disable ? (byte)6 : cfg.cfg_Ext.radius_nscm_authentication_mode;
				comboBox_radius_nscm_authentication_mode.Enabled = !disable;
				label_radius_nscm_authentication_mode.Enabled = !disable;
			}

			// SNMP
			if (TabPageSNMPAccess != null && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, (int)Capabilities.Cap.NEXMANCAP_SNMPv3))
			{
				// Same reset/override handshake as the Accounts tab above, this time applied to
				// the SNMP protocol version box.
				TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersionReset = TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersion && !disable;
				TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersion = disable;
				// Runs after the manager block, so the reset value written here replaces the one
				// set by the manager-mode handler.
				TabPageSNMPAccess.SetComboBoxSnmpProtocolVersion();
			}

			return true;
		}

		/// <summary>
		///  Sets the default value for variables.
		/// </summary>
		private void InitRules()
		{
			// Setup min and max values for this tab
			nb_HTTP_Server_Port.MaxValue = 65535;
			// The designer sets 0 for both limits, so the real port range 1–65535 is applied here
			// at runtime.
			nb_HTTP_Server_Port.MinValue = 1;

			nb_HTTPS_Server_Port.MaxValue = 65535;
			nb_HTTPS_Server_Port.MinValue = 1;

			// The console logout box shares the 65535 maximum with the ports.
			nb_console_logout_time.MaxValue = 65535;
			// Logout time ranges from 5 to 65535 seconds, matching the "(5…65535) [900]" hint
			// label.
			nb_console_logout_time.MinValue = 5;
		}

		/// <summary>
		/// Loads the datafile content and set the NORVIDOR Editor GUI default values from it.
		/// </summary>
		private void InitValues()
		{
			// selectGlobalAccessPolicy
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_6, (int)Capabilities.Cap6.NEXMANCAP_SECURE_ACCESS_POLICY))
			{
				// The helper binds the box to a named list, and AddValue adds one text/value pair.
				// The policy box is then selected by value, not by position.
				ComboBoxDataTableObject cmbGlobalAccessPolicy = new ComboBoxDataTableObject("global_access_policy", ref comboBox_global_access_policy);
				cmbGlobalAccessPolicy.AddValue(ResourcesGlobal.TextNone, (byte)0); // None
				cmbGlobalAccessPolicy.AddValue(ResourcesGlobal.TextAllowSecureProt, (byte)1); // Allow Secure Protocols Only
				// Option 2 (jumper) is listed only when the device already reports it. The box is
				// then locked, because the choice is made in hardware.
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_7, (int)Capabilities.Cap7.SecureAccessPolicySelection) && cfg.cfg_Ext.global_access_policy == 2) // Secure Access Policy by Jumper
				{
					cmbGlobalAccessPolicy.AddValue(ResourcesGlobal.TextSecureAccessPolicyJumper, (byte)2); // Secure Access Policy by Jumper
					label_global_access_policy.Enabled = false;
					comboBox_global_access_policy.Enabled = false;
				}
				// Selected by value, so the jumper entry 2 is found at the end of the list when it
				// is present.
				comboBox_global_access_policy.SelectedValue = cfg.cfg_Ext.global_access_policy;
			}
			else
			{
				label_global_access_policy.Enabled = false;
				comboBox_global_access_policy.Enabled = false;
			}

			// The same variable is reused for each box that is bound to its own new DataTable.
			DataTable dt_values;

			// selectAccesslist Mode
			dt_values = new DataTable("access_list_mode");
			dt_values.Columns.Add("Text");
			dt_values.Columns.Add("Value", typeof(byte));
			// Binding a DataTable replaces the item strings set in the designer. Rows added after
			// binding still show, because the table reports new rows to the binding.
			comboBox_Access_List_Mode.DataSource = dt_values;
			comboBox_Access_List_Mode.DisplayMember = "Text";
			comboBox_Access_List_Mode.ValueMember = "Value";
			dt_values.Rows.Add("Disabled", (byte)0);
			dt_values.Rows.Add("Enable for Manager Access only", (byte)1);
			// The SNMP-only value 3 sits before 2 in the list, so the list position does not match
			// the stored value. Read and write this box through SelectedValue.
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_SNMPv3) == (int)Capabilities.Cap.NEXMANCAP_SNMPv3)
				dt_values.Rows.Add("Enabled for SNMP Access Only", (byte)3);
			dt_values.Rows.Add("Enabled for all Access", (byte)2);
			// Example: a stored 2 selects "Enabled for all Access". That row is at index 2 without
			// SNMPv3 and at index 3 with it.
			comboBox_Access_List_Mode.SelectedValue = cfg.cfg_Ext.Access_List_Mode;

			// The manager list depends on the capabilities. Value 6 comes first with SCP2, 0 and 1
			// always follow, then 2 and 3 with RADIUS, 5 with the SNMPv3 engine ID, and 4 is
			// always last. Example: with none of those capabilities the list holds 0, 1 and 4.
			ComboBoxDataTableObject cmbRadiusNscmAuthenticationMode = new ComboBoxDataTableObject("radius_nscm_authentication_mode", ref comboBox_radius_nscm_authentication_mode);
			// Use SCP authentication mode
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_SCP2))
				cmbRadiusNscmAuthenticationMode.AddValue("SCP - Use 'SCP authentication mode' setting", (byte)6);
			cmbRadiusNscmAuthenticationMode.AddValue("UDP/TFTP - No authentication (Ignores Username and Password)", (byte)0);
			cmbRadiusNscmAuthenticationMode.AddValue("UDP/TFTP - Local Accounts", (byte)1);
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, (int)Capabilities.Cap.NEXMANCAP_RADIUS))
			{
				cmbRadiusNscmAuthenticationMode.AddValue("UDP/TFTP - RADIUS only", (byte)2);
				cmbRadiusNscmAuthenticationMode.AddValue("UDP/TFTP - RADIUS first, then Local Accounts", (byte)3);
			}
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_7, (int)Capabilities.Cap7.NEXMANCAP_SNMPv3_EngineId))
				cmbRadiusNscmAuthenticationMode.AddValue("SNMPv3 - Local Accounts", (byte)5);
			cmbRadiusNscmAuthenticationMode.AddValue("Disable Manager access", (byte)4);
			// Selecting the stored value here does not yet reach the manager-mode handler, because
			// InitEvents runs later.
			comboBox_radius_nscm_authentication_mode.SelectedValue = cfg.cfg_Ext.radius_nscm_authentication_mode;

			// selectTelnetAuthenticationMode
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH) == (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH)
			{
				// Telnet values 0 and 3 are always listed. 1 and 2 need RADIUS and 4 and 5 need
				// TACACS+.
				ComboBoxDataTableObject cmbTelnetAuthenticationMode = new ComboBoxDataTableObject("telnet_authentication_mode", ref comboBox_telnet_authentication_mode);
				cmbTelnetAuthenticationMode.AddValue("Local", (byte)0);
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, (int)Capabilities.Cap.NEXMANCAP_RADIUS))
				{
					cmbTelnetAuthenticationMode.AddValue("Radius only", (byte)1);
					cmbTelnetAuthenticationMode.AddValue("Radius first, then local", (byte)2);
				}
				cmbTelnetAuthenticationMode.AddValue("Telnet disabled", (byte)3);
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (int)Capabilities.Cap2.TACPLUS))
				{
					cmbTelnetAuthenticationMode.AddValue("TACACS+ only", (byte)4);
					cmbTelnetAuthenticationMode.AddValue("TACACS+ first, then local", (byte)5);
				}
				comboBox_telnet_authentication_mode.SelectedValue = cfg.cfg_Ext.telnet_authentication_mode;
			}
			else
			{
				comboBox_telnet_authentication_mode.Enabled = false;
				label_radius_telnet_authentication_mode.Enabled = false;
			}

			// selectSshAuthenticationMode
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_4, (int)Capabilities.Cap4.NEXMANCAP_SSH))
			{
				// The SSHv2 list follows the Telnet layout: 0 and 3 always, 1 and 2 with RADIUS, 4
				// and 5 with TACACS+.
				dt_values = new DataTable("ssh_authentication_mode");
				dt_values.Columns.Add("Text");
				dt_values.Columns.Add("Value", typeof(byte));
				comboBox_ssh_authentication_mode.DataSource = dt_values;
				comboBox_ssh_authentication_mode.DisplayMember = "Text";
				comboBox_ssh_authentication_mode.ValueMember = "Value";

				dt_values.Rows.Add("Local", (byte)0);
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, (int)Capabilities.Cap.NEXMANCAP_RADIUS))
				{
					dt_values.Rows.Add("Radius only", (byte)1);
					dt_values.Rows.Add("Radius first, then local", (byte)2);
				}
				dt_values.Rows.Add("SSHv2 disabled", (byte)3);
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (int)Capabilities.Cap2.TACPLUS))
				{
					dt_values.Rows.Add("TACACS+ only", (byte)4);
					dt_values.Rows.Add("TACACS+ first, then local", (byte)5);
				}

				// The matching is done by hand against the byte value. When no row matches,
				// SelectedIndex keeps whatever the data binding chose.
				for (int i = 0; i < dt_values.Rows.Count; i++)
				{
					// The Value cell holds a boxed byte, so it is unboxed as byte before the
					// comparison. Example: with RADIUS and without TACACS+, a stored 3 is row 3.
					// Without RADIUS, it is row 1.
					if ((byte) dt_values.Rows[i]["Value"] == cfg.cfg_Ext.ssh_authentication_mode)
					{
						comboBox_ssh_authentication_mode.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				comboBox_ssh_authentication_mode.Enabled = false;
				label_ssh_authentication_mode.Enabled = false;
			}

			// selectScpAuthenticationMode
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_SCP))
			{
				dt_values = new DataTable("scp_authentication_mode");
				dt_values.Columns.Add("Text");
				dt_values.Columns.Add("Value", typeof (byte));
				comboBox_scp_authentication_mode.DataSource = dt_values;
				comboBox_scp_authentication_mode.DisplayMember = "Text";
				comboBox_scp_authentication_mode.ValueMember = "Value";

				// The SCP rows are not in value order: 1, 2, 3, 0, 4, then 5 and 6 with TACACS+.
				// Selecting by value below makes the order irrelevant.
				dt_values.Rows.Add("Local", (byte) 1);
				dt_values.Rows.Add("Radius only", (byte) 2);
				dt_values.Rows.Add("Radius first, then local", (byte) 3);
				dt_values.Rows.Add("Use SSHv2 mode", (byte) 0);
				dt_values.Rows.Add("SCP disabled", (byte) 4);
				if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (int)Capabilities.Cap2.TACPLUS))
				{
					dt_values.Rows.Add("TACACS+ only", (byte) 5);
					dt_values.Rows.Add("TACACS+ first, then local", (byte) 6);
				}
				comboBox_scp_authentication_mode.SelectedValue = cfg.cfg_Ext.scp_authentication_mode;
			}
			else
			{
				comboBox_scp_authentication_mode.Enabled = false;
				label1.Enabled = false;
			}

			// selectV24AuthenticationMode
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_V24) == (int)Capabilities.Cap.NEXMANCAP_V24)
			{
				// The V.24 list has the same values and conditions as SSHv2, but it tests the bits
				// with masks rather than IsInBit.
				dt_values = new DataTable("v24_authentication_mode");
				dt_values.Columns.Add("Text");
				dt_values.Columns.Add("Value", typeof(byte));
				comboBox_v24_authentication_mode.DataSource = dt_values;
				comboBox_v24_authentication_mode.DisplayMember = "Text";
				comboBox_v24_authentication_mode.ValueMember = "Value";
				dt_values.Rows.Add("Local", (byte)0);
				if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_RADIUS) == (int)Capabilities.Cap.NEXMANCAP_RADIUS)
				{
					dt_values.Rows.Add("Radius only", (byte)1);
					dt_values.Rows.Add("Radius first, then local", (byte)2);
				}
				dt_values.Rows.Add("V.24 disabled", (byte)3);
				if ((cfg.cfg_Cap.Global_Cap_2 & (int)Capabilities.Cap2.TACPLUS) == (int)Capabilities.Cap2.TACPLUS)
				{
					dt_values.Rows.Add("TACACS+ only", (byte)4);
					dt_values.Rows.Add("TACACS+ first, then local", (byte)5);
				}

				// As for SSHv2, the row is found by value, and when nothing matches the index is
				// left unchanged.
				for (int i = 0; i < dt_values.Rows.Count; i++)
				{
					if ((byte)dt_values.Rows[i]["Value"] == cfg.cfg_Ext.V24_authentication_mode)
					{
						comboBox_v24_authentication_mode.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				label_v24_authentication_mode.Enabled = false;
				comboBox_v24_authentication_mode.Enabled = false;
			}

			// selectConsolePasswordMode
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_V24) == (int)Capabilities.Cap.NEXMANCAP_V24 ||
				(cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH) == (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH)
			{
				// Only 0 and 1 are mapped; any other stored value leaves the designer's default
				// selection.
				if (cfg.cfg_Ext.Console_password_mode == 0)
				{
					// This box keeps the designer's two strings ("Invisible", "Visible"), so the
					// stored 0 or 1 is the index.
					comboBox_Console_password_mode.SelectedIndex = 0;
				}
				else if (cfg.cfg_Ext.Console_password_mode == 1)
				{
					comboBox_Console_password_mode.SelectedIndex = 1;
				}
			}
			else
			{
				comboBox_Console_password_mode.Enabled = false;
				label_Console_password_mode.Enabled = false;
			}

			// cb_access_encrypt_password_mode
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_6, (int)Capabilities.Cap6.NEXMANCAP_ENCRYPT_CLI_PASSWORDS))
			{
				// Only 1 checks the box. SaveValues writes back 1 or 0, so any other stored value
				// becomes 0 on save.
				cb_access_encrypt_password_mode.Checked = cfg.cfg_Ext.encrypt_password_mode == 1;
			}
			else
			{
				cb_access_encrypt_password_mode.Enabled = false;
				label_access_encrypt_password_mode.Enabled = false;
			}

			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_CONSOLE_LOGOUT_TIME))
			{
				// The stored seconds are shown as plain text. SaveValues parses them back as
				// ushort.
				nb_console_logout_time.Text = cfg.cfg_Ext.console_logout_timeout.ToString();
			}
			else
			{
				console_logout_time_values.Enabled = false;
				label_Console_logout_time.Enabled = false;
				nb_console_logout_time.Enabled = false;
			}

			if ((cfg.cfg_Cap.Global_Cap & WebServerCapability) == WebServerCapability)
			{
				// The stored value equals the list index: 0 for disabled, then 5, 10 and 30
				// seconds.
				if (cfg.cfg_Ext.Web_Refresh_Intervall == 0)
				{
					// The designer's four strings remain, so indexes 0 to 3 map directly to the
					// stored values 0 to 3. Any other stored value leaves the designer's
					// selection.
					comboBox_Web_Refresh_Intervall.SelectedIndex = 0;
				}
				else if (cfg.cfg_Ext.Web_Refresh_Intervall == 1)
				{
					comboBox_Web_Refresh_Intervall.SelectedIndex = 1;
				}
				else if (cfg.cfg_Ext.Web_Refresh_Intervall == 2)
				{
					comboBox_Web_Refresh_Intervall.SelectedIndex = 2;
				}
				else if (cfg.cfg_Ext.Web_Refresh_Intervall == 3)
				{
					comboBox_Web_Refresh_Intervall.SelectedIndex = 3;
				}
			}
			else
			{
				comboBox_Web_Refresh_Intervall.Enabled = false;
				label_Web_Refresh_Intervall.Enabled = false;
			}

			if ((cfg.cfg_Cap.Global_Cap & WebServerCapability) == WebServerCapability)
			{
				// The web list is always 0 Local, 1 HTTP disabled and 2 Read/Only. It replaces the
				// designer's identical strings, and the policy forces 1.
				ComboBoxDataTableObject cmbWebAuthenticationMode = new ComboBoxDataTableObject("Web_authentication_mode", ref comboBox_Web_authentication_mode);
				cmbWebAuthenticationMode.AddValue("Local", (byte) 0);
				cmbWebAuthenticationMode.AddValue("HTTP disabled", (byte)1);
				cmbWebAuthenticationMode.AddValue("Read/Only", (byte)2);
				comboBox_Web_authentication_mode.SelectedValue = cfg.cfg_Ext.Web_authentication_mode;
			}
			else
			{
				comboBox_Web_authentication_mode.Enabled = false;
				label_Web_authentication_mode.Enabled = false;
			}

			// HTTP_Server_Port_text.text
			if (((cfg.cfg_Cap.Global_Cap & WebServerCapability) > 0 )
				&& (cfg.cfg_Cap.Global_Cap_FW_Version >= 330))
			{
				// The HTTP port needs both the web capability and firmware version 330 or later.
				// SaveValues tests the same pair.
				nb_HTTP_Server_Port.Text = cfg.cfg_Ext.HTTP_Server_Port.ToString();
			}
			else
			{
				nb_HTTP_Server_Port.Enabled = false;
				label_HTTP_Server_Port.Enabled = false;
				label_HTTP_Server_Port2.Enabled = false;
			}

			// selectHTTPS_authentication_mode
			if ((cfg.cfg_Cap.Global_Cap_4 & (int)Capabilities.Cap4.NEXMANCAP_MGMT_AND_SECURE_WEB) == (int)Capabilities.Cap4.NEXMANCAP_MGMT_AND_SECURE_WEB)
			{
				dt_values = new DataTable("HTTPS_authentication_mode");
				dt_values.Columns.Add("Text");
				dt_values.Columns.Add("Value", typeof(byte));
				comboBox_HTTPS_authentication_mode.DataSource = dt_values;
				comboBox_HTTPS_authentication_mode.DisplayMember = "Text";
				comboBox_HTTPS_authentication_mode.ValueMember = "Value";

				// Values 0 to 2 are always listed, and RADIUS 3 and 4 only with the HTTPS auth
				// service bit.
				dt_values.Rows.Add("Local", (byte) 0);
				dt_values.Rows.Add("HTTPS disabled", (byte) 1);
				dt_values.Rows.Add("Read/Only", (byte) 2);
				if ((cfg.cfg_Cap.Global_Cap_4 & (int)Capabilities.Cap4.NEXMANCAP_HTTPS_AUTHSERVICE) == (int)Capabilities.Cap4.NEXMANCAP_HTTPS_AUTHSERVICE)
				{
					dt_values.Rows.Add("Radius only", (byte) 3);
					dt_values.Rows.Add("Radius first, then local", (byte) 4);
				}
				// Marks the rows as unchanged before the stored value is selected.
				dt_values.AcceptChanges();
				comboBox_HTTPS_authentication_mode.SelectedValue = cfg.cfg_Ext.HTTPS_authentication_mode;
			}
			else
			{
				comboBox_HTTPS_authentication_mode.Enabled = false;
				label_HTTPS_authentication_mode.Enabled = false;
			}

			// HTTPS_Server_Port_text
			if ((cfg.cfg_Cap.Global_Cap_4 & (int)Capabilities.Cap4.NEXMANCAP_MGMT_AND_SECURE_WEB) == (int)Capabilities.Cap4.NEXMANCAP_MGMT_AND_SECURE_WEB)
			{
				// The HTTPS port box is enabled only here. SaveValues saves it only while the box
				// is enabled.
				nb_HTTPS_Server_Port.Text = cfg.cfg_Ext.HTTPS_Server_Port.ToString();
			}
			else
			{
				nb_HTTPS_Server_Port.Enabled = false;
				label_HTTPS_Server_Port.Enabled = false;
				label_HTTPS_Server_Port2.Enabled = false;
			}

			// selectAllowedTLSVersion
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_11, (int) Capabilities.Cap11.NEXMANCAP_TLS13))
			{
				ComboBoxDataTableObject cmbAllowedTlsVersion = new ComboBoxDataTableObject("Allowed_TLS_Version", ref comboBox_Allowed_TLS_Versions);
				// Three TLS floors are listed, 0 to 2, each allowing the named version and higher.
				cmbAllowedTlsVersion.AddValue("Allow TLS 1.0 and higher", (byte)0);
				cmbAllowedTlsVersion.AddValue("Allow TLS 1.1 and higher", (byte)1);
				cmbAllowedTlsVersion.AddValue("Allow TLS 1.2 and higher", (byte)2);
				// The TLS choice lives in cfg_Ext_2, not cfg_Ext.
				comboBox_Allowed_TLS_Versions.SelectedValue = cfg.cfg_Ext_2.https_tls_access;
			}
			else
			{
				comboBox_Allowed_TLS_Versions.Enabled = false;
				label_Allowed_TLS_Versions.Enabled = false;
			}

			// selectTftpAuthenticationViaSnmp
			if (((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_SNMPv3) > 0 )
				&& (cfg.cfg_Cap.Global_Cap_FW_Version >= 330))
			{
				// Needs SNMPv3 and firmware version 330 or later. The bound list replaces the
				// designer's interval strings with 0 Disabled, 1 Read/Write and 2 Read/Only.
				dt_values = new DataTable("Tftp_authentication_via_Snmp");
				dt_values.Columns.Add("Text");
				dt_values.Columns.Add("Value", typeof(byte));
				comboBox_Tftp_authentication_via_Snmp.DataSource = dt_values;
				comboBox_Tftp_authentication_via_Snmp.DisplayMember = "Text";
				comboBox_Tftp_authentication_via_Snmp.ValueMember = "Value";
				dt_values.Rows.Add("Disabled", (byte)0);
				dt_values.Rows.Add("Read/Write", (byte)1);
				dt_values.Rows.Add("Read/Only", (byte)2);
				comboBox_Tftp_authentication_via_Snmp.SelectedValue = cfg.cfg_Ext.Tftp_authentication_via_Snmp;
			}
			else
			{
				comboBox_Tftp_authentication_via_Snmp.Enabled = false;
				label_Tftp_authentication_via_Snmp.Enabled = false;
			}

			// The IPv6 controls are disabled in the designer and are turned on only here.
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, (int)Capabilities.Cap9.NEXMANCAP_ACCESSLIST_IPv6))
			{
				// Only Enabled is set here. The designer keeps this master check box hidden, like
				// the others.
				master_access_Accesslist_ipv6.Enabled = true;
				label_Accesslist_ipv6.Enabled = true;
				bt_Accesslist_ipv6.Enabled = true;
			}
		}

		/// <summary>
		/// Called once from the first load. Calling it again would attach each handler a second
		/// time.
		/// </summary>
		private void InitEvents()
		{
			RecursiveAddEvents(Controls);
			// Only the policy box and the manager box get their own handlers. Other controls get
			// their handlers from the base class helper.
			comboBox_global_access_policy.SelectedIndexChanged += ComboBoxGlobalAccessPolicySelectedIndexChanged;
			comboBox_radius_nscm_authentication_mode.SelectedIndexChanged += ComboBoxRadiusNscmAuthenticationModeSelectedIndexChanged;
		}

		/// <summary>
		/// The selected byte decides the direction. Example: choosing 1 or 2 gives disable true and
		/// locks the insecure choices. Choosing 0 unlocks them, selects the values stored in cfg
		/// again and clears the Accounts tab passwords.
		/// </summary>
		private void ComboBoxGlobalAccessPolicySelectedIndexChanged(object sender, EventArgs e)
		{
			// Check min requirements and change default protocols and authentication modes:
			bool success = DisableInsecureProtocols(((byte)((ComboBox)sender).SelectedValue) != 0, true);
			if (!success)
			{
				// Revert selcection if validation failed:
				((ComboBox)sender).SelectedValue = editorForm.CfgRunTimeData.cfg_Ext.global_access_policy;
			}
			else
			{
				// Changes are recorded in the editor's runtime copy of the configuration, not in
				// cfg. SaveValues reads from the combo box.
				editorForm.CfgRunTimeData.cfg_Ext.global_access_policy = (byte)((ComboBox)sender).SelectedValue;
			}
		}

		/// <summary>
		/// This also fires when DisableInsecureProtocols moves the box to 6, and in that case the
		/// else branch runs. It does not fire when the selection does not actually change.
		/// </summary>
		private void ComboBoxRadiusNscmAuthenticationModeSelectedIndexChanged(object sender, EventArgs e)
		{
			// Tests the stored value, not the list position, because each capability adds its own
			// entries and shifts the positions. Value 5 is "SNMPv3 - Local Accounts".
			if (Equals(comboBox_radius_nscm_authentication_mode.SelectedValue, (byte)5))
			{
				// "SNMPv3 - Local Accounts"
				MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningChangeManagerAuth);
				// Both branches of the conditional yield false, so the reset flag is always
				// cleared here whatever the override flag was.
				TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersionReset = TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersion ? false : false;
				TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersion = true;
			}
			else
			{
				// Only the reset flag is set here; the override flag is left as it was, and the
				// SNMP tab is expected to act on the pair later.
				TabPageSNMPAccess.OverrideComboBoxSnmpProtocolVersionReset = true;
			}
		}

		/// <summary>
		/// Opens the IPv4 access list dialog with cfg by reference and blocks until it closes.
		/// </summary>
		private void BtAccesslistClick(object sender, EventArgs e)
		{
			Accesslist subwindow = new Accesslist(ref cfg);
			subwindow.ShowDialog();
		}

		/// <summary>
		/// Writes the controls back into cfg. The access list mode and the manager mode are always
		/// written. The other settings are written only when their capability test or Enabled state
		/// allows it. Values forced by the access policy are saved even though their boxes are
		/// locked, because the Telnet, web and manager saves do not test Enabled.
		/// </summary>
		public override void SaveValues()
		{
			// global_access_policy
			if (comboBox_global_access_policy.Enabled)
			{
				// Saving is gated on Enabled. When the capability is missing or the jumper forces
				// the policy, the stored value is kept.
				cfg.cfg_Ext.global_access_policy = (byte) comboBox_global_access_policy.SelectedValue;
			}

			// selectAccesslist Mode
			cfg.cfg_Ext.Access_List_Mode = (byte)comboBox_Access_List_Mode.SelectedValue;

			// nscm_authentication_mode
			cfg.cfg_Ext.radius_nscm_authentication_mode = (byte) comboBox_radius_nscm_authentication_mode.SelectedValue;

			// Telnet authentication mode
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH) == (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH)
			{
				// While the policy is active this saves the forced 3, because only the capability
				// is tested.
				cfg.cfg_Ext.telnet_authentication_mode = (byte)comboBox_telnet_authentication_mode.SelectedValue;
			}

			// selectSshAuthenticationMode
			if ((cfg.cfg_Cap.Global_Cap_4 & (int)Capabilities.Cap4.NEXMANCAP_SSH)
				== (int)Capabilities.Cap4.NEXMANCAP_SSH)
			{
				// The same SSH capability bit as in InitValues, here tested with a mask instead of
				// IsInBit.
				cfg.cfg_Ext.ssh_authentication_mode = (byte)comboBox_ssh_authentication_mode.SelectedValue;
			}

			// selectScpAuthenticationMode
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_SCP))
			{
				// SCP is saved under the same Cap8 bit that filled the box.
				cfg.cfg_Ext.scp_authentication_mode = (byte)comboBox_scp_authentication_mode.SelectedValue;
			}

			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_V24) == (int)Capabilities.Cap.NEXMANCAP_V24)
			{
				// The V.24 mode follows the mask test that decided whether the list was built.
				cfg.cfg_Ext.V24_authentication_mode = (byte)comboBox_v24_authentication_mode.SelectedValue;
			}

			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, (int)Capabilities.Cap8.NEXMANCAP_CONSOLE_LOGOUT_TIME))
			{
				// ushort.Parse throws on empty or out-of-range text. The NumberBox limits are
				// relied on to prevent that.
				cfg.cfg_Ext.console_logout_timeout = ushort.Parse(nb_console_logout_time.Text);
			}

			// Console passwordsetting
			if ((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_V24) == (int)Capabilities.Cap.NEXMANCAP_V24 ||
				(cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH) == (int)Capabilities.Cap.NEXMANCAP_TELNET_AND_WEB_AUTH)
			{
				// Index 0 or 1 writes 0 or 1. With no selection, the stored value is kept.
				if (comboBox_Console_password_mode.SelectedIndex == 0)
				{
					cfg.cfg_Ext.Console_password_mode = 0;
				}
				else if (comboBox_Console_password_mode.SelectedIndex == 1)
				{
					cfg.cfg_Ext.Console_password_mode = 1;
				}
			}

			if (cb_access_encrypt_password_mode.Enabled)
			{
				// A checked box saves 1 and an unchecked one saves 0.
				cfg.cfg_Ext.encrypt_password_mode = (cb_access_encrypt_password_mode.Checked ? (byte)1 : (byte)0);
			}

			// Web auth
			if ((cfg.cfg_Cap.Global_Cap & WebServerCapability) == WebServerCapability)
			{
				// Saved under the web capability, the same test that built the list.
				cfg.cfg_Ext.Web_authentication_mode = (byte)comboBox_Web_authentication_mode.SelectedValue;
			}

			// Webs Refresh
			if ((cfg.cfg_Cap.Global_Cap & WebServerCapability) == WebServerCapability)
			{
				// The reverse of the InitValues mapping: index 0 to 3 is saved as 0 to 3, and with
				// no selection the stored value is kept.
				if (comboBox_Web_Refresh_Intervall.SelectedIndex == 0)
				{
					cfg.cfg_Ext.Web_Refresh_Intervall = 0;
				}
				else if (comboBox_Web_Refresh_Intervall.SelectedIndex == 1)
				{
					cfg.cfg_Ext.Web_Refresh_Intervall = 1;
				}
				else if (comboBox_Web_Refresh_Intervall.SelectedIndex == 2)
				{
					cfg.cfg_Ext.Web_Refresh_Intervall = 2;
				}
				else if (comboBox_Web_Refresh_Intervall.SelectedIndex == 3)
				{
					cfg.cfg_Ext.Web_Refresh_Intervall = 3;
				}
			}

			// selectHTTPS_authentication_mode
			if (comboBox_HTTPS_authentication_mode.Enabled)
			{
				// Enabled is true only when InitValues filled the list for the secure web
				// capability.
				cfg.cfg_Ext.HTTPS_authentication_mode =
					(byte)comboBox_HTTPS_authentication_mode.SelectedValue;
			}

			// HTTPS_Server_Port_text
			if (nb_HTTPS_Server_Port.Enabled)
			{
				// This save is gated on the control's Enabled state, whereas the HTTP port below
				// is gated on capability and firmware.
				cfg.cfg_Ext.HTTPS_Server_Port = ushort.Parse(nb_HTTPS_Server_Port.Text);
			}

			// HTTP_Server_Port_text
			if (((cfg.cfg_Cap.Global_Cap & WebServerCapability) > 0)
				&& (cfg.cfg_Cap.Global_Cap_FW_Version >= 330))
			{
				// Parsed from the text the same way as the HTTPS port. The 1–65535 range comes
				// from InitRules.
				cfg.cfg_Ext.HTTP_Server_Port = ushort.Parse(nb_HTTP_Server_Port.Text);
			}

			// selectAllowedTLSVersion
			if (comboBox_Allowed_TLS_Versions.Enabled)
			{
				// Written to cfg_Ext_2, the structure it was read from.
				cfg.cfg_Ext_2.https_tls_access = (byte)comboBox_Allowed_TLS_Versions.SelectedValue;
			}

			// selectTftpAuthenticationViaSnmp
			if (((cfg.cfg_Cap.Global_Cap & (int)Capabilities.Cap.NEXMANCAP_SNMPv3) > 0)
				&& (cfg.cfg_Cap.Global_Cap_FW_Version >= 330))
			{
				// Uses the same SNMPv3 and firmware 330 test as when the list was filled.
				cfg.cfg_Ext.Tftp_authentication_via_Snmp = (byte)comboBox_Tftp_authentication_via_Snmp.SelectedValue;
			}

			// Master editors also push the checked fields to the shared master configuration.
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				SaveMasterValues();
			}
		}

		/// <summary>
		/// Called once from the first load, after InitEvents. In any other editor type the master
		/// check boxes are left untouched.
		/// </summary>
		private void InitMaster()
		{
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				RecursiveInitMaster(Controls, Master);
			}
		}

		/// <summary>
		/// Master is cast to the master configuration base class to reach Save_Values. An explicit
		/// cast throws if Master does not derive from it.
		/// </summary>
		private void SaveMasterValues()
		{
			// Collects the master check boxes first, then persists the master configuration.
			RecursiveSaveMasterValues(Controls, Master);
			((RalreTra.Common.MasterConfig.Master)Master).Save_Values();
		}

		/// <summary>
		/// Standard Windows Forms dispose pattern. The components container is released only on an
		/// explicit dispose, then the base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Code

		/// <summary>
		/// Designer layout of six group boxes, each holding labels, boxes and hidden master check
		/// boxes. The NumberBox limits of 0, the item strings of the later data-bound boxes and the
		/// disabled IPv6 controls are all changed at runtime by InitRules and InitValues.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Access_List_Mode = new System.Windows.Forms.Label();
			this.comboBox_Access_List_Mode = new System.Windows.Forms.ComboBox();
			this.label_Accesslist = new System.Windows.Forms.Label();
			this.bt_Accesslist = new System.Windows.Forms.Button();
			this.comboBox_radius_nscm_authentication_mode = new System.Windows.Forms.ComboBox();
			this.label_radius_nscm_authentication_mode = new System.Windows.Forms.Label();
			this.comboBox_telnet_authentication_mode = new System.Windows.Forms.ComboBox();
			this.label_radius_telnet_authentication_mode = new System.Windows.Forms.Label();
			this.comboBox_Console_password_mode = new System.Windows.Forms.ComboBox();
			this.label_Console_password_mode = new System.Windows.Forms.Label();
			this.comboBox_Web_authentication_mode = new System.Windows.Forms.ComboBox();
			this.label_Web_authentication_mode = new System.Windows.Forms.Label();
			this.comboBox_Web_Refresh_Intervall = new System.Windows.Forms.ComboBox();
			this.label_Web_Refresh_Intervall = new System.Windows.Forms.Label();
			this.master_access_Access_List_Mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_Accesslist = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_radius_nscm_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_telnet_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_Console_password_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_Web_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_Web_Refresh_Intervall = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_access_v24_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.comboBox_v24_authentication_mode = new System.Windows.Forms.ComboBox();
			this.label_v24_authentication_mode = new System.Windows.Forms.Label();
			this.label_HTTP_Server_Port = new System.Windows.Forms.Label();
			this.master_access_HTTP_Server_Port = new NORVIDOR.gui.common.MasterCheckBox();
			this.nb_HTTP_Server_Port = new NORVIDOR.gui.common.NumberBox();
			this.label_HTTP_Server_Port2 = new System.Windows.Forms.Label();
			this.comboBox_Tftp_authentication_via_Snmp = new System.Windows.Forms.ComboBox();
			this.label_Tftp_authentication_via_Snmp = new System.Windows.Forms.Label();
			this.master_access_Tftp_authentication_via_Snmp = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxAccessListSetup = new System.Windows.Forms.GroupBox();
			this.master_access_Accesslist_ipv6 = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_Accesslist_ipv6 = new System.Windows.Forms.Label();
			this.bt_Accesslist_ipv6 = new System.Windows.Forms.Button();
			this.groupBoxManagerSetup = new System.Windows.Forms.GroupBox();
			this.groupBoxConsoleSetup = new System.Windows.Forms.GroupBox();
			this.console_logout_time_values = new System.Windows.Forms.Label();
			this.nb_console_logout_time = new NORVIDOR.gui.common.NumberBox();
			this.label_Console_logout_time = new System.Windows.Forms.Label();
			this.master_access_console_logout_time = new NORVIDOR.gui.common.MasterCheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.master_access_scp_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.comboBox_scp_authentication_mode = new System.Windows.Forms.ComboBox();
			this.label_access_encrypt_password_mode = new System.Windows.Forms.Label();
			this.cb_access_encrypt_password_mode = new System.Windows.Forms.CheckBox();
			this.master_access_encrypt_password_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_ssh_authentication_mode = new System.Windows.Forms.Label();
			this.master_access_ssh_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.comboBox_ssh_authentication_mode = new System.Windows.Forms.ComboBox();
			this.groupBoxWebSetup = new System.Windows.Forms.GroupBox();
			this.label_Allowed_TLS_Versions = new System.Windows.Forms.Label();
			this.comboBox_Allowed_TLS_Versions = new System.Windows.Forms.ComboBox();
			this.master_Allowed_TLS_Versions = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_HTTPS_Server_Port2 = new System.Windows.Forms.Label();
			this.master_HTTPS_Server_Port = new NORVIDOR.gui.common.MasterCheckBox();
			this.label_HTTPS_Server_Port = new System.Windows.Forms.Label();
			this.nb_HTTPS_Server_Port = new NORVIDOR.gui.common.NumberBox();
			this.label_HTTPS_authentication_mode = new System.Windows.Forms.Label();
			this.comboBox_HTTPS_authentication_mode = new System.Windows.Forms.ComboBox();
			this.master_HTTPS_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxTFTPSetup = new System.Windows.Forms.GroupBox();
			this.groupBoxGlobalAccess = new System.Windows.Forms.GroupBox();
			this.label_global_access_policy = new System.Windows.Forms.Label();
			this.comboBox_global_access_policy = new System.Windows.Forms.ComboBox();
			this.master_access_global_access_policy = new NORVIDOR.gui.common.MasterCheckBox();
			this.groupBoxAccessListSetup.SuspendLayout();
			this.groupBoxManagerSetup.SuspendLayout();
			this.groupBoxConsoleSetup.SuspendLayout();
			this.groupBoxWebSetup.SuspendLayout();
			this.groupBoxTFTPSetup.SuspendLayout();
			this.groupBoxGlobalAccess.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Access_List_Mode
			// 
			this.label_Access_List_Mode.Location = new System.Drawing.Point(41, 16);
			this.label_Access_List_Mode.Name = "label_Access_List_Mode";
			this.label_Access_List_Mode.Size = new System.Drawing.Size(100, 23);
			this.label_Access_List_Mode.TabIndex = 12;
			this.label_Access_List_Mode.Text = "Accesslist Mode:";
			this.label_Access_List_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Access_List_Mode
			// 
			this.comboBox_Access_List_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Access_List_Mode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled for NORVIDOR Access only",
            "Enabled for all Access",
            "Enabled for SNMP Access Only"});
			this.comboBox_Access_List_Mode.Location = new System.Drawing.Point(225, 15);
			this.comboBox_Access_List_Mode.Name = "comboBox_Access_List_Mode";
			this.comboBox_Access_List_Mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_Access_List_Mode.TabIndex = 1;
			// 
			// label_Accesslist
			// 
			this.label_Accesslist.Location = new System.Drawing.Point(41, 48);
			this.label_Accesslist.Name = "label_Accesslist";
			this.label_Accesslist.Size = new System.Drawing.Size(100, 23);
			this.label_Accesslist.TabIndex = 14;
			this.label_Accesslist.Text = "Accesslist IPv4:";
			this.label_Accesslist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bt_Accesslist
			// 
			this.bt_Accesslist.Location = new System.Drawing.Point(225, 48);
			this.bt_Accesslist.Name = "bt_Accesslist";
			this.bt_Accesslist.Size = new System.Drawing.Size(75, 23);
			this.bt_Accesslist.TabIndex = 3;
			this.bt_Accesslist.Text = "IPv4 Setup";
			this.bt_Accesslist.Click += new System.EventHandler(this.BtAccesslistClick);
			// 
			// comboBox_radius_nscm_authentication_mode
			// 
			this.comboBox_radius_nscm_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_radius_nscm_authentication_mode.Location = new System.Drawing.Point(225, 17);
			this.comboBox_radius_nscm_authentication_mode.Name = "comboBox_radius_nscm_authentication_mode";
			this.comboBox_radius_nscm_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_radius_nscm_authentication_mode.TabIndex = 1;
			// 
			// label_radius_nscm_authentication_mode
			// 
			this.label_radius_nscm_authentication_mode.Location = new System.Drawing.Point(41, 18);
			this.label_radius_nscm_authentication_mode.Name = "label_radius_nscm_authentication_mode";
			this.label_radius_nscm_authentication_mode.Size = new System.Drawing.Size(158, 23);
			this.label_radius_nscm_authentication_mode.TabIndex = 16;
			this.label_radius_nscm_authentication_mode.Text = "Manager authentication mode:";
			this.label_radius_nscm_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_telnet_authentication_mode
			// 
			this.comboBox_telnet_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_telnet_authentication_mode.Location = new System.Drawing.Point(225, 16);
			this.comboBox_telnet_authentication_mode.Name = "comboBox_telnet_authentication_mode";
			this.comboBox_telnet_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_telnet_authentication_mode.TabIndex = 1;
			// 
			// label_radius_telnet_authentication_mode
			// 
			this.label_radius_telnet_authentication_mode.Location = new System.Drawing.Point(40, 16);
			this.label_radius_telnet_authentication_mode.Name = "label_radius_telnet_authentication_mode";
			this.label_radius_telnet_authentication_mode.Size = new System.Drawing.Size(159, 23);
			this.label_radius_telnet_authentication_mode.TabIndex = 18;
			this.label_radius_telnet_authentication_mode.Text = "Telnet authentication mode:";
			this.label_radius_telnet_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Console_password_mode
			// 
			this.comboBox_Console_password_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Console_password_mode.Items.AddRange(new object[] {
            "Invisible",
            "Visible"});
			this.comboBox_Console_password_mode.Location = new System.Drawing.Point(225, 132);
			this.comboBox_Console_password_mode.Name = "comboBox_Console_password_mode";
			this.comboBox_Console_password_mode.Size = new System.Drawing.Size(121, 21);
			this.comboBox_Console_password_mode.TabIndex = 7;
			// 
			// label_Console_password_mode
			// 
			this.label_Console_password_mode.Location = new System.Drawing.Point(39, 130);
			this.label_Console_password_mode.Name = "label_Console_password_mode";
			this.label_Console_password_mode.Size = new System.Drawing.Size(144, 23);
			this.label_Console_password_mode.TabIndex = 20;
			this.label_Console_password_mode.Text = "Console password mode:";
			this.label_Console_password_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Web_authentication_mode
			// 
			this.comboBox_Web_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Web_authentication_mode.Items.AddRange(new object[] {
            "Local",
            "HTTP disabled",
            "Read/Only"});
			this.comboBox_Web_authentication_mode.Location = new System.Drawing.Point(225, 52);
			this.comboBox_Web_authentication_mode.Name = "comboBox_Web_authentication_mode";
			this.comboBox_Web_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_Web_authentication_mode.TabIndex = 3;
			// 
			// label_Web_authentication_mode
			// 
			this.label_Web_authentication_mode.Location = new System.Drawing.Point(39, 50);
			this.label_Web_authentication_mode.Name = "label_Web_authentication_mode";
			this.label_Web_authentication_mode.Size = new System.Drawing.Size(144, 23);
			this.label_Web_authentication_mode.TabIndex = 22;
			this.label_Web_authentication_mode.Text = "HTTP authentication mode:";
			this.label_Web_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Web_Refresh_Intervall
			// 
			this.comboBox_Web_Refresh_Intervall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Web_Refresh_Intervall.Items.AddRange(new object[] {
            "Disabled",
            "5 seconds",
            "10 seconds",
            "30 seconds"});
			this.comboBox_Web_Refresh_Intervall.Location = new System.Drawing.Point(225, 22);
			this.comboBox_Web_Refresh_Intervall.Name = "comboBox_Web_Refresh_Intervall";
			this.comboBox_Web_Refresh_Intervall.Size = new System.Drawing.Size(350, 21);
			this.comboBox_Web_Refresh_Intervall.TabIndex = 1;
			// 
			// label_Web_Refresh_Intervall
			// 
			this.label_Web_Refresh_Intervall.Location = new System.Drawing.Point(39, 20);
			this.label_Web_Refresh_Intervall.Name = "label_Web_Refresh_Intervall";
			this.label_Web_Refresh_Intervall.Size = new System.Drawing.Size(153, 23);
			this.label_Web_Refresh_Intervall.TabIndex = 24;
			this.label_Web_Refresh_Intervall.Text = "Refresh rate for State pages:";
			this.label_Web_Refresh_Intervall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_Access_List_Mode
			// 
			this.master_access_Access_List_Mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Access_List_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Access_List_Mode.Location = new System.Drawing.Point(10, 15);
			this.master_access_Access_List_Mode.Name = "master_access_Access_List_Mode";
			this.master_access_Access_List_Mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_Access_List_Mode.TabIndex = 0;
			this.master_access_Access_List_Mode.UseVisualStyleBackColor = false;
			this.master_access_Access_List_Mode.Visible = false;
			// 
			// master_access_Accesslist
			// 
			this.master_access_Accesslist.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Accesslist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Accesslist.Location = new System.Drawing.Point(10, 47);
			this.master_access_Accesslist.Name = "master_access_Accesslist";
			this.master_access_Accesslist.Size = new System.Drawing.Size(16, 24);
			this.master_access_Accesslist.TabIndex = 2;
			this.master_access_Accesslist.UseVisualStyleBackColor = false;
			this.master_access_Accesslist.Visible = false;
			// 
			// master_access_radius_nscm_authentication_mode
			// 
			this.master_access_radius_nscm_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_radius_nscm_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_radius_nscm_authentication_mode.Location = new System.Drawing.Point(10, 17);
			this.master_access_radius_nscm_authentication_mode.Name = "master_access_radius_nscm_authentication_mode";
			this.master_access_radius_nscm_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_radius_nscm_authentication_mode.TabIndex = 0;
			this.master_access_radius_nscm_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_radius_nscm_authentication_mode.Visible = false;
			// 
			// master_access_telnet_authentication_mode
			// 
			this.master_access_telnet_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_telnet_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_telnet_authentication_mode.Location = new System.Drawing.Point(10, 15);
			this.master_access_telnet_authentication_mode.Name = "master_access_telnet_authentication_mode";
			this.master_access_telnet_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_telnet_authentication_mode.TabIndex = 0;
			this.master_access_telnet_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_telnet_authentication_mode.Visible = false;
			// 
			// master_access_Console_password_mode
			// 
			this.master_access_Console_password_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Console_password_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Console_password_mode.Location = new System.Drawing.Point(10, 130);
			this.master_access_Console_password_mode.Name = "master_access_Console_password_mode";
			this.master_access_Console_password_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_Console_password_mode.TabIndex = 6;
			this.master_access_Console_password_mode.UseVisualStyleBackColor = false;
			this.master_access_Console_password_mode.Visible = false;
			// 
			// master_access_Web_authentication_mode
			// 
			this.master_access_Web_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Web_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Web_authentication_mode.Location = new System.Drawing.Point(10, 49);
			this.master_access_Web_authentication_mode.Name = "master_access_Web_authentication_mode";
			this.master_access_Web_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_Web_authentication_mode.TabIndex = 2;
			this.master_access_Web_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_Web_authentication_mode.Visible = false;
			// 
			// master_access_Web_Refresh_Intervall
			// 
			this.master_access_Web_Refresh_Intervall.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Web_Refresh_Intervall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Web_Refresh_Intervall.Location = new System.Drawing.Point(10, 19);
			this.master_access_Web_Refresh_Intervall.Name = "master_access_Web_Refresh_Intervall";
			this.master_access_Web_Refresh_Intervall.Size = new System.Drawing.Size(16, 24);
			this.master_access_Web_Refresh_Intervall.TabIndex = 0;
			this.master_access_Web_Refresh_Intervall.UseVisualStyleBackColor = false;
			this.master_access_Web_Refresh_Intervall.Visible = false;
			// 
			// master_access_v24_authentication_mode
			// 
			this.master_access_v24_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_v24_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_v24_authentication_mode.Location = new System.Drawing.Point(10, 98);
			this.master_access_v24_authentication_mode.Name = "master_access_v24_authentication_mode";
			this.master_access_v24_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_v24_authentication_mode.TabIndex = 4;
			this.master_access_v24_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_v24_authentication_mode.Visible = false;
			// 
			// comboBox_v24_authentication_mode
			// 
			this.comboBox_v24_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_v24_authentication_mode.Location = new System.Drawing.Point(225, 103);
			this.comboBox_v24_authentication_mode.Name = "comboBox_v24_authentication_mode";
			this.comboBox_v24_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_v24_authentication_mode.TabIndex = 5;
			// 
			// label_v24_authentication_mode
			// 
			this.label_v24_authentication_mode.Location = new System.Drawing.Point(40, 99);
			this.label_v24_authentication_mode.Name = "label_v24_authentication_mode";
			this.label_v24_authentication_mode.Size = new System.Drawing.Size(152, 23);
			this.label_v24_authentication_mode.TabIndex = 49;
			this.label_v24_authentication_mode.Text = "V.24 authentication mode:";
			this.label_v24_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_HTTP_Server_Port
			// 
			this.label_HTTP_Server_Port.Location = new System.Drawing.Point(40, 79);
			this.label_HTTP_Server_Port.Name = "label_HTTP_Server_Port";
			this.label_HTTP_Server_Port.Size = new System.Drawing.Size(144, 23);
			this.label_HTTP_Server_Port.TabIndex = 24;
			this.label_HTTP_Server_Port.Text = "HTTP TCP port:";
			this.label_HTTP_Server_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_HTTP_Server_Port
			// 
			this.master_access_HTTP_Server_Port.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_HTTP_Server_Port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_HTTP_Server_Port.Location = new System.Drawing.Point(10, 78);
			this.master_access_HTTP_Server_Port.Name = "master_access_HTTP_Server_Port";
			this.master_access_HTTP_Server_Port.Size = new System.Drawing.Size(16, 24);
			this.master_access_HTTP_Server_Port.TabIndex = 4;
			this.master_access_HTTP_Server_Port.UseVisualStyleBackColor = false;
			this.master_access_HTTP_Server_Port.Visible = false;
			// 
			// nb_HTTP_Server_Port
			// 
			this.nb_HTTP_Server_Port.Location = new System.Drawing.Point(225, 80);
			this.nb_HTTP_Server_Port.MaxValue = 0;
			this.nb_HTTP_Server_Port.MinValue = 0;
			this.nb_HTTP_Server_Port.Name = "nb_HTTP_Server_Port";
			this.nb_HTTP_Server_Port.Size = new System.Drawing.Size(56, 20);
			this.nb_HTTP_Server_Port.TabIndex = 5;
			// 
			// label_HTTP_Server_Port2
			// 
			this.label_HTTP_Server_Port2.Location = new System.Drawing.Point(294, 79);
			this.label_HTTP_Server_Port2.Name = "label_HTTP_Server_Port2";
			this.label_HTTP_Server_Port2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label_HTTP_Server_Port2.Size = new System.Drawing.Size(127, 23);
			this.label_HTTP_Server_Port2.TabIndex = 36;
			this.label_HTTP_Server_Port2.Text = "({0}…{1}) [{2}]";
			this.label_HTTP_Server_Port2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Tftp_authentication_via_Snmp
			// 
			this.comboBox_Tftp_authentication_via_Snmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Tftp_authentication_via_Snmp.Items.AddRange(new object[] {
            "Disabled",
            "5 seconds",
            "10 seconds",
            "30 seconds"});
			this.comboBox_Tftp_authentication_via_Snmp.Location = new System.Drawing.Point(225, 15);
			this.comboBox_Tftp_authentication_via_Snmp.Name = "comboBox_Tftp_authentication_via_Snmp";
			this.comboBox_Tftp_authentication_via_Snmp.Size = new System.Drawing.Size(350, 21);
			this.comboBox_Tftp_authentication_via_Snmp.TabIndex = 1;
			// 
			// label_Tftp_authentication_via_Snmp
			// 
			this.label_Tftp_authentication_via_Snmp.Location = new System.Drawing.Point(39, 16);
			this.label_Tftp_authentication_via_Snmp.Name = "label_Tftp_authentication_via_Snmp";
			this.label_Tftp_authentication_via_Snmp.Size = new System.Drawing.Size(144, 23);
			this.label_Tftp_authentication_via_Snmp.TabIndex = 24;
			this.label_Tftp_authentication_via_Snmp.Text = "TFTP authen. via SNMP:";
			this.label_Tftp_authentication_via_Snmp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_Tftp_authentication_via_Snmp
			// 
			this.master_access_Tftp_authentication_via_Snmp.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Tftp_authentication_via_Snmp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Tftp_authentication_via_Snmp.Location = new System.Drawing.Point(10, 15);
			this.master_access_Tftp_authentication_via_Snmp.Name = "master_access_Tftp_authentication_via_Snmp";
			this.master_access_Tftp_authentication_via_Snmp.Size = new System.Drawing.Size(16, 24);
			this.master_access_Tftp_authentication_via_Snmp.TabIndex = 0;
			this.master_access_Tftp_authentication_via_Snmp.UseVisualStyleBackColor = false;
			this.master_access_Tftp_authentication_via_Snmp.Visible = false;
			// 
			// groupBoxAccessListSetup
			// 
			this.groupBoxAccessListSetup.Controls.Add(this.master_access_Accesslist_ipv6);
			this.groupBoxAccessListSetup.Controls.Add(this.label_Accesslist_ipv6);
			this.groupBoxAccessListSetup.Controls.Add(this.bt_Accesslist_ipv6);
			this.groupBoxAccessListSetup.Controls.Add(this.label_Access_List_Mode);
			this.groupBoxAccessListSetup.Controls.Add(this.comboBox_Access_List_Mode);
			this.groupBoxAccessListSetup.Controls.Add(this.label_Accesslist);
			this.groupBoxAccessListSetup.Controls.Add(this.bt_Accesslist);
			this.groupBoxAccessListSetup.Controls.Add(this.master_access_Access_List_Mode);
			this.groupBoxAccessListSetup.Controls.Add(this.master_access_Accesslist);
			this.groupBoxAccessListSetup.Location = new System.Drawing.Point(8, 50);
			this.groupBoxAccessListSetup.Name = "groupBoxAccessListSetup";
			this.groupBoxAccessListSetup.Size = new System.Drawing.Size(708, 104);
			this.groupBoxAccessListSetup.TabIndex = 1;
			this.groupBoxAccessListSetup.TabStop = false;
			this.groupBoxAccessListSetup.Text = "Accesslist Setup";
			// 
			// master_access_Accesslist_ipv6
			// 
			this.master_access_Accesslist_ipv6.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_Accesslist_ipv6.Enabled = false;
			this.master_access_Accesslist_ipv6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_Accesslist_ipv6.Location = new System.Drawing.Point(10, 77);
			this.master_access_Accesslist_ipv6.Name = "master_access_Accesslist_ipv6";
			this.master_access_Accesslist_ipv6.Size = new System.Drawing.Size(16, 24);
			this.master_access_Accesslist_ipv6.TabIndex = 17;
			this.master_access_Accesslist_ipv6.UseVisualStyleBackColor = false;
			this.master_access_Accesslist_ipv6.Visible = false;
			// 
			// label_Accesslist_ipv6
			// 
			this.label_Accesslist_ipv6.Enabled = false;
			this.label_Accesslist_ipv6.Location = new System.Drawing.Point(41, 77);
			this.label_Accesslist_ipv6.Name = "label_Accesslist_ipv6";
			this.label_Accesslist_ipv6.Size = new System.Drawing.Size(100, 23);
			this.label_Accesslist_ipv6.TabIndex = 16;
			this.label_Accesslist_ipv6.Text = "Accesslist IPv6:";
			this.label_Accesslist_ipv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bt_Accesslist_ipv6
			// 
			this.bt_Accesslist_ipv6.Enabled = false;
			this.bt_Accesslist_ipv6.Location = new System.Drawing.Point(225, 77);
			this.bt_Accesslist_ipv6.Name = "bt_Accesslist_ipv6";
			this.bt_Accesslist_ipv6.Size = new System.Drawing.Size(75, 23);
			this.bt_Accesslist_ipv6.TabIndex = 15;
			this.bt_Accesslist_ipv6.Text = "IPv6 Setup";
			this.bt_Accesslist_ipv6.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBoxManagerSetup
			// 
			this.groupBoxManagerSetup.Controls.Add(this.comboBox_radius_nscm_authentication_mode);
			this.groupBoxManagerSetup.Controls.Add(this.label_radius_nscm_authentication_mode);
			this.groupBoxManagerSetup.Controls.Add(this.master_access_radius_nscm_authentication_mode);
			this.groupBoxManagerSetup.Location = new System.Drawing.Point(8, 160);
			this.groupBoxManagerSetup.Name = "groupBoxManagerSetup";
			this.groupBoxManagerSetup.Size = new System.Drawing.Size(708, 47);
			this.groupBoxManagerSetup.TabIndex = 2;
			this.groupBoxManagerSetup.TabStop = false;
			this.groupBoxManagerSetup.Text = "Manager Setup";
			// 
			// groupBoxConsoleSetup
			// 
			this.groupBoxConsoleSetup.Controls.Add(this.console_logout_time_values);
			this.groupBoxConsoleSetup.Controls.Add(this.nb_console_logout_time);
			this.groupBoxConsoleSetup.Controls.Add(this.label_Console_logout_time);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_console_logout_time);
			this.groupBoxConsoleSetup.Controls.Add(this.label1);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_scp_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.comboBox_scp_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.label_access_encrypt_password_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.cb_access_encrypt_password_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_encrypt_password_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.label_ssh_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_ssh_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.comboBox_ssh_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.comboBox_telnet_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.label_radius_telnet_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.label_v24_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.label_Console_password_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.comboBox_Console_password_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_v24_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_telnet_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.comboBox_v24_authentication_mode);
			this.groupBoxConsoleSetup.Controls.Add(this.master_access_Console_password_mode);
			this.groupBoxConsoleSetup.Location = new System.Drawing.Point(8, 207);
			this.groupBoxConsoleSetup.Name = "groupBoxConsoleSetup";
			this.groupBoxConsoleSetup.Size = new System.Drawing.Size(708, 233);
			this.groupBoxConsoleSetup.TabIndex = 3;
			this.groupBoxConsoleSetup.TabStop = false;
			this.groupBoxConsoleSetup.Text = "Console Setup:";
			// 
			// console_logout_time_values
			// 
			this.console_logout_time_values.Location = new System.Drawing.Point(368, 196);
			this.console_logout_time_values.Name = "console_logout_time_values";
			this.console_logout_time_values.Size = new System.Drawing.Size(329, 21);
			this.console_logout_time_values.TabIndex = 62;
			this.console_logout_time_values.Text = "(5…65535) [900]";
			this.console_logout_time_values.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_console_logout_time
			// 
			this.nb_console_logout_time.Location = new System.Drawing.Point(224, 196);
			this.nb_console_logout_time.MaxValue = 0;
			this.nb_console_logout_time.MinValue = 0;
			this.nb_console_logout_time.Name = "nb_console_logout_time";
			this.nb_console_logout_time.Size = new System.Drawing.Size(122, 20);
			this.nb_console_logout_time.TabIndex = 61;
			// 
			// label_Console_logout_time
			// 
			this.label_Console_logout_time.Location = new System.Drawing.Point(41, 193);
			this.label_Console_logout_time.Name = "label_Console_logout_time";
			this.label_Console_logout_time.Size = new System.Drawing.Size(177, 23);
			this.label_Console_logout_time.TabIndex = 60;
			this.label_Console_logout_time.Text = "Console logout time (seconds):";
			this.label_Console_logout_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_console_logout_time
			// 
			this.master_access_console_logout_time.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_console_logout_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_console_logout_time.Location = new System.Drawing.Point(10, 192);
			this.master_access_console_logout_time.Name = "master_access_console_logout_time";
			this.master_access_console_logout_time.Size = new System.Drawing.Size(16, 24);
			this.master_access_console_logout_time.TabIndex = 59;
			this.master_access_console_logout_time.UseVisualStyleBackColor = false;
			this.master_access_console_logout_time.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(179, 23);
			this.label1.TabIndex = 58;
			this.label1.Text = "SCP authentication mode:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_scp_authentication_mode
			// 
			this.master_access_scp_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_scp_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_scp_authentication_mode.Location = new System.Drawing.Point(10, 71);
			this.master_access_scp_authentication_mode.Name = "master_access_scp_authentication_mode";
			this.master_access_scp_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_scp_authentication_mode.TabIndex = 56;
			this.master_access_scp_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_scp_authentication_mode.Visible = false;
			// 
			// comboBox_scp_authentication_mode
			// 
			this.comboBox_scp_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_scp_authentication_mode.Location = new System.Drawing.Point(225, 74);
			this.comboBox_scp_authentication_mode.Name = "comboBox_scp_authentication_mode";
			this.comboBox_scp_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_scp_authentication_mode.TabIndex = 57;
			// 
			// label_access_encrypt_password_mode
			// 
			this.label_access_encrypt_password_mode.Location = new System.Drawing.Point(245, 156);
			this.label_access_encrypt_password_mode.Name = "label_access_encrypt_password_mode";
			this.label_access_encrypt_password_mode.Size = new System.Drawing.Size(427, 36);
			this.label_access_encrypt_password_mode.TabIndex = 55;
			this.label_access_encrypt_password_mode.Text = "(Encrypts SNMPv1/v2 communities, SNMPv3 passwords and RADIUS secrets within the co" +
    "nsole command \'show running-config\') ";
			this.label_access_encrypt_password_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_access_encrypt_password_mode
			// 
			this.cb_access_encrypt_password_mode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_access_encrypt_password_mode.Location = new System.Drawing.Point(40, 162);
			this.cb_access_encrypt_password_mode.Name = "cb_access_encrypt_password_mode";
			this.cb_access_encrypt_password_mode.Size = new System.Drawing.Size(199, 24);
			this.cb_access_encrypt_password_mode.TabIndex = 9;
			this.cb_access_encrypt_password_mode.Text = "Encrypt passwords in CLI:";
			this.cb_access_encrypt_password_mode.UseVisualStyleBackColor = true;
			// 
			// master_access_encrypt_password_mode
			// 
			this.master_access_encrypt_password_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_encrypt_password_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_encrypt_password_mode.Location = new System.Drawing.Point(10, 162);
			this.master_access_encrypt_password_mode.Name = "master_access_encrypt_password_mode";
			this.master_access_encrypt_password_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_encrypt_password_mode.TabIndex = 8;
			this.master_access_encrypt_password_mode.UseVisualStyleBackColor = false;
			this.master_access_encrypt_password_mode.Visible = false;
			// 
			// label_ssh_authentication_mode
			// 
			this.label_ssh_authentication_mode.Location = new System.Drawing.Point(40, 43);
			this.label_ssh_authentication_mode.Name = "label_ssh_authentication_mode";
			this.label_ssh_authentication_mode.Size = new System.Drawing.Size(179, 23);
			this.label_ssh_authentication_mode.TabIndex = 52;
			this.label_ssh_authentication_mode.Text = "SSHv2 authentication mode:";
			this.label_ssh_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_access_ssh_authentication_mode
			// 
			this.master_access_ssh_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_ssh_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_ssh_authentication_mode.Location = new System.Drawing.Point(10, 42);
			this.master_access_ssh_authentication_mode.Name = "master_access_ssh_authentication_mode";
			this.master_access_ssh_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_access_ssh_authentication_mode.TabIndex = 2;
			this.master_access_ssh_authentication_mode.UseVisualStyleBackColor = false;
			this.master_access_ssh_authentication_mode.Visible = false;
			// 
			// comboBox_ssh_authentication_mode
			// 
			this.comboBox_ssh_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ssh_authentication_mode.Location = new System.Drawing.Point(225, 45);
			this.comboBox_ssh_authentication_mode.Name = "comboBox_ssh_authentication_mode";
			this.comboBox_ssh_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_ssh_authentication_mode.TabIndex = 3;
			// 
			// groupBoxWebSetup
			// 
			this.groupBoxWebSetup.Controls.Add(this.label_Allowed_TLS_Versions);
			this.groupBoxWebSetup.Controls.Add(this.comboBox_Allowed_TLS_Versions);
			this.groupBoxWebSetup.Controls.Add(this.master_Allowed_TLS_Versions);
			this.groupBoxWebSetup.Controls.Add(this.label_HTTPS_Server_Port2);
			this.groupBoxWebSetup.Controls.Add(this.master_HTTPS_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.label_HTTPS_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.nb_HTTPS_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.label_HTTPS_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.comboBox_HTTPS_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.master_HTTPS_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.label_Web_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.label_HTTP_Server_Port2);
			this.groupBoxWebSetup.Controls.Add(this.master_access_HTTP_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.label_HTTP_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.comboBox_Web_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.nb_HTTP_Server_Port);
			this.groupBoxWebSetup.Controls.Add(this.label_Web_Refresh_Intervall);
			this.groupBoxWebSetup.Controls.Add(this.master_access_Web_authentication_mode);
			this.groupBoxWebSetup.Controls.Add(this.comboBox_Web_Refresh_Intervall);
			this.groupBoxWebSetup.Controls.Add(this.master_access_Web_Refresh_Intervall);
			this.groupBoxWebSetup.Location = new System.Drawing.Point(8, 446);
			this.groupBoxWebSetup.Name = "groupBoxWebSetup";
			this.groupBoxWebSetup.Size = new System.Drawing.Size(708, 195);
			this.groupBoxWebSetup.TabIndex = 4;
			this.groupBoxWebSetup.TabStop = false;
			this.groupBoxWebSetup.Text = "WEB Setup";
			// 
			// label_Allowed_TLS_Versions
			// 
			this.label_Allowed_TLS_Versions.Location = new System.Drawing.Point(39, 157);
			this.label_Allowed_TLS_Versions.Name = "label_Allowed_TLS_Versions";
			this.label_Allowed_TLS_Versions.Size = new System.Drawing.Size(153, 23);
			this.label_Allowed_TLS_Versions.TabIndex = 46;
			this.label_Allowed_TLS_Versions.Text = "Allowed TLS Versions:";
			this.label_Allowed_TLS_Versions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Allowed_TLS_Versions
			// 
			this.comboBox_Allowed_TLS_Versions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Allowed_TLS_Versions.Location = new System.Drawing.Point(224, 159);
			this.comboBox_Allowed_TLS_Versions.Name = "comboBox_Allowed_TLS_Versions";
			this.comboBox_Allowed_TLS_Versions.Size = new System.Drawing.Size(350, 21);
			this.comboBox_Allowed_TLS_Versions.TabIndex = 45;
			// 
			// master_Allowed_TLS_Versions
			// 
			this.master_Allowed_TLS_Versions.BackColor = System.Drawing.SystemColors.Control;
			this.master_Allowed_TLS_Versions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_Allowed_TLS_Versions.Location = new System.Drawing.Point(10, 156);
			this.master_Allowed_TLS_Versions.Name = "master_Allowed_TLS_Versions";
			this.master_Allowed_TLS_Versions.Size = new System.Drawing.Size(16, 24);
			this.master_Allowed_TLS_Versions.TabIndex = 44;
			this.master_Allowed_TLS_Versions.UseVisualStyleBackColor = false;
			this.master_Allowed_TLS_Versions.Visible = false;
			// 
			// label_HTTPS_Server_Port2
			// 
			this.label_HTTPS_Server_Port2.Location = new System.Drawing.Point(294, 132);
			this.label_HTTPS_Server_Port2.Name = "label_HTTPS_Server_Port2";
			this.label_HTTPS_Server_Port2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label_HTTPS_Server_Port2.Size = new System.Drawing.Size(127, 23);
			this.label_HTTPS_Server_Port2.TabIndex = 43;
			this.label_HTTPS_Server_Port2.Text = "({0}…{1}) [{2}]";
			this.label_HTTPS_Server_Port2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_HTTPS_Server_Port
			// 
			this.master_HTTPS_Server_Port.BackColor = System.Drawing.SystemColors.Control;
			this.master_HTTPS_Server_Port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_HTTPS_Server_Port.Location = new System.Drawing.Point(10, 131);
			this.master_HTTPS_Server_Port.Name = "master_HTTPS_Server_Port";
			this.master_HTTPS_Server_Port.Size = new System.Drawing.Size(16, 24);
			this.master_HTTPS_Server_Port.TabIndex = 8;
			this.master_HTTPS_Server_Port.UseVisualStyleBackColor = false;
			this.master_HTTPS_Server_Port.Visible = false;
			// 
			// label_HTTPS_Server_Port
			// 
			this.label_HTTPS_Server_Port.Location = new System.Drawing.Point(40, 132);
			this.label_HTTPS_Server_Port.Name = "label_HTTPS_Server_Port";
			this.label_HTTPS_Server_Port.Size = new System.Drawing.Size(144, 23);
			this.label_HTTPS_Server_Port.TabIndex = 41;
			this.label_HTTPS_Server_Port.Text = "HTTPS TCP Port:";
			this.label_HTTPS_Server_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_HTTPS_Server_Port
			// 
			this.nb_HTTPS_Server_Port.Location = new System.Drawing.Point(225, 133);
			this.nb_HTTPS_Server_Port.MaxValue = 0;
			this.nb_HTTPS_Server_Port.MinValue = 0;
			this.nb_HTTPS_Server_Port.Name = "nb_HTTPS_Server_Port";
			this.nb_HTTPS_Server_Port.Size = new System.Drawing.Size(56, 20);
			this.nb_HTTPS_Server_Port.TabIndex = 9;
			// 
			// label_HTTPS_authentication_mode
			// 
			this.label_HTTPS_authentication_mode.Location = new System.Drawing.Point(39, 104);
			this.label_HTTPS_authentication_mode.Name = "label_HTTPS_authentication_mode";
			this.label_HTTPS_authentication_mode.Size = new System.Drawing.Size(153, 23);
			this.label_HTTPS_authentication_mode.TabIndex = 38;
			this.label_HTTPS_authentication_mode.Text = "HTTPS authentication mode:";
			this.label_HTTPS_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_HTTPS_authentication_mode
			// 
			this.comboBox_HTTPS_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_HTTPS_authentication_mode.Location = new System.Drawing.Point(225, 106);
			this.comboBox_HTTPS_authentication_mode.Name = "comboBox_HTTPS_authentication_mode";
			this.comboBox_HTTPS_authentication_mode.Size = new System.Drawing.Size(350, 21);
			this.comboBox_HTTPS_authentication_mode.TabIndex = 7;
			// 
			// master_HTTPS_authentication_mode
			// 
			this.master_HTTPS_authentication_mode.BackColor = System.Drawing.SystemColors.Control;
			this.master_HTTPS_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_HTTPS_authentication_mode.Location = new System.Drawing.Point(10, 103);
			this.master_HTTPS_authentication_mode.Name = "master_HTTPS_authentication_mode";
			this.master_HTTPS_authentication_mode.Size = new System.Drawing.Size(16, 24);
			this.master_HTTPS_authentication_mode.TabIndex = 6;
			this.master_HTTPS_authentication_mode.UseVisualStyleBackColor = false;
			this.master_HTTPS_authentication_mode.Visible = false;
			// 
			// groupBoxTFTPSetup
			// 
			this.groupBoxTFTPSetup.Controls.Add(this.label_Tftp_authentication_via_Snmp);
			this.groupBoxTFTPSetup.Controls.Add(this.master_access_Tftp_authentication_via_Snmp);
			this.groupBoxTFTPSetup.Controls.Add(this.comboBox_Tftp_authentication_via_Snmp);
			this.groupBoxTFTPSetup.Location = new System.Drawing.Point(8, 647);
			this.groupBoxTFTPSetup.Name = "groupBoxTFTPSetup";
			this.groupBoxTFTPSetup.Size = new System.Drawing.Size(708, 48);
			this.groupBoxTFTPSetup.TabIndex = 5;
			this.groupBoxTFTPSetup.TabStop = false;
			this.groupBoxTFTPSetup.Text = "TFTP Setup";
			// 
			// groupBoxGlobalAccess
			// 
			this.groupBoxGlobalAccess.Controls.Add(this.label_global_access_policy);
			this.groupBoxGlobalAccess.Controls.Add(this.comboBox_global_access_policy);
			this.groupBoxGlobalAccess.Controls.Add(this.master_access_global_access_policy);
			this.groupBoxGlobalAccess.Location = new System.Drawing.Point(8, 8);
			this.groupBoxGlobalAccess.MinimumSize = new System.Drawing.Size(708, 41);
			this.groupBoxGlobalAccess.Name = "groupBoxGlobalAccess";
			this.groupBoxGlobalAccess.Size = new System.Drawing.Size(708, 41);
			this.groupBoxGlobalAccess.TabIndex = 0;
			this.groupBoxGlobalAccess.TabStop = false;
			this.groupBoxGlobalAccess.Text = "Global Access";
			// 
			// label_global_access_policy
			// 
			this.label_global_access_policy.Location = new System.Drawing.Point(39, 16);
			this.label_global_access_policy.Name = "label_global_access_policy";
			this.label_global_access_policy.Size = new System.Drawing.Size(100, 23);
			this.label_global_access_policy.TabIndex = 22;
			this.label_global_access_policy.Text = "Access policy:";
			this.label_global_access_policy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_global_access_policy
			// 
			this.comboBox_global_access_policy.DropDownHeight = 200;
			this.comboBox_global_access_policy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_global_access_policy.IntegralHeight = false;
			this.comboBox_global_access_policy.ItemHeight = 13;
			this.comboBox_global_access_policy.Location = new System.Drawing.Point(225, 15);
			this.comboBox_global_access_policy.MaxDropDownItems = 10;
			this.comboBox_global_access_policy.Name = "comboBox_global_access_policy";
			this.comboBox_global_access_policy.Size = new System.Drawing.Size(350, 21);
			this.comboBox_global_access_policy.TabIndex = 1;
			// 
			// master_access_global_access_policy
			// 
			this.master_access_global_access_policy.BackColor = System.Drawing.SystemColors.Control;
			this.master_access_global_access_policy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_access_global_access_policy.Location = new System.Drawing.Point(10, 15);
			this.master_access_global_access_policy.Name = "master_access_global_access_policy";
			this.master_access_global_access_policy.Size = new System.Drawing.Size(16, 24);
			this.master_access_global_access_policy.TabIndex = 0;
			this.master_access_global_access_policy.UseVisualStyleBackColor = false;
			this.master_access_global_access_policy.Visible = false;
			// 
			// TabPage_Access
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxGlobalAccess);
			this.Controls.Add(this.groupBoxTFTPSetup);
			this.Controls.Add(this.groupBoxWebSetup);
			this.Controls.Add(this.groupBoxConsoleSetup);
			this.Controls.Add(this.groupBoxManagerSetup);
			this.Controls.Add(this.groupBoxAccessListSetup);
			this.Name = "TabPage_Access";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(724, 699);
			this.groupBoxAccessListSetup.ResumeLayout(false);
			this.groupBoxManagerSetup.ResumeLayout(false);
			this.groupBoxConsoleSetup.ResumeLayout(false);
			this.groupBoxConsoleSetup.PerformLayout();
			this.groupBoxWebSetup.ResumeLayout(false);
			this.groupBoxWebSetup.PerformLayout();
			this.groupBoxTFTPSetup.ResumeLayout(false);
			this.groupBoxGlobalAccess.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Opens the IPv6 access list dialog for the same cfg, the counterpart of
		/// BtAccesslistClick. It is reachable only when InitValues has enabled the button for the
		/// IPv6 capability.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			IPv6Accesslist subwindow = new IPv6Accesslist(ref cfg);
			subwindow.ShowDialog();
		}
	}
}
