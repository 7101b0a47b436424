/*
 * Shows and edits a device's SNMP access settings held in the shared cfg object, offering only the
 * options that the device's capability bits allow. The constructor works out TabDisabled and
 * enables each SNMPv3 group box from capability bits. On the first load, MyTabPage_Load runs
 * InitRules, InitValues, InitEvents and InitMaster in that order. Later loads only reapply the
 * protocol-version override. SaveValues writes back only the sections that InitValues filled,
 * using the same capability bits, firmware threshold and group-box Enabled flags, so loading and
 * saving stay symmetric. The SNMPv3 account boxes are read-only and change only through the
 * per-account edit dialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Common.MasterConfig;
namespace NORVIDOR.gui.Editor
{

  /// <summary>
  /// Tab page built on MyTabPage; cfg, EditorType, TabDisplayed and bEditorValuesValid are used
  /// here but not declared in this class.
  /// </summary>
  public class TabPage_SNMPAccess : MyTabPage
  {
    /// <summary>
    /// True when capability bit 32768 of Global_Cap is clear; the constructor overwrites the
    /// initial true. When set, InitValues loads nothing and SaveValues writes nothing to cfg.
    /// </summary>
    public readonly bool TabDisabled = true; 

    /// <summary>
    /// Master-editor value store passed in by reference; it is reset when the tab is disabled, and
    /// filled and saved in SaveMasterValues.
    /// </summary>
    private readonly SNMPAccessMaster Master;

		/// <summary>
		/// Passed to every SNMPv3 account dialog; InitValues sets it to false when bit 32 of
		/// Global_Cap_8 is clear and the privacy password fields are hidden.
		/// </summary>
		private bool privacy = true;

    // Set from outside when the protocol version selection must be forced or restored
    // the next time this tab is shown.
    public bool OverrideComboBoxSnmpProtocolVersion = false;
    public bool OverrideComboBoxSnmpProtocolVersionReset = false;


    /// <summary>
    /// Enables or disables each section from capability bits before any values are loaded, so
    /// InitValues and SaveValues can rely on the group boxes' Enabled state.
    /// </summary>
    public TabPage_SNMPAccess(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref SNMPAccessMaster master) : 
      base(editorForm, ref cfg, ref norvoNia)
    {
      InitializeComponent();

      Master = master;

      // Example: if Global_Cap lacks bit 32768, TabDisabled becomes true and the constructor ends
      // by calling master.Reset_Values().
      TabDisabled = !Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 32768u);

      // The read community label depends on the same Global_Cap_6 bit 4096 that InitValues uses to
      // enable the separate trap community box.
      label_SnmpCommunity_Read.Text = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 4096u) ?  "Read/Only community" : "Read/Trap community";

      // Both the read/only and read/write SNMPv3 groups depend on bit 16384 of Global_Cap_6, the
      // same bit that adds the "[Auth.-MD5] [No Priv.]" protocol entry.
      groupBoxSnmpV3ReadOnly.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 16384u);
      groupBoxSnmpV3ReadWrite.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 16384u);
      groupBoxSnmpV3Flexible.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_7, 32768u);
      groupBoxSnmpV3TrapAccount.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 32u);

      // Fills the {0} placeholder of the designer text with 15, matching the MaxLength that
      // InitRules gives the community boxes.
      label_snmp_trap_community2.Text = string.Format(label_snmp_trap_community2.Text, 15);

      groupBoxSnmpV3GlobalSetup.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 4096u);

      // Starts a new page with no pending override, so the first SetComboBoxSnmpProtocolVersion
      // call changes nothing unless a caller sets a flag.
      OverrideComboBoxSnmpProtocolVersion = false;
      OverrideComboBoxSnmpProtocolVersionReset = false;

      if (TabDisabled)
        master.Reset_Values();
    }


    /// <summary>
    /// The first display builds lists and loads values; every later display only reapplies
    /// SetComboBoxSnmpProtocolVersion and the user-rights check.
    /// </summary>
    public override bool MyTabPage_Load()
    {
      if (!TabDisplayed)
      {
        InitRules();
        // If InitValues throws, an error box is shown and false is returned, so events, master
        // wiring and the base load are skipped for that call.
        try
        {
          InitValues();
        }
        catch
        {
          MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
          return false;
        }
        // Events are attached only after the values are loaded, so filling the controls in
        // InitValues does not reach the handlers that InitEvents adds.
        InitEvents();
        InitMaster();
      }
      else
      {
        SetComboBoxSnmpProtocolVersion();
      }

      // In client/server mode the controls stay editable only if the current user has the
      // "AccessSNMP" editor page or is an admin; otherwise false is passed to EnableControlsToUser
      // for the whole control tree.
      if (RalreTra.Controller.Globals.Globals.ClientServer)
      {
        // display / hide editor parts here
        bool show = CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Common.Interfaces.IApplicationState>()
              .CurrentUser.DeviceEditorPages.Any(d => d.Code == "AccessSNMP")
              ||
              CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Application.Controls.ViewModel.User.LoginViewModel>()
                .CurrentUserIsAdmin;

        // if user has not the rights to edit this tab then hide all controls
        if (!show)
          EnableControlsToUser(Controls, show);
      }


      // The result comes from the base load unless the InitValues catch returned false earlier.
      return base.MyTabPage_Load();
    }


    /// <summary>
    /// Applies the two public override flags. Reset takes priority and clears itself after one use.
    /// The force flag is never cleared here, so the forced choice is reapplied on every display
    /// while it stays set.
    /// </summary>
    public void SetComboBoxSnmpProtocolVersion()
    {
      // Restores the selection from cfg.cfg_Ext.snmp_protocol_version, which SaveValues may
      // already have updated, and unlocks the combo and its label.
      if(OverrideComboBoxSnmpProtocolVersionReset)
      {
        // use the currently edited SNMP protocol version
        comboBox_snmp_protocol_version.SelectedValue = cfg.cfg_Ext.snmp_protocol_version;
        comboBox_snmp_protocol_version.Enabled = true;
        label_snmp_protocol_version.Enabled = true;
        OverrideComboBoxSnmpProtocolVersionReset = false;
      }
      else
      {
        if (OverrideComboBoxSnmpProtocolVersion)
        {
          // Force SNMPv3 [Auth.-SHA] [Priv.-AES-128]
          comboBox_snmp_protocol_version.SelectedValue = (byte)8;
          // Locks the combo so the forced value 8 cannot be changed until a reset is requested.
          comboBox_snmp_protocol_version.Enabled = false;
          label_snmp_protocol_version.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Fills the combo lists and text boxes from cfg. Each optional section is filled only when its
    /// capability bit or firmware level allows, and SaveValues tests the same conditions when
    /// writing back.
    /// </summary>
    private void InitValues()
    {
      // When the tab is disabled, the controls keep their designer defaults and no lists are
      // built.
      if(!TabDisabled)
      {
        // 0 = Snmpv1
        ComboBoxDataTableObject cbDtOb_snmp_protocol_version = new ComboBoxDataTableObject("snmp_protocol_version", ref comboBox_snmp_protocol_version);
        // Entries appear in the order they are added, not in value order. With every bit set, the
        // list runs 0,1,2,3,4,7,5,10,6,8,9, so 10 follows 5 and 9 comes last.
        cbDtOb_snmp_protocol_version.AddValue("SNMPv1", 0);

        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 128u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv2c", 1);
          cbDtOb_snmp_protocol_version.AddValue("SNMPv1 and SNMPv2c", 2);
        }
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 16384u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-MD5] [No Priv.]", 3);
        }

        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 8192u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-MD5] [Priv.-DES]", 4);
        }

        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 32u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-MD5] [Priv.-AES-128]", 7);
        }

        // V3 SHA 1 (and AES)
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 1024u))
        {
          // Bit 8192 of Global_Cap_6 adds both DES entries (4 and 6), and bit 32 of Global_Cap_8
          // adds both AES-128 entries (7 and 8).
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-SHA] [No Priv.]", 5);
        }

        // Supports SNMPv3 [Auth.-SHA] [No Priv.] with SNMPv1/SNMPv2c read/only access
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 16384u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-SHA] [No Priv.] with SNMPv1/SNMPv2c read/only access", 10);
        }

        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 8192u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-SHA] [Priv.-DES]", 6);
        }

        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 32u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-SHA] [Priv.-AES-128]", 8);
        }

        // Supports SNMPv3 [Auth.-SHA] [Priv.-AES-128] with SNMPv1/SNMPv2c read/only access
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 512u))
        {
          cbDtOb_snmp_protocol_version.AddValue("SNMPv3 [Auth.-SHA] [Priv.-AES-128] with SNMPv1/SNMPv2c read/only access", 9);
        }

        // The same Global_Cap_8 bit 32 that offers AES-128 and enables the trap account group
        // decides whether the privacy password fields of the read/only, read/write and flexible
        // accounts are shown.
        if (!Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 32u))
        {
          // hide privacy password when AES128 is off
          lb_privacy_rw_password.Visible = false;
          lb_privacy_ro_password.Visible = false;
          lb_privacy_flex_password.Visible = false;
          tb_snmp_v3_ro_priv_password.Visible = false;
          tb_snmp_v3_rw_priv_password.Visible = false;
          tb_snmp_v3_flex_priv_password.Visible = false;
          this.privacy = false;
        }

        // The stored protocol byte is selected directly, so it must match one of the values added
        // above.
        comboBox_snmp_protocol_version.SelectedValue = (byte)cfg.cfg_Ext.snmp_protocol_version;


        // Example: firmware 329 greys out the access-mode row and builds no list, while 330 offers
        // Read/Write=0, Read/Only=1 and SNMP disabled=2. SaveValues reads the combo only for
        // firmware 330 and above.
        if (cfg.cfg_Cap.Global_Cap_FW_Version < 330)
        {
          // Disable SNMP access mode for older firmware releases
          label_Snmp_access_mode.Enabled = false;
          comboBox_Snmp_access_mode.Enabled = false;
          master_snmpaccess_Snmp_access_mode.Enabled = false;
        }
        else
        {
          ComboBoxDataTableObject cbDtO_Snmp_access_mode = new ComboBoxDataTableObject("Snmp_access_mode", ref comboBox_Snmp_access_mode);
          cbDtO_Snmp_access_mode.AddValue("Read/Write", 0);
          cbDtO_Snmp_access_mode.AddValue("Read/Only", 1);
          cbDtO_Snmp_access_mode.AddValue("SNMP disabled", 2);
          comboBox_Snmp_access_mode.SelectedValue = cfg.cfg_Ext.Snmp_access_mode;
        }

        // SNMPv1
        tb_SnmpCommunity_Read.Text = Converter.ByteArr2String(cfg.cfg_All.SnmpCommunity.Read);
        // The community strings are decoded from the fixed byte arrays in cfg_All; SaveValues
        // encodes them back to the same array lengths.
        tb_SnmpCommunity_Write.Text = Converter.ByteArr2String(cfg.cfg_All.SnmpCommunity.Write);

        // SNMPv2
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 4096u))
        {
          // The trap community is read from the byte array but saved through the SnmpTrapCommunity
          // string property, and only while this box is enabled.
          tb_snmp_trap_community.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_trap_community);
        }
        else
        {
          // grey out the separate trap community entries
          tb_snmp_trap_community.Enabled = false;
          label_snmp_trap_community.Enabled = false;
          label_snmp_trap_community2.Enabled = false;
        }

        // Manage MAC-table mode
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 2048u))
        {
          ComboBoxDataTableObject cbDtO_snmp_mac_table_mode = new ComboBoxDataTableObject("snmp_mac_table_mode", ref comboBox_snmp_mac_table_mode);
          cbDtO_snmp_mac_table_mode.AddValue("List MAC's of all ports", 0);
          cbDtO_snmp_mac_table_mode.AddValue("List MAC's of User ports (SNMPv1 requests only)", 1);
          comboBox_snmp_mac_table_mode.SelectedValue = cfg.cfg_Ext.Snmp_mac_table_mode;
        }
        else
        {
          label_snmp_mac_table_mode.Enabled = false;
          comboBox_snmp_mac_table_mode.Enabled = false;
          master_snmpaccess_mac_table_mode.Enabled = false;
        }

        // SNMPv3 md5

        if (groupBoxSnmpV3ReadOnly.Enabled)
        { 
          // The account fields are filled only when the constructor enabled the group, which is
          // the same condition SaveValues checks before writing them back.
          tb_snmp_v3_ro_username.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_ro_username);
          tb_snmp_v3_ro_auth_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_ro_password);
          tb_snmp_v3_ro_priv_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_ro_priv_password);
        }
        
        if (groupBoxSnmpV3ReadWrite.Enabled)
        {
          tb_snmp_v3_rw_username.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_rw_username);
          tb_snmp_v3_rw_auth_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_rw_password);
          tb_snmp_v3_rw_priv_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_rw_priv_password);
        }

        if (groupBoxSnmpV3Flexible.Enabled)
        {
          ComboBoxDataTableObject cbDtO_snmp_v3_flex_access_mode = new ComboBoxDataTableObject("snmp_v3_flex_access_mode", ref comboBox_snmp_v3_flex_access_mode);
          cbDtO_snmp_v3_flex_access_mode.AddValue("Read/Only", 0);
          cbDtO_snmp_v3_flex_access_mode.AddValue("Read/Write", 1);
          comboBox_snmp_v3_flex_access_mode.SelectedValue = cfg.cfg_Ext.snmp_v3_flex_access_mode;
          // The flexible username uses the SnmpV3FlexUsername string property in both directions,
          // while its auth password goes through a byte array.
          tb_snmp_v3_flex_username.Text = cfg.cfg_Ext.SnmpV3FlexUsername;
          tb_snmp_v3_flex_auth_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_flex_password);
          tb_snmp_v3_flex_priv_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_flex_priv_password);
        }

        if (groupBoxSnmpV3TrapAccount.Enabled)
        {
          tb_snmp_v3_trap_username.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_trap_username);
          tb_snmp_v3_trap_auth_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_trap_password);
          tb_snmp_v3_trap_priv_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.snmp_v3_trap_priv_password);
        }

        // The Engine ID is loaded under bit 4096 of Global_Cap_12 and saved under
        // groupBoxSnmpV3GlobalSetup.Enabled, which the constructor sets from that same bit.
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 4096u))
        { 
          tb_snmp_v3_global_engine_id.Text = Converter.ByteArr2String(cfg.cfg_Ext_2.snmpv3_engine_id); 
        }
      }
    }

    /// <summary>
    /// Runs before InitValues on the first load. Disabling the group boxes here overrides the
    /// capability-based Enabled values set by the constructor.
    /// </summary>
    private void InitRules()
    {
      // If the managed device does't support this tab, disable it
      if (TabDisabled)
      {
        groupBox1.Enabled = false;
        groupBox2.Enabled = false;
        groupBoxSnmpV3ReadOnly.Enabled = false;
        groupBoxSnmpV3ReadWrite.Enabled = false;
        groupBoxSnmpV3Flexible.Enabled = false;
        groupBoxSnmpV3GlobalSetup.Enabled = false;
      }

      // Generic settings for  tb_snmp_v3_* items
      tb_snmp_v3_rw_username.ReadOnly = true;
      // The SNMPv3 account boxes cannot be typed into; only the edit-button dialogs below change
      // their text.
      tb_snmp_v3_rw_priv_password.ReadOnly = true;
      tb_snmp_v3_rw_auth_password.ReadOnly = true;

      tb_snmp_v3_ro_username.ReadOnly = true;
      tb_snmp_v3_ro_priv_password.ReadOnly = true;
      tb_snmp_v3_ro_auth_password.ReadOnly = true;

      tb_snmp_v3_flex_username.ReadOnly = true;
      tb_snmp_v3_flex_priv_password.ReadOnly = true;
      tb_snmp_v3_flex_auth_password.ReadOnly = true;

      tb_snmp_v3_trap_username.ReadOnly = true;
      tb_snmp_v3_trap_priv_password.ReadOnly = true;
      tb_snmp_v3_trap_auth_password.ReadOnly = true;

      // Fifteen characters matches the "(max 15 chars)" labels; the Engine ID box allows 64 hex
      // digits.
      tb_SnmpCommunity_Read.MaxLength = 15;
      tb_SnmpCommunity_Write.MaxLength = 15;
      tb_snmp_trap_community.MaxLength = 15;

      tb_snmp_v3_global_engine_id.MaxLength = 64;
    }

    private void InitEvents()
    {
      // The base helper runs over the whole control tree first; the Engine ID hex check is then
      // added to that single box.
      RecursiveAddEvents(Controls);
      
      // Attach HEX check
      tb_snmp_v3_global_engine_id.Validating += new System.ComponentModel.CancelEventHandler(this.SNMPv3EngineID_Validating);
    }

    /// <summary>
    /// Master wiring happens only in the master editor type. The master_snmpaccess_* check boxes
    /// start hidden in the designer.
    /// </summary>
    private void InitMaster()
    {
      if (EditorType == Editor.EditorTypeValues.Master)
        RecursiveInitMaster(Controls, Master);
    }

    private void SaveMasterValues()
    {
      RecursiveSaveMasterValues(Controls, Master);
      // The master store is filled from the controls first, then saved.
      Master.Save_Values();
    }

    public override void SaveValues()
    {
      // Master values are saved before the TabDisabled check, so they are stored even when the
      // device lacks this tab.
      if (EditorType == Editor.EditorTypeValues.Master)
        SaveMasterValues();

      if (TabDisabled) return;

      // Committing all changes stored into cfg

      // SNMP
      if (comboBox_snmp_protocol_version.SelectedValue != null)
        cfg.cfg_Ext.snmp_protocol_version = (byte)comboBox_snmp_protocol_version.SelectedValue;

      // Same firmware threshold as InitValues; below 330 the access-mode combo has no list, so it
      // is not read.
      if (cfg.cfg_Cap.Global_Cap_FW_Version >= 330)
      {
        cfg.cfg_Ext.Snmp_access_mode = (byte)comboBox_Snmp_access_mode.SelectedValue;
      }

      // SNMPv1
      cfg.cfg_All.SnmpCommunity.Read = Converter.String2Byte(tb_SnmpCommunity_Read.Text, cfg.cfg_All.SnmpCommunity.Read.Length);
      // Encoding to the current array length keeps each cfg field at its existing size.
      cfg.cfg_All.SnmpCommunity.Write = Converter.String2Byte(tb_SnmpCommunity_Write.Text, cfg.cfg_All.SnmpCommunity.Write.Length);

      // SNMPv2
      if (tb_snmp_trap_community.Enabled)
      {
        cfg.cfg_Ext.SnmpTrapCommunity = tb_snmp_trap_community.Text;
      }

      // Manage MAC-table
      if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 2048u))
      {
        // Same bit 2048 of Global_Cap_3 that decided whether InitValues built the MAC-table list.
        cfg.cfg_Ext.Snmp_mac_table_mode = (byte)comboBox_snmp_mac_table_mode.SelectedValue;
      }

      // SNMPv3 md5
      if (groupBoxSnmpV3ReadOnly.Enabled)
      {
        cfg.cfg_Ext.SnmpV3RoUsername = tb_snmp_v3_ro_username.Text;
        cfg.cfg_Ext.SnmpV3RoPassword = tb_snmp_v3_ro_auth_password.Text;
        cfg.cfg_Ext.SnmpV3RoPrivPassword = tb_snmp_v3_ro_priv_password.Text;
      }
      if (groupBoxSnmpV3ReadWrite.Enabled)
      {
        cfg.cfg_Ext.SnmpV3RwUsername = tb_snmp_v3_rw_username.Text;
        cfg.cfg_Ext.SnmpV3RwPassword = tb_snmp_v3_rw_auth_password.Text;
        cfg.cfg_Ext.SnmpV3RwPrivPassword = tb_snmp_v3_rw_priv_password.Text;
      }
      if (groupBoxSnmpV3Flexible.Enabled)
      {
        cfg.cfg_Ext.snmp_v3_flex_access_mode = (byte)comboBox_snmp_v3_flex_access_mode.SelectedValue;
        cfg.cfg_Ext.SnmpV3FlexUsername = tb_snmp_v3_flex_username.Text;
        // Unlike the other passwords, the flexible auth password is stored as a byte array sized
        // to its existing length.
        cfg.cfg_Ext.snmp_v3_flex_password = Converter.String2Byte(tb_snmp_v3_flex_auth_password.Text, cfg.cfg_Ext.snmp_v3_flex_password.Length);
        cfg.cfg_Ext.SnmpV3FlexPrivPassword = tb_snmp_v3_flex_priv_password.Text;
      }
      if (groupBoxSnmpV3TrapAccount.Enabled)
      {
        cfg.cfg_Ext.SnmpV3TrapUsername = tb_snmp_v3_trap_username.Text;
        cfg.cfg_Ext.SnmpV3TrapPassword = tb_snmp_v3_trap_auth_password.Text;
        cfg.cfg_Ext.SnmpV3TrapPrivPassword = tb_snmp_v3_trap_priv_password.Text;
      }

      // SNMPv3 Engine ID
      if (groupBoxSnmpV3GlobalSetup.Enabled)
      {
        // The hex text is passed to the same converter as the community strings, sized to the
        // existing engine ID array.
        cfg.cfg_Ext_2.snmpv3_engine_id = Converter.String2Byte(tb_snmp_v3_global_engine_id.Text, cfg.cfg_Ext_2.snmpv3_engine_id.Length);
      }

    }


    /// <summary>
    /// An empty Engine ID passes, matching the label's "leave empty" hint. Otherwise every
    /// character must be hex and the count must be even, two digits per byte. Setting Cancel keeps
    /// focus in the box, and bEditorValuesValid records the outcome.
    /// </summary>
    private void SNMPv3EngineID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (((TextBox)sender).Text.Length > 0)
      {
        if (!Checks.AllowedHEXChars(((TextBox)sender).Text))
        {
          e.Cancel = true;
          bEditorValuesValid = false;
          MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongChar4);
        } 
				else if (((TextBox)sender).Text.Length % 2 != 0) 
				{
					// Example: "0A1" has 3 characters and is rejected, while "0A1B" passes as 2
					// bytes.
					e.Cancel = true;
					bEditorValuesValid = false;
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongNumberOfChars);
        }
        else
          bEditorValuesValid = true;
      }
      else
        bEditorValuesValid = true;
    }

		/// <summary>
		/// Handles the read/write account button (see InitializeComponent). The dialog is modal. If
		/// it returns a non-null auth or privacy password, all three boxes are replaced with its
		/// auth_password, privacy_password and user; if both are null, the boxes stay as they were.
		/// </summary>
		private void bt_edit_password_Click(object sender, EventArgs e)
		{
			SNMPUserPassword form = new SNMPUserPassword(tb_snmp_v3_rw_auth_password.Text.ToString(), tb_snmp_v3_rw_priv_password.Text.ToString(), tb_snmp_v3_rw_username.Text.ToString(), privacy);

			form.ShowDialog();
			if(form.auth_password!= null || form.privacy_password!= null)
			{
        tb_snmp_v3_rw_auth_password.Clear();
        tb_snmp_v3_rw_username.Clear();
        tb_snmp_v3_rw_priv_password.Clear();
        
        tb_snmp_v3_rw_auth_password.Text = form.auth_password;
				tb_snmp_v3_rw_priv_password.Text = form.privacy_password;
        tb_snmp_v3_rw_username.Text = form.user;
			}
		}

		/// <summary>
		/// Same dialog round trip as the read/write handler, applied to the read/only account
		/// boxes.
		/// </summary>
		private void bt_edit_snmpv3_ro_account_Click(object sender, EventArgs e)
		{
			SNMPUserPassword form = new SNMPUserPassword(tb_snmp_v3_ro_auth_password.Text.ToString(), tb_snmp_v3_ro_priv_password.Text.ToString(), tb_snmp_v3_ro_username.Text.ToString(), privacy);

			form.ShowDialog();
			if(form.auth_password!= null || form.privacy_password!= null)
			{
        tb_snmp_v3_ro_auth_password.Clear();
        tb_snmp_v3_ro_username.Clear();
        tb_snmp_v3_ro_priv_password.Clear();
        
        tb_snmp_v3_ro_auth_password.Text = form.auth_password;
				tb_snmp_v3_ro_priv_password.Text = form.privacy_password;
        tb_snmp_v3_ro_username.Text = form.user;
			}
		}

		/// <summary>
		/// Same dialog round trip, applied to the flexible account's username and passwords; the
		/// access mode combo is not touched.
		/// </summary>
		private void bt_edit_snmpv3_flex_account_Click(object sender, EventArgs e)
		{
			SNMPUserPassword form = new SNMPUserPassword(tb_snmp_v3_flex_auth_password.Text.ToString(), tb_snmp_v3_flex_priv_password.Text.ToString(), tb_snmp_v3_flex_username.Text.ToString(), privacy);

			form.ShowDialog();
			if(form.auth_password!= null || form.privacy_password!= null)
			{
        tb_snmp_v3_flex_auth_password.Clear();
        tb_snmp_v3_flex_username.Clear();
        tb_snmp_v3_flex_priv_password.Clear();
        
        tb_snmp_v3_flex_auth_password.Text = form.auth_password;
				tb_snmp_v3_flex_priv_password.Text = form.privacy_password;
        tb_snmp_v3_flex_username.Text = form.user;
			}
		}

		/// <summary>
		/// Same dialog round trip, applied to the trap account boxes, with the same privacy flag
		/// passed to the dialog.
		/// </summary>
		private void bt_edit_snmpv3_trap_account_Click(object sender, EventArgs e)
		{
      SNMPUserPassword form = new SNMPUserPassword(tb_snmp_v3_trap_auth_password.Text.ToString(), tb_snmp_v3_trap_priv_password.Text.ToString(), tb_snmp_v3_trap_username.Text.ToString(), privacy);

			form.ShowDialog();
			if(form.auth_password!= null || form.privacy_password!= null)
			{
        tb_snmp_v3_trap_auth_password.Clear();
        tb_snmp_v3_trap_username.Clear();
        tb_snmp_v3_trap_priv_password.Clear();
        
        tb_snmp_v3_trap_auth_password.Text = form.auth_password;
				tb_snmp_v3_trap_priv_password.Text = form.privacy_password;
        tb_snmp_v3_trap_username.Text = form.user;
			}
		}

    /// <summary>
    /// Disposes the components container, which was given to every UnifiedTextbox constructor, then
    /// the base page.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		/// <summary>
		/// Builds seven group boxes with their controls and suspends layout until all are added.
		/// The Engine ID box is HEXonly, upper-cased and limited to 64 characters, and the
		/// read/write edit button is wired to bt_edit_password_Click.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.master_snmpaccess_snmp_protocol_version = new NORVIDOR.gui.common.MasterCheckBox();
      this.label_snmp_protocol_version = new System.Windows.Forms.Label();
      this.comboBox_snmp_protocol_version = new System.Windows.Forms.ComboBox();
      this.master_snmpaccess_Snmp_access_mode = new NORVIDOR.gui.common.MasterCheckBox();
      this.label_Snmp_access_mode = new System.Windows.Forms.Label();
      this.comboBox_Snmp_access_mode = new System.Windows.Forms.ComboBox();
      this.tb_SnmpCommunity_Read = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.master_snmpaccess_SnmpCommunity_Read = new NORVIDOR.gui.common.MasterCheckBox();
      this.comboBox_snmp_mac_table_mode = new System.Windows.Forms.ComboBox();
      this.label_snmp_mac_table_mode = new System.Windows.Forms.Label();
      this.master_snmpaccess_mac_table_mode = new NORVIDOR.gui.common.MasterCheckBox();
      this.label_SnmpCommunity_Write = new System.Windows.Forms.Label();
      this.tb_SnmpCommunity_Write = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.label_SnmpCommunity_Read2 = new System.Windows.Forms.Label();
      this.master_snmpaccess_SnmpCommunity_Write = new NORVIDOR.gui.common.MasterCheckBox();
      this.label_SnmpCommunity_Write2 = new System.Windows.Forms.Label();
      this.label_SnmpCommunity_Read = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label_snmp_trap_community2 = new System.Windows.Forms.Label();
      this.master_snmpaccess_snmp_trap_community = new NORVIDOR.gui.common.MasterCheckBox();
      this.tb_snmp_trap_community = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.label_snmp_trap_community = new System.Windows.Forms.Label();
      this.groupBoxSnmpV3ReadOnly = new System.Windows.Forms.GroupBox();
      this.bt_edit_snmpv3_ro_account = new System.Windows.Forms.Button();
      this.label6 = new System.Windows.Forms.Label();
      this.tb_snmp_v3_ro_priv_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.tb_snmp_v3_ro_auth_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.master_snmpaccess_snmp_v3_ro_password = new NORVIDOR.gui.common.MasterCheckBox();
      this.master_snmpaccess_snmp_v3_ro_username = new NORVIDOR.gui.common.MasterCheckBox();
      this.tb_snmp_v3_ro_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.label4 = new System.Windows.Forms.Label();
      this.lb_privacy_ro_password = new System.Windows.Forms.Label();
      this.lb_auth_password = new System.Windows.Forms.Label();
      this.tb_snmp_v3_rw_auth_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.master_snmpaccess_snmp_v3_rw_password = new NORVIDOR.gui.common.MasterCheckBox();
      this.master_snmpaccess_snmp_v3_rw_username = new NORVIDOR.gui.common.MasterCheckBox();
      this.tb_snmp_v3_rw_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.label12 = new System.Windows.Forms.Label();
      this.groupBoxSnmpV3ReadWrite = new System.Windows.Forms.GroupBox();
      this.lb_privacy_rw_password = new System.Windows.Forms.Label();
      this.tb_snmp_v3_rw_priv_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.bt_edit_snmpv3_rw_account = new System.Windows.Forms.Button();
      this.groupBoxSnmpV3Flexible = new System.Windows.Forms.GroupBox();
      this.bt_edit_snmpv3_flex_account = new System.Windows.Forms.Button();
      this.label_snmp_v3_flex_password = new System.Windows.Forms.Label();
      this.master_snmpaccess_snmp_v3_flex_access_mode = new NORVIDOR.gui.common.MasterCheckBox();
      this.tb_snmp_v3_flex_priv_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.label_snmp_v3_flex_access_mode = new System.Windows.Forms.Label();
      this.tb_snmp_v3_flex_auth_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.comboBox_snmp_v3_flex_access_mode = new System.Windows.Forms.ComboBox();
      this.label_snmp_v3_flex_username = new System.Windows.Forms.Label();
      this.master_snmpaccess_snmp_v3_flex_password = new NORVIDOR.gui.common.MasterCheckBox();
      this.master_snmpaccess_snmp_v3_flex_username = new NORVIDOR.gui.common.MasterCheckBox();
      this.lb_privacy_flex_password = new System.Windows.Forms.Label();
      this.tb_snmp_v3_flex_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.groupBoxSnmpV3TrapAccount = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tb_snmp_v3_trap_priv_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.bt_edit_snmpv3_trap_account = new System.Windows.Forms.Button();
      this.lb_SNMPv3_trap_password = new System.Windows.Forms.Label();
      this.lb_SNMPv3_trap_username = new System.Windows.Forms.Label();
      this.tb_snmp_v3_trap_auth_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.tb_snmp_v3_trap_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.master_snmpaccess_snmp_v3_trap_password = new NORVIDOR.gui.common.MasterCheckBox();
      this.master_snmpaccess_snmp_v3_trap_username = new NORVIDOR.gui.common.MasterCheckBox();
      this.groupBoxSnmpV3GlobalSetup = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.lb_SNMPv3_global_engine_id = new System.Windows.Forms.Label();
      this.tb_snmp_v3_global_engine_id = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
      this.master_snmpaccess_snmp_v3_global_engine_id = new NORVIDOR.gui.common.MasterCheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBoxSnmpV3ReadOnly.SuspendLayout();
      this.groupBoxSnmpV3ReadWrite.SuspendLayout();
      this.groupBoxSnmpV3Flexible.SuspendLayout();
      this.groupBoxSnmpV3TrapAccount.SuspendLayout();
      this.groupBoxSnmpV3GlobalSetup.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.master_snmpaccess_snmp_protocol_version);
      this.groupBox1.Controls.Add(this.label_snmp_protocol_version);
      this.groupBox1.Controls.Add(this.comboBox_snmp_protocol_version);
      this.groupBox1.Controls.Add(this.master_snmpaccess_Snmp_access_mode);
      this.groupBox1.Controls.Add(this.label_Snmp_access_mode);
      this.groupBox1.Controls.Add(this.comboBox_Snmp_access_mode);
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(736, 80);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "SNMP Global Setup";
      // 
      // master_snmpaccess_snmp_protocol_version
      // 
      this.master_snmpaccess_snmp_protocol_version.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_protocol_version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_protocol_version.Location = new System.Drawing.Point(6, 19);
      this.master_snmpaccess_snmp_protocol_version.Name = "master_snmpaccess_snmp_protocol_version";
      this.master_snmpaccess_snmp_protocol_version.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_protocol_version.TabIndex = 0;
      this.master_snmpaccess_snmp_protocol_version.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_protocol_version.Visible = false;
      // 
      // label_snmp_protocol_version
      // 
      this.label_snmp_protocol_version.Location = new System.Drawing.Point(38, 20);
      this.label_snmp_protocol_version.Name = "label_snmp_protocol_version";
      this.label_snmp_protocol_version.Size = new System.Drawing.Size(132, 23);
      this.label_snmp_protocol_version.TabIndex = 48;
      this.label_snmp_protocol_version.Text = "SNMP protocol version:";
      this.label_snmp_protocol_version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboBox_snmp_protocol_version
      // 
      this.comboBox_snmp_protocol_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_snmp_protocol_version.Location = new System.Drawing.Point(197, 21);
      this.comboBox_snmp_protocol_version.MaxDropDownItems = 12;
      this.comboBox_snmp_protocol_version.Name = "comboBox_snmp_protocol_version";
      this.comboBox_snmp_protocol_version.Size = new System.Drawing.Size(414, 21);
      this.comboBox_snmp_protocol_version.TabIndex = 1;
      // 
      // master_snmpaccess_Snmp_access_mode
      // 
      this.master_snmpaccess_Snmp_access_mode.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_Snmp_access_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_Snmp_access_mode.Location = new System.Drawing.Point(6, 47);
      this.master_snmpaccess_Snmp_access_mode.Name = "master_snmpaccess_Snmp_access_mode";
      this.master_snmpaccess_Snmp_access_mode.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_Snmp_access_mode.TabIndex = 2;
      this.master_snmpaccess_Snmp_access_mode.UseVisualStyleBackColor = false;
      this.master_snmpaccess_Snmp_access_mode.Visible = false;
      // 
      // label_Snmp_access_mode
      // 
      this.label_Snmp_access_mode.Location = new System.Drawing.Point(38, 48);
      this.label_Snmp_access_mode.Name = "label_Snmp_access_mode";
      this.label_Snmp_access_mode.Size = new System.Drawing.Size(120, 23);
      this.label_Snmp_access_mode.TabIndex = 2;
      this.label_Snmp_access_mode.Text = "SNMP access mode:";
      this.label_Snmp_access_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboBox_Snmp_access_mode
      // 
      this.comboBox_Snmp_access_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_Snmp_access_mode.Location = new System.Drawing.Point(197, 49);
      this.comboBox_Snmp_access_mode.Name = "comboBox_Snmp_access_mode";
      this.comboBox_Snmp_access_mode.Size = new System.Drawing.Size(414, 21);
      this.comboBox_Snmp_access_mode.TabIndex = 3;
      // 
      // tb_SnmpCommunity_Read
      // 
      this.tb_SnmpCommunity_Read.HEXonly = false;
      this.tb_SnmpCommunity_Read.IsEmptyAllowed = true;
      this.tb_SnmpCommunity_Read.IsPassword = false;
      this.tb_SnmpCommunity_Read.IsSpaceAllowed = true;
      this.tb_SnmpCommunity_Read.Location = new System.Drawing.Point(197, 23);
      this.tb_SnmpCommunity_Read.Name = "tb_SnmpCommunity_Read";
      this.tb_SnmpCommunity_Read.ShowToolTip = false;
      this.tb_SnmpCommunity_Read.Size = new System.Drawing.Size(289, 20);
      this.tb_SnmpCommunity_Read.TabIndex = 1;
      this.tb_SnmpCommunity_Read.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_SnmpCommunity_Read.ValidateOnTextChanged = false;
      // 
      // master_snmpaccess_SnmpCommunity_Read
      // 
      this.master_snmpaccess_SnmpCommunity_Read.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_SnmpCommunity_Read.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_SnmpCommunity_Read.Location = new System.Drawing.Point(6, 21);
      this.master_snmpaccess_SnmpCommunity_Read.Name = "master_snmpaccess_SnmpCommunity_Read";
      this.master_snmpaccess_SnmpCommunity_Read.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_SnmpCommunity_Read.TabIndex = 0;
      this.master_snmpaccess_SnmpCommunity_Read.UseVisualStyleBackColor = false;
      this.master_snmpaccess_SnmpCommunity_Read.Visible = false;
      // 
      // comboBox_snmp_mac_table_mode
      // 
      this.comboBox_snmp_mac_table_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_snmp_mac_table_mode.Location = new System.Drawing.Point(197, 104);
      this.comboBox_snmp_mac_table_mode.Name = "comboBox_snmp_mac_table_mode";
      this.comboBox_snmp_mac_table_mode.Size = new System.Drawing.Size(289, 21);
      this.comboBox_snmp_mac_table_mode.TabIndex = 7;
      // 
      // label_snmp_mac_table_mode
      // 
      this.label_snmp_mac_table_mode.Location = new System.Drawing.Point(38, 103);
      this.label_snmp_mac_table_mode.Name = "label_snmp_mac_table_mode";
      this.label_snmp_mac_table_mode.Size = new System.Drawing.Size(128, 23);
      this.label_snmp_mac_table_mode.TabIndex = 44;
      this.label_snmp_mac_table_mode.Text = "SNMP MAC-table mode:";
      this.label_snmp_mac_table_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // master_snmpaccess_mac_table_mode
      // 
      this.master_snmpaccess_mac_table_mode.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_mac_table_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_mac_table_mode.Location = new System.Drawing.Point(6, 102);
      this.master_snmpaccess_mac_table_mode.Name = "master_snmpaccess_mac_table_mode";
      this.master_snmpaccess_mac_table_mode.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_mac_table_mode.TabIndex = 6;
      this.master_snmpaccess_mac_table_mode.UseVisualStyleBackColor = false;
      this.master_snmpaccess_mac_table_mode.Visible = false;
      // 
      // label_SnmpCommunity_Write
      // 
      this.label_SnmpCommunity_Write.Location = new System.Drawing.Point(38, 51);
      this.label_SnmpCommunity_Write.Name = "label_SnmpCommunity_Write";
      this.label_SnmpCommunity_Write.Size = new System.Drawing.Size(128, 23);
      this.label_SnmpCommunity_Write.TabIndex = 2;
      this.label_SnmpCommunity_Write.Text = "Read/Write community:";
      this.label_SnmpCommunity_Write.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_SnmpCommunity_Write
      // 
      this.tb_SnmpCommunity_Write.HEXonly = false;
      this.tb_SnmpCommunity_Write.IsEmptyAllowed = true;
      this.tb_SnmpCommunity_Write.IsPassword = false;
      this.tb_SnmpCommunity_Write.IsSpaceAllowed = true;
      this.tb_SnmpCommunity_Write.Location = new System.Drawing.Point(197, 52);
      this.tb_SnmpCommunity_Write.Name = "tb_SnmpCommunity_Write";
      this.tb_SnmpCommunity_Write.ShowToolTip = false;
      this.tb_SnmpCommunity_Write.Size = new System.Drawing.Size(289, 20);
      this.tb_SnmpCommunity_Write.TabIndex = 3;
      this.tb_SnmpCommunity_Write.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_SnmpCommunity_Write.ValidateOnTextChanged = false;
      // 
      // label_SnmpCommunity_Read2
      // 
      this.label_SnmpCommunity_Read2.Location = new System.Drawing.Point(492, 22);
      this.label_SnmpCommunity_Read2.Name = "label_SnmpCommunity_Read2";
      this.label_SnmpCommunity_Read2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label_SnmpCommunity_Read2.Size = new System.Drawing.Size(80, 23);
      this.label_SnmpCommunity_Read2.TabIndex = 34;
      this.label_SnmpCommunity_Read2.Text = "(max 15 chars)";
      this.label_SnmpCommunity_Read2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // master_snmpaccess_SnmpCommunity_Write
      // 
      this.master_snmpaccess_SnmpCommunity_Write.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_SnmpCommunity_Write.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_SnmpCommunity_Write.Location = new System.Drawing.Point(6, 50);
      this.master_snmpaccess_SnmpCommunity_Write.Name = "master_snmpaccess_SnmpCommunity_Write";
      this.master_snmpaccess_SnmpCommunity_Write.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_SnmpCommunity_Write.TabIndex = 2;
      this.master_snmpaccess_SnmpCommunity_Write.UseVisualStyleBackColor = false;
      this.master_snmpaccess_SnmpCommunity_Write.Visible = false;
      // 
      // label_SnmpCommunity_Write2
      // 
      this.label_SnmpCommunity_Write2.Location = new System.Drawing.Point(492, 51);
      this.label_SnmpCommunity_Write2.Name = "label_SnmpCommunity_Write2";
      this.label_SnmpCommunity_Write2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label_SnmpCommunity_Write2.Size = new System.Drawing.Size(80, 23);
      this.label_SnmpCommunity_Write2.TabIndex = 35;
      this.label_SnmpCommunity_Write2.Text = "(max 15 chars)";
      this.label_SnmpCommunity_Write2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label_SnmpCommunity_Read
      // 
      this.label_SnmpCommunity_Read.Location = new System.Drawing.Point(38, 22);
      this.label_SnmpCommunity_Read.Name = "label_SnmpCommunity_Read";
      this.label_SnmpCommunity_Read.Size = new System.Drawing.Size(136, 23);
      this.label_SnmpCommunity_Read.TabIndex = 0;
      this.label_SnmpCommunity_Read.Text = "Read/Trap Community:";
      this.label_SnmpCommunity_Read.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.tb_SnmpCommunity_Read);
      this.groupBox2.Controls.Add(this.label_SnmpCommunity_Read);
      this.groupBox2.Controls.Add(this.label_snmp_trap_community2);
      this.groupBox2.Controls.Add(this.label_SnmpCommunity_Write2);
      this.groupBox2.Controls.Add(this.comboBox_snmp_mac_table_mode);
      this.groupBox2.Controls.Add(this.master_snmpaccess_snmp_trap_community);
      this.groupBox2.Controls.Add(this.master_snmpaccess_SnmpCommunity_Write);
      this.groupBox2.Controls.Add(this.label_snmp_mac_table_mode);
      this.groupBox2.Controls.Add(this.master_snmpaccess_SnmpCommunity_Read);
      this.groupBox2.Controls.Add(this.master_snmpaccess_mac_table_mode);
      this.groupBox2.Controls.Add(this.label_SnmpCommunity_Read2);
      this.groupBox2.Controls.Add(this.tb_snmp_trap_community);
      this.groupBox2.Controls.Add(this.tb_SnmpCommunity_Write);
      this.groupBox2.Controls.Add(this.label_snmp_trap_community);
      this.groupBox2.Controls.Add(this.label_SnmpCommunity_Write);
      this.groupBox2.Location = new System.Drawing.Point(8, 94);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(736, 135);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "SNMPv1/v2 Setup";
      // 
      // label_snmp_trap_community2
      // 
      this.label_snmp_trap_community2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label_snmp_trap_community2.Location = new System.Drawing.Point(492, 71);
      this.label_snmp_trap_community2.Name = "label_snmp_trap_community2";
      this.label_snmp_trap_community2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label_snmp_trap_community2.Size = new System.Drawing.Size(177, 34);
      this.label_snmp_trap_community2.TabIndex = 35;
      this.label_snmp_trap_community2.Text = "(max {0} chars, leave empty to use Read/Only community for traps)";
      this.label_snmp_trap_community2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // master_snmpaccess_snmp_trap_community
      // 
      this.master_snmpaccess_snmp_trap_community.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_trap_community.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_trap_community.Location = new System.Drawing.Point(6, 76);
      this.master_snmpaccess_snmp_trap_community.Name = "master_snmpaccess_snmp_trap_community";
      this.master_snmpaccess_snmp_trap_community.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_trap_community.TabIndex = 4;
      this.master_snmpaccess_snmp_trap_community.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_trap_community.Visible = false;
      // 
      // tb_snmp_trap_community
      // 
      this.tb_snmp_trap_community.HEXonly = false;
      this.tb_snmp_trap_community.IsEmptyAllowed = true;
      this.tb_snmp_trap_community.IsPassword = false;
      this.tb_snmp_trap_community.IsSpaceAllowed = true;
      this.tb_snmp_trap_community.Location = new System.Drawing.Point(197, 78);
      this.tb_snmp_trap_community.Name = "tb_snmp_trap_community";
      this.tb_snmp_trap_community.ShowToolTip = false;
      this.tb_snmp_trap_community.Size = new System.Drawing.Size(289, 20);
      this.tb_snmp_trap_community.TabIndex = 5;
      this.tb_snmp_trap_community.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_trap_community.ValidateOnTextChanged = false;
      // 
      // label_snmp_trap_community
      // 
      this.label_snmp_trap_community.Location = new System.Drawing.Point(38, 77);
      this.label_snmp_trap_community.Name = "label_snmp_trap_community";
      this.label_snmp_trap_community.Size = new System.Drawing.Size(128, 23);
      this.label_snmp_trap_community.TabIndex = 2;
      this.label_snmp_trap_community.Text = "Trap community:";
      this.label_snmp_trap_community.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBoxSnmpV3ReadOnly
      // 
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.bt_edit_snmpv3_ro_account);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.label6);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.tb_snmp_v3_ro_priv_password);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.tb_snmp_v3_ro_auth_password);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.master_snmpaccess_snmp_v3_ro_password);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.master_snmpaccess_snmp_v3_ro_username);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.tb_snmp_v3_ro_username);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.label4);
      this.groupBoxSnmpV3ReadOnly.Controls.Add(this.lb_privacy_ro_password);
      this.groupBoxSnmpV3ReadOnly.Location = new System.Drawing.Point(8, 380);
      this.groupBoxSnmpV3ReadOnly.Name = "groupBoxSnmpV3ReadOnly";
      this.groupBoxSnmpV3ReadOnly.Size = new System.Drawing.Size(736, 68);
      this.groupBoxSnmpV3ReadOnly.TabIndex = 3;
      this.groupBoxSnmpV3ReadOnly.TabStop = false;
      this.groupBoxSnmpV3ReadOnly.Text = "SNMPv3 Read/Only Account Setup";
      // 
      // bt_edit_snmpv3_ro_account
      // 
      this.bt_edit_snmpv3_ro_account.Location = new System.Drawing.Point(467, 15);
      this.bt_edit_snmpv3_ro_account.Name = "bt_edit_snmpv3_ro_account";
      this.bt_edit_snmpv3_ro_account.Size = new System.Drawing.Size(144, 23);
      this.bt_edit_snmpv3_ro_account.TabIndex = 54;
      this.bt_edit_snmpv3_ro_account.Text = "Edit SNMPv3 Account";
      this.bt_edit_snmpv3_ro_account.UseVisualStyleBackColor = true;
      this.bt_edit_snmpv3_ro_account.Click += new System.EventHandler(this.bt_edit_snmpv3_ro_account_Click);
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(38, 45);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(153, 23);
      this.label6.TabIndex = 40;
      this.label6.Text = "Authentication password:";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_snmp_v3_ro_priv_password
      // 
      this.tb_snmp_v3_ro_priv_password.HEXonly = false;
      this.tb_snmp_v3_ro_priv_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_ro_priv_password.IsPassword = true;
      this.tb_snmp_v3_ro_priv_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_ro_priv_password.Location = new System.Drawing.Point(467, 44);
      this.tb_snmp_v3_ro_priv_password.Name = "tb_snmp_v3_ro_priv_password";
      this.tb_snmp_v3_ro_priv_password.PasswordChar = '*';
      this.tb_snmp_v3_ro_priv_password.ShowToolTip = false;
      this.tb_snmp_v3_ro_priv_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_ro_priv_password.TabIndex = 4;
      this.tb_snmp_v3_ro_priv_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_ro_priv_password.ValidateOnTextChanged = false;
      // 
      // tb_snmp_v3_ro_auth_password
      // 
      this.tb_snmp_v3_ro_auth_password.HEXonly = false;
      this.tb_snmp_v3_ro_auth_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_ro_auth_password.IsPassword = true;
      this.tb_snmp_v3_ro_auth_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_ro_auth_password.Location = new System.Drawing.Point(197, 46);
      this.tb_snmp_v3_ro_auth_password.Name = "tb_snmp_v3_ro_auth_password";
      this.tb_snmp_v3_ro_auth_password.PasswordChar = '*';
      this.tb_snmp_v3_ro_auth_password.ShowToolTip = false;
      this.tb_snmp_v3_ro_auth_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_ro_auth_password.TabIndex = 3;
      this.tb_snmp_v3_ro_auth_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_ro_auth_password.ValidateOnTextChanged = false;
      // 
      // master_snmpaccess_snmp_v3_ro_password
      // 
      this.master_snmpaccess_snmp_v3_ro_password.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_ro_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_ro_password.Location = new System.Drawing.Point(6, 44);
      this.master_snmpaccess_snmp_v3_ro_password.Name = "master_snmpaccess_snmp_v3_ro_password";
      this.master_snmpaccess_snmp_v3_ro_password.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_ro_password.TabIndex = 2;
      this.master_snmpaccess_snmp_v3_ro_password.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_ro_password.Visible = false;
      // 
      // master_snmpaccess_snmp_v3_ro_username
      // 
      this.master_snmpaccess_snmp_v3_ro_username.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_ro_username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_ro_username.Location = new System.Drawing.Point(6, 18);
      this.master_snmpaccess_snmp_v3_ro_username.Name = "master_snmpaccess_snmp_v3_ro_username";
      this.master_snmpaccess_snmp_v3_ro_username.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_ro_username.TabIndex = 0;
      this.master_snmpaccess_snmp_v3_ro_username.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_ro_username.Visible = false;
      // 
      // tb_snmp_v3_ro_username
      // 
      this.tb_snmp_v3_ro_username.HEXonly = false;
      this.tb_snmp_v3_ro_username.IsEmptyAllowed = true;
      this.tb_snmp_v3_ro_username.IsPassword = false;
      this.tb_snmp_v3_ro_username.IsSpaceAllowed = false;
      this.tb_snmp_v3_ro_username.Location = new System.Drawing.Point(197, 20);
      this.tb_snmp_v3_ro_username.Name = "tb_snmp_v3_ro_username";
      this.tb_snmp_v3_ro_username.ShowToolTip = false;
      this.tb_snmp_v3_ro_username.Size = new System.Drawing.Size(255, 20);
      this.tb_snmp_v3_ro_username.TabIndex = 1;
      this.tb_snmp_v3_ro_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_ro_username.ValidateOnTextChanged = false;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(38, 19);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(128, 23);
      this.label4.TabIndex = 36;
      this.label4.Text = "Username:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lb_privacy_ro_password
      // 
      this.lb_privacy_ro_password.Location = new System.Drawing.Point(350, 43);
      this.lb_privacy_ro_password.Name = "lb_privacy_ro_password";
      this.lb_privacy_ro_password.Size = new System.Drawing.Size(99, 23);
      this.lb_privacy_ro_password.TabIndex = 40;
      this.lb_privacy_ro_password.Text = "Privacy password:";
      this.lb_privacy_ro_password.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lb_auth_password
      // 
      this.lb_auth_password.Location = new System.Drawing.Point(38, 42);
      this.lb_auth_password.Name = "lb_auth_password";
      this.lb_auth_password.Size = new System.Drawing.Size(153, 23);
      this.lb_auth_password.TabIndex = 48;
      this.lb_auth_password.Text = "Authentication password:";
      this.lb_auth_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_snmp_v3_rw_auth_password
      // 
      this.tb_snmp_v3_rw_auth_password.HEXonly = false;
      this.tb_snmp_v3_rw_auth_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_rw_auth_password.IsPassword = true;
      this.tb_snmp_v3_rw_auth_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_rw_auth_password.Location = new System.Drawing.Point(197, 43);
      this.tb_snmp_v3_rw_auth_password.Name = "tb_snmp_v3_rw_auth_password";
      this.tb_snmp_v3_rw_auth_password.PasswordChar = '*';
      this.tb_snmp_v3_rw_auth_password.ShowToolTip = false;
      this.tb_snmp_v3_rw_auth_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_rw_auth_password.TabIndex = 3;
      this.tb_snmp_v3_rw_auth_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_rw_auth_password.ValidateOnTextChanged = false;
      // 
      // master_snmpaccess_snmp_v3_rw_password
      // 
      this.master_snmpaccess_snmp_v3_rw_password.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_rw_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_rw_password.Location = new System.Drawing.Point(6, 41);
      this.master_snmpaccess_snmp_v3_rw_password.Name = "master_snmpaccess_snmp_v3_rw_password";
      this.master_snmpaccess_snmp_v3_rw_password.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_rw_password.TabIndex = 2;
      this.master_snmpaccess_snmp_v3_rw_password.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_rw_password.Visible = false;
      // 
      // master_snmpaccess_snmp_v3_rw_username
      // 
      this.master_snmpaccess_snmp_v3_rw_username.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_rw_username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_rw_username.Location = new System.Drawing.Point(6, 15);
      this.master_snmpaccess_snmp_v3_rw_username.Name = "master_snmpaccess_snmp_v3_rw_username";
      this.master_snmpaccess_snmp_v3_rw_username.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_rw_username.TabIndex = 0;
      this.master_snmpaccess_snmp_v3_rw_username.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_rw_username.Visible = false;
      // 
      // tb_snmp_v3_rw_username
      // 
      this.tb_snmp_v3_rw_username.HEXonly = false;
      this.tb_snmp_v3_rw_username.IsEmptyAllowed = true;
      this.tb_snmp_v3_rw_username.IsPassword = false;
      this.tb_snmp_v3_rw_username.IsSpaceAllowed = false;
      this.tb_snmp_v3_rw_username.Location = new System.Drawing.Point(197, 17);
      this.tb_snmp_v3_rw_username.Name = "tb_snmp_v3_rw_username";
      this.tb_snmp_v3_rw_username.ShowToolTip = false;
      this.tb_snmp_v3_rw_username.Size = new System.Drawing.Size(255, 20);
      this.tb_snmp_v3_rw_username.TabIndex = 1;
      this.tb_snmp_v3_rw_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_rw_username.ValidateOnTextChanged = false;
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(38, 16);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(128, 23);
      this.label12.TabIndex = 42;
      this.label12.Text = "Username:";
      this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBoxSnmpV3ReadWrite
      // 
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.lb_privacy_rw_password);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.tb_snmp_v3_rw_priv_password);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.bt_edit_snmpv3_rw_account);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.lb_auth_password);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.label12);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.tb_snmp_v3_rw_auth_password);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.tb_snmp_v3_rw_username);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.master_snmpaccess_snmp_v3_rw_password);
      this.groupBoxSnmpV3ReadWrite.Controls.Add(this.master_snmpaccess_snmp_v3_rw_username);
      this.groupBoxSnmpV3ReadWrite.Location = new System.Drawing.Point(8, 306);
      this.groupBoxSnmpV3ReadWrite.Name = "groupBoxSnmpV3ReadWrite";
      this.groupBoxSnmpV3ReadWrite.Size = new System.Drawing.Size(736, 68);
      this.groupBoxSnmpV3ReadWrite.TabIndex = 2;
      this.groupBoxSnmpV3ReadWrite.TabStop = false;
      this.groupBoxSnmpV3ReadWrite.Text = "SNMPv3 Read/Write Account Setup";
      // 
      // lb_privacy_rw_password
      // 
      this.lb_privacy_rw_password.Location = new System.Drawing.Point(350, 43);
      this.lb_privacy_rw_password.Name = "lb_privacy_rw_password";
      this.lb_privacy_rw_password.Size = new System.Drawing.Size(99, 23);
      this.lb_privacy_rw_password.TabIndex = 53;
      this.lb_privacy_rw_password.Text = "Privacy password:";
      this.lb_privacy_rw_password.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tb_snmp_v3_rw_priv_password
      // 
      this.tb_snmp_v3_rw_priv_password.HEXonly = false;
      this.tb_snmp_v3_rw_priv_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_rw_priv_password.IsPassword = true;
      this.tb_snmp_v3_rw_priv_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_rw_priv_password.Location = new System.Drawing.Point(467, 43);
      this.tb_snmp_v3_rw_priv_password.Name = "tb_snmp_v3_rw_priv_password";
      this.tb_snmp_v3_rw_priv_password.PasswordChar = '*';
      this.tb_snmp_v3_rw_priv_password.ShowToolTip = false;
      this.tb_snmp_v3_rw_priv_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_rw_priv_password.TabIndex = 52;
      this.tb_snmp_v3_rw_priv_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_rw_priv_password.ValidateOnTextChanged = false;
      // 
      // bt_edit_snmpv3_rw_account
      // 
      this.bt_edit_snmpv3_rw_account.Location = new System.Drawing.Point(467, 14);
      this.bt_edit_snmpv3_rw_account.Name = "bt_edit_snmpv3_rw_account";
      this.bt_edit_snmpv3_rw_account.Size = new System.Drawing.Size(144, 23);
      this.bt_edit_snmpv3_rw_account.TabIndex = 50;
      this.bt_edit_snmpv3_rw_account.Text = "Edit SNMPv3 Account";
      this.bt_edit_snmpv3_rw_account.UseVisualStyleBackColor = true;
      this.bt_edit_snmpv3_rw_account.Click += new System.EventHandler(this.bt_edit_password_Click);
      // 
      // groupBoxSnmpV3Flexible
      // 
      this.groupBoxSnmpV3Flexible.Controls.Add(this.bt_edit_snmpv3_flex_account);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.label_snmp_v3_flex_password);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.master_snmpaccess_snmp_v3_flex_access_mode);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.tb_snmp_v3_flex_priv_password);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.label_snmp_v3_flex_access_mode);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.tb_snmp_v3_flex_auth_password);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.comboBox_snmp_v3_flex_access_mode);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.label_snmp_v3_flex_username);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.master_snmpaccess_snmp_v3_flex_password);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.master_snmpaccess_snmp_v3_flex_username);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.lb_privacy_flex_password);
      this.groupBoxSnmpV3Flexible.Controls.Add(this.tb_snmp_v3_flex_username);
      this.groupBoxSnmpV3Flexible.Location = new System.Drawing.Point(8, 454);
      this.groupBoxSnmpV3Flexible.Name = "groupBoxSnmpV3Flexible";
      this.groupBoxSnmpV3Flexible.Size = new System.Drawing.Size(736, 101);
      this.groupBoxSnmpV3Flexible.TabIndex = 4;
      this.groupBoxSnmpV3Flexible.TabStop = false;
      this.groupBoxSnmpV3Flexible.Text = "SNMPv3 Flexible Account Setup";
      // 
      // bt_edit_snmpv3_flex_account
      // 
      this.bt_edit_snmpv3_flex_account.Location = new System.Drawing.Point(467, 43);
      this.bt_edit_snmpv3_flex_account.Name = "bt_edit_snmpv3_flex_account";
      this.bt_edit_snmpv3_flex_account.Size = new System.Drawing.Size(144, 23);
      this.bt_edit_snmpv3_flex_account.TabIndex = 55;
      this.bt_edit_snmpv3_flex_account.Text = "Edit SNMPv3 Account";
      this.bt_edit_snmpv3_flex_account.UseVisualStyleBackColor = true;
      this.bt_edit_snmpv3_flex_account.Click += new System.EventHandler(this.bt_edit_snmpv3_flex_account_Click);
      // 
      // label_snmp_v3_flex_password
      // 
      this.label_snmp_v3_flex_password.Location = new System.Drawing.Point(38, 71);
      this.label_snmp_v3_flex_password.Name = "label_snmp_v3_flex_password";
      this.label_snmp_v3_flex_password.Size = new System.Drawing.Size(153, 23);
      this.label_snmp_v3_flex_password.TabIndex = 49;
      this.label_snmp_v3_flex_password.Text = "Authentication password:";
      this.label_snmp_v3_flex_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // master_snmpaccess_snmp_v3_flex_access_mode
      // 
      this.master_snmpaccess_snmp_v3_flex_access_mode.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_flex_access_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_flex_access_mode.Location = new System.Drawing.Point(6, 17);
      this.master_snmpaccess_snmp_v3_flex_access_mode.Name = "master_snmpaccess_snmp_v3_flex_access_mode";
      this.master_snmpaccess_snmp_v3_flex_access_mode.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_flex_access_mode.TabIndex = 49;
      this.master_snmpaccess_snmp_v3_flex_access_mode.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_flex_access_mode.Visible = false;
      // 
      // tb_snmp_v3_flex_priv_password
      // 
      this.tb_snmp_v3_flex_priv_password.HEXonly = false;
      this.tb_snmp_v3_flex_priv_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_flex_priv_password.IsPassword = true;
      this.tb_snmp_v3_flex_priv_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_flex_priv_password.Location = new System.Drawing.Point(467, 72);
      this.tb_snmp_v3_flex_priv_password.Name = "tb_snmp_v3_flex_priv_password";
      this.tb_snmp_v3_flex_priv_password.PasswordChar = '*';
      this.tb_snmp_v3_flex_priv_password.ShowToolTip = false;
      this.tb_snmp_v3_flex_priv_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_flex_priv_password.TabIndex = 45;
      this.tb_snmp_v3_flex_priv_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_flex_priv_password.ValidateOnTextChanged = false;
      // 
      // label_snmp_v3_flex_access_mode
      // 
      this.label_snmp_v3_flex_access_mode.Location = new System.Drawing.Point(38, 18);
      this.label_snmp_v3_flex_access_mode.Name = "label_snmp_v3_flex_access_mode";
      this.label_snmp_v3_flex_access_mode.Size = new System.Drawing.Size(132, 23);
      this.label_snmp_v3_flex_access_mode.TabIndex = 51;
      this.label_snmp_v3_flex_access_mode.Text = "Flexible access mode:";
      this.label_snmp_v3_flex_access_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_snmp_v3_flex_auth_password
      // 
      this.tb_snmp_v3_flex_auth_password.HEXonly = false;
      this.tb_snmp_v3_flex_auth_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_flex_auth_password.IsPassword = true;
      this.tb_snmp_v3_flex_auth_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_flex_auth_password.Location = new System.Drawing.Point(197, 72);
      this.tb_snmp_v3_flex_auth_password.Name = "tb_snmp_v3_flex_auth_password";
      this.tb_snmp_v3_flex_auth_password.PasswordChar = '*';
      this.tb_snmp_v3_flex_auth_password.ShowToolTip = false;
      this.tb_snmp_v3_flex_auth_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_flex_auth_password.TabIndex = 44;
      this.tb_snmp_v3_flex_auth_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_flex_auth_password.ValidateOnTextChanged = false;
      // 
      // comboBox_snmp_v3_flex_access_mode
      // 
      this.comboBox_snmp_v3_flex_access_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_snmp_v3_flex_access_mode.Location = new System.Drawing.Point(197, 19);
      this.comboBox_snmp_v3_flex_access_mode.Name = "comboBox_snmp_v3_flex_access_mode";
      this.comboBox_snmp_v3_flex_access_mode.Size = new System.Drawing.Size(414, 21);
      this.comboBox_snmp_v3_flex_access_mode.TabIndex = 50;
      // 
      // label_snmp_v3_flex_username
      // 
      this.label_snmp_v3_flex_username.Location = new System.Drawing.Point(38, 45);
      this.label_snmp_v3_flex_username.Name = "label_snmp_v3_flex_username";
      this.label_snmp_v3_flex_username.Size = new System.Drawing.Size(128, 23);
      this.label_snmp_v3_flex_username.TabIndex = 46;
      this.label_snmp_v3_flex_username.Text = "Username:";
      this.label_snmp_v3_flex_username.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // master_snmpaccess_snmp_v3_flex_password
      // 
      this.master_snmpaccess_snmp_v3_flex_password.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_flex_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_flex_password.Location = new System.Drawing.Point(6, 70);
      this.master_snmpaccess_snmp_v3_flex_password.Name = "master_snmpaccess_snmp_v3_flex_password";
      this.master_snmpaccess_snmp_v3_flex_password.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_flex_password.TabIndex = 43;
      this.master_snmpaccess_snmp_v3_flex_password.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_flex_password.Visible = false;
      // 
      // master_snmpaccess_snmp_v3_flex_username
      // 
      this.master_snmpaccess_snmp_v3_flex_username.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_flex_username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_flex_username.Location = new System.Drawing.Point(6, 44);
      this.master_snmpaccess_snmp_v3_flex_username.Name = "master_snmpaccess_snmp_v3_flex_username";
      this.master_snmpaccess_snmp_v3_flex_username.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_flex_username.TabIndex = 41;
      this.master_snmpaccess_snmp_v3_flex_username.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_flex_username.Visible = false;
      // 
      // lb_privacy_flex_password
      // 
      this.lb_privacy_flex_password.Location = new System.Drawing.Point(350, 71);
      this.lb_privacy_flex_password.Name = "lb_privacy_flex_password";
      this.lb_privacy_flex_password.Size = new System.Drawing.Size(99, 23);
      this.lb_privacy_flex_password.TabIndex = 50;
      this.lb_privacy_flex_password.Text = "Privacy password:";
      this.lb_privacy_flex_password.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tb_snmp_v3_flex_username
      // 
      this.tb_snmp_v3_flex_username.HEXonly = false;
      this.tb_snmp_v3_flex_username.IsEmptyAllowed = true;
      this.tb_snmp_v3_flex_username.IsPassword = false;
      this.tb_snmp_v3_flex_username.IsSpaceAllowed = false;
      this.tb_snmp_v3_flex_username.Location = new System.Drawing.Point(197, 46);
      this.tb_snmp_v3_flex_username.Name = "tb_snmp_v3_flex_username";
      this.tb_snmp_v3_flex_username.ShowToolTip = false;
      this.tb_snmp_v3_flex_username.Size = new System.Drawing.Size(255, 20);
      this.tb_snmp_v3_flex_username.TabIndex = 42;
      this.tb_snmp_v3_flex_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_flex_username.ValidateOnTextChanged = false;
      // 
      // groupBoxSnmpV3TrapAccount
      // 
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.label1);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.tb_snmp_v3_trap_priv_password);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.bt_edit_snmpv3_trap_account);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.lb_SNMPv3_trap_password);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.lb_SNMPv3_trap_username);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.tb_snmp_v3_trap_auth_password);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.tb_snmp_v3_trap_username);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.master_snmpaccess_snmp_v3_trap_password);
      this.groupBoxSnmpV3TrapAccount.Controls.Add(this.master_snmpaccess_snmp_v3_trap_username);
      this.groupBoxSnmpV3TrapAccount.Location = new System.Drawing.Point(8, 568);
      this.groupBoxSnmpV3TrapAccount.Name = "groupBoxSnmpV3TrapAccount";
      this.groupBoxSnmpV3TrapAccount.Size = new System.Drawing.Size(736, 68);
      this.groupBoxSnmpV3TrapAccount.TabIndex = 5;
      this.groupBoxSnmpV3TrapAccount.TabStop = false;
      this.groupBoxSnmpV3TrapAccount.Text = "SNMPv3 Trap Account Setup";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(350, 43);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(99, 23);
      this.label1.TabIndex = 53;
      this.label1.Text = "Privacy password:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tb_snmp_v3_trap_priv_password
      // 
      this.tb_snmp_v3_trap_priv_password.HEXonly = false;
      this.tb_snmp_v3_trap_priv_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_trap_priv_password.IsPassword = true;
      this.tb_snmp_v3_trap_priv_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_trap_priv_password.Location = new System.Drawing.Point(467, 43);
      this.tb_snmp_v3_trap_priv_password.Name = "tb_snmp_v3_trap_priv_password";
      this.tb_snmp_v3_trap_priv_password.PasswordChar = '*';
      this.tb_snmp_v3_trap_priv_password.ShowToolTip = false;
      this.tb_snmp_v3_trap_priv_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_trap_priv_password.TabIndex = 52;
      this.tb_snmp_v3_trap_priv_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_trap_priv_password.ValidateOnTextChanged = false;
      // 
      // bt_edit_snmpv3_trap_account
      // 
      this.bt_edit_snmpv3_trap_account.Location = new System.Drawing.Point(467, 14);
      this.bt_edit_snmpv3_trap_account.Name = "bt_edit_snmpv3_trap_account";
      this.bt_edit_snmpv3_trap_account.Size = new System.Drawing.Size(144, 23);
      this.bt_edit_snmpv3_trap_account.TabIndex = 50;
      this.bt_edit_snmpv3_trap_account.Text = "Edit SNMPv3 Account";
      this.bt_edit_snmpv3_trap_account.UseVisualStyleBackColor = true;
      this.bt_edit_snmpv3_trap_account.Click += new System.EventHandler(this.bt_edit_snmpv3_trap_account_Click);
      // 
      // lb_SNMPv3_trap_password
      // 
      this.lb_SNMPv3_trap_password.Location = new System.Drawing.Point(38, 42);
      this.lb_SNMPv3_trap_password.Name = "lb_SNMPv3_trap_password";
      this.lb_SNMPv3_trap_password.Size = new System.Drawing.Size(153, 23);
      this.lb_SNMPv3_trap_password.TabIndex = 48;
      this.lb_SNMPv3_trap_password.Text = "Authentication password:";
      this.lb_SNMPv3_trap_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lb_SNMPv3_trap_username
      // 
      this.lb_SNMPv3_trap_username.Location = new System.Drawing.Point(38, 16);
      this.lb_SNMPv3_trap_username.Name = "lb_SNMPv3_trap_username";
      this.lb_SNMPv3_trap_username.Size = new System.Drawing.Size(128, 23);
      this.lb_SNMPv3_trap_username.TabIndex = 42;
      this.lb_SNMPv3_trap_username.Text = "Username:";
      this.lb_SNMPv3_trap_username.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_snmp_v3_trap_auth_password
      // 
      this.tb_snmp_v3_trap_auth_password.HEXonly = false;
      this.tb_snmp_v3_trap_auth_password.IsEmptyAllowed = true;
      this.tb_snmp_v3_trap_auth_password.IsPassword = true;
      this.tb_snmp_v3_trap_auth_password.IsSpaceAllowed = false;
      this.tb_snmp_v3_trap_auth_password.Location = new System.Drawing.Point(197, 43);
      this.tb_snmp_v3_trap_auth_password.Name = "tb_snmp_v3_trap_auth_password";
      this.tb_snmp_v3_trap_auth_password.PasswordChar = '*';
      this.tb_snmp_v3_trap_auth_password.ShowToolTip = false;
      this.tb_snmp_v3_trap_auth_password.Size = new System.Drawing.Size(144, 20);
      this.tb_snmp_v3_trap_auth_password.TabIndex = 3;
      this.tb_snmp_v3_trap_auth_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_trap_auth_password.ValidateOnTextChanged = false;
      // 
      // tb_snmp_v3_trap_username
      // 
      this.tb_snmp_v3_trap_username.HEXonly = false;
      this.tb_snmp_v3_trap_username.IsEmptyAllowed = true;
      this.tb_snmp_v3_trap_username.IsPassword = false;
      this.tb_snmp_v3_trap_username.IsSpaceAllowed = false;
      this.tb_snmp_v3_trap_username.Location = new System.Drawing.Point(197, 17);
      this.tb_snmp_v3_trap_username.Name = "tb_snmp_v3_trap_username";
      this.tb_snmp_v3_trap_username.ShowToolTip = false;
      this.tb_snmp_v3_trap_username.Size = new System.Drawing.Size(255, 20);
      this.tb_snmp_v3_trap_username.TabIndex = 1;
      this.tb_snmp_v3_trap_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
      this.tb_snmp_v3_trap_username.ValidateOnTextChanged = false;
      // 
      // master_snmpaccess_snmp_v3_trap_password
      // 
      this.master_snmpaccess_snmp_v3_trap_password.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_trap_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_trap_password.Location = new System.Drawing.Point(6, 41);
      this.master_snmpaccess_snmp_v3_trap_password.Name = "master_snmpaccess_snmp_v3_trap_password";
      this.master_snmpaccess_snmp_v3_trap_password.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_trap_password.TabIndex = 2;
      this.master_snmpaccess_snmp_v3_trap_password.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_trap_password.Visible = false;
      // 
      // master_snmpaccess_snmp_v3_trap_username
      // 
      this.master_snmpaccess_snmp_v3_trap_username.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_trap_username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_trap_username.Location = new System.Drawing.Point(6, 15);
      this.master_snmpaccess_snmp_v3_trap_username.Name = "master_snmpaccess_snmp_v3_trap_username";
      this.master_snmpaccess_snmp_v3_trap_username.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_trap_username.TabIndex = 0;
      this.master_snmpaccess_snmp_v3_trap_username.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_trap_username.Visible = false;
      // 
      // groupBoxSnmpV3GlobalSetup
      // 
      this.groupBoxSnmpV3GlobalSetup.Controls.Add(this.label2);
      this.groupBoxSnmpV3GlobalSetup.Controls.Add(this.lb_SNMPv3_global_engine_id);
      this.groupBoxSnmpV3GlobalSetup.Controls.Add(this.tb_snmp_v3_global_engine_id);
      this.groupBoxSnmpV3GlobalSetup.Controls.Add(this.master_snmpaccess_snmp_v3_global_engine_id);
      this.groupBoxSnmpV3GlobalSetup.Location = new System.Drawing.Point(8, 235);
      this.groupBoxSnmpV3GlobalSetup.Name = "groupBoxSnmpV3GlobalSetup";
      this.groupBoxSnmpV3GlobalSetup.Size = new System.Drawing.Size(736, 65);
      this.groupBoxSnmpV3GlobalSetup.TabIndex = 6;
      this.groupBoxSnmpV3GlobalSetup.TabStop = false;
      this.groupBoxSnmpV3GlobalSetup.Text = "SNMPv3 Global Setup";
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.Location = new System.Drawing.Point(197, 40);
      this.label2.Name = "label2";
      this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label2.Size = new System.Drawing.Size(414, 23);
      this.label2.TabIndex = 43;
      this.label2.Text = "(max 64 chars / 32 bytes, leavy empty to use default MAC based Engine ID)";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lb_SNMPv3_global_engine_id
      // 
      this.lb_SNMPv3_global_engine_id.Location = new System.Drawing.Point(38, 16);
      this.lb_SNMPv3_global_engine_id.Name = "lb_SNMPv3_global_engine_id";
      this.lb_SNMPv3_global_engine_id.Size = new System.Drawing.Size(128, 23);
      this.lb_SNMPv3_global_engine_id.TabIndex = 42;
      this.lb_SNMPv3_global_engine_id.Text = "Engine ID:";
      this.lb_SNMPv3_global_engine_id.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tb_snmp_v3_global_engine_id
      // 
      this.tb_snmp_v3_global_engine_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tb_snmp_v3_global_engine_id.HEXonly = true;
      this.tb_snmp_v3_global_engine_id.IsEmptyAllowed = true;
      this.tb_snmp_v3_global_engine_id.IsPassword = false;
      this.tb_snmp_v3_global_engine_id.IsSpaceAllowed = false;
      this.tb_snmp_v3_global_engine_id.Location = new System.Drawing.Point(197, 17);
      this.tb_snmp_v3_global_engine_id.MaxLength = 64;
      this.tb_snmp_v3_global_engine_id.Name = "tb_snmp_v3_global_engine_id";
      this.tb_snmp_v3_global_engine_id.ShowToolTip = false;
      this.tb_snmp_v3_global_engine_id.Size = new System.Drawing.Size(472, 20);
      this.tb_snmp_v3_global_engine_id.TabIndex = 1;
      this.tb_snmp_v3_global_engine_id.ToolTipText = "a-f A-F 0-9";
      this.tb_snmp_v3_global_engine_id.ValidateOnTextChanged = true;
      // 
      // master_snmpaccess_snmp_v3_global_engine_id
      // 
      this.master_snmpaccess_snmp_v3_global_engine_id.BackColor = System.Drawing.SystemColors.Control;
      this.master_snmpaccess_snmp_v3_global_engine_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.master_snmpaccess_snmp_v3_global_engine_id.Location = new System.Drawing.Point(6, 15);
      this.master_snmpaccess_snmp_v3_global_engine_id.Name = "master_snmpaccess_snmp_v3_global_engine_id";
      this.master_snmpaccess_snmp_v3_global_engine_id.Size = new System.Drawing.Size(16, 24);
      this.master_snmpaccess_snmp_v3_global_engine_id.TabIndex = 0;
      this.master_snmpaccess_snmp_v3_global_engine_id.UseVisualStyleBackColor = false;
      this.master_snmpaccess_snmp_v3_global_engine_id.Visible = false;
      // 
      // TabPage_SNMPAccess
      // 
      this.AutoScroll = true;
      this.Controls.Add(this.groupBoxSnmpV3GlobalSetup);
      this.Controls.Add(this.groupBoxSnmpV3TrapAccount);
      this.Controls.Add(this.groupBoxSnmpV3Flexible);
      this.Controls.Add(this.groupBoxSnmpV3ReadWrite);
      this.Controls.Add(this.groupBoxSnmpV3ReadOnly);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Name = "TabPage_SNMPAccess";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.Size = new System.Drawing.Size(752, 646);
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBoxSnmpV3ReadOnly.ResumeLayout(false);
      this.groupBoxSnmpV3ReadOnly.PerformLayout();
      this.groupBoxSnmpV3ReadWrite.ResumeLayout(false);
      this.groupBoxSnmpV3ReadWrite.PerformLayout();
      this.groupBoxSnmpV3Flexible.ResumeLayout(false);
      this.groupBoxSnmpV3Flexible.PerformLayout();
      this.groupBoxSnmpV3TrapAccount.ResumeLayout(false);
      this.groupBoxSnmpV3TrapAccount.PerformLayout();
      this.groupBoxSnmpV3GlobalSetup.ResumeLayout(false);
      this.groupBoxSnmpV3GlobalSetup.PerformLayout();
      this.ResumeLayout(false);

		}

    #region Fields

    /// <summary>
    /// Container created first in InitializeComponent and handed to each UnifiedTextbox; Dispose
    /// releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    private UnifiedTextbox tb_SnmpCommunity_Read;
    private MasterCheckBox master_snmpaccess_SnmpCommunity_Read;
    private System.Windows.Forms.ComboBox comboBox_snmp_mac_table_mode;
    private MasterCheckBox master_snmpaccess_Snmp_access_mode;
    private System.Windows.Forms.Label label_snmp_mac_table_mode;
    private MasterCheckBox master_snmpaccess_mac_table_mode;
    private System.Windows.Forms.Label label_Snmp_access_mode;
    private System.Windows.Forms.ComboBox comboBox_Snmp_access_mode;
    private System.Windows.Forms.Label label_SnmpCommunity_Write;
    private UnifiedTextbox tb_SnmpCommunity_Write;
    private System.Windows.Forms.Label label_SnmpCommunity_Read2;
    private MasterCheckBox master_snmpaccess_SnmpCommunity_Write;
    private System.Windows.Forms.Label label_SnmpCommunity_Write2;
    private System.Windows.Forms.Label label_SnmpCommunity_Read;
    private MasterCheckBox master_snmpaccess_snmp_protocol_version;
    private System.Windows.Forms.Label label_snmp_protocol_version;
    private System.Windows.Forms.ComboBox comboBox_snmp_protocol_version;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBoxSnmpV3ReadOnly;
    private System.Windows.Forms.Label label_snmp_trap_community2;
    private MasterCheckBox master_snmpaccess_snmp_trap_community;
    private UnifiedTextbox tb_snmp_trap_community;
    private System.Windows.Forms.Label label_snmp_trap_community;
    private System.Windows.Forms.Label lb_auth_password;
    private UnifiedTextbox tb_snmp_v3_rw_auth_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_rw_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_rw_username;
    private UnifiedTextbox tb_snmp_v3_rw_username;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label lb_privacy_ro_password;
    private System.Windows.Forms.Label label6;
    private UnifiedTextbox tb_snmp_v3_ro_priv_password;
    private UnifiedTextbox tb_snmp_v3_ro_auth_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_ro_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_ro_username;
    private UnifiedTextbox tb_snmp_v3_ro_username;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.GroupBox groupBoxSnmpV3ReadWrite;
    private System.Windows.Forms.GroupBox groupBoxSnmpV3Flexible;
    private MasterCheckBox master_snmpaccess_snmp_v3_flex_access_mode;
    private System.Windows.Forms.Label label_snmp_v3_flex_access_mode;
    private System.Windows.Forms.ComboBox comboBox_snmp_v3_flex_access_mode;
    private System.Windows.Forms.Label label_snmp_v3_flex_password;
    private UnifiedTextbox tb_snmp_v3_flex_priv_password;
    private UnifiedTextbox tb_snmp_v3_flex_auth_password;
    private System.Windows.Forms.Label label_snmp_v3_flex_username;
    private MasterCheckBox master_snmpaccess_snmp_v3_flex_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_flex_username;
    private System.Windows.Forms.Label lb_privacy_flex_password;
    private UnifiedTextbox tb_snmp_v3_flex_username;
    private System.Windows.Forms.Button bt_edit_snmpv3_rw_account;
    private System.Windows.Forms.Label lb_privacy_rw_password;
    private UnifiedTextbox tb_snmp_v3_rw_priv_password;
    private System.Windows.Forms.Button bt_edit_snmpv3_ro_account;
    private System.Windows.Forms.Button bt_edit_snmpv3_flex_account;
    private System.Windows.Forms.GroupBox groupBoxSnmpV3TrapAccount;
    private System.Windows.Forms.Label label1;
    private UnifiedTextbox tb_snmp_v3_trap_priv_password;
    private System.Windows.Forms.Button bt_edit_snmpv3_trap_account;
    private System.Windows.Forms.Label lb_SNMPv3_trap_password;
    private System.Windows.Forms.Label lb_SNMPv3_trap_username;
    private UnifiedTextbox tb_snmp_v3_trap_auth_password;
    private UnifiedTextbox tb_snmp_v3_trap_username;
    private MasterCheckBox master_snmpaccess_snmp_v3_trap_password;
    private MasterCheckBox master_snmpaccess_snmp_v3_trap_username;
    private System.Windows.Forms.GroupBox groupBoxSnmpV3GlobalSetup;
    private System.Windows.Forms.Label lb_SNMPv3_global_engine_id;
    private UnifiedTextbox tb_snmp_v3_global_engine_id;
    private MasterCheckBox master_snmpaccess_snmp_v3_global_engine_id;
    private System.Windows.Forms.Label label2;
    #endregion
  }

}
