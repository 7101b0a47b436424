/*
 * Builds and runs the "Agent" tab of a device configuration editor, which edits a device's name,
 * location, contact, domain, reset action, memory card mode, life packet rate, basic configurator
 * access and configuration switch modes. MyTabPage_Load fills the controls once from the shared
 * cfg object, offering only the options whose capability bits are set, and then attaches the
 * change handlers. SaveValues writes the controls back into the same cfg object. In Master editor
 * mode, extra controls choose a CSV file and a method for taking names from it by MAC address, and
 * those choices are kept in the AgentMaster store. The reset action and memory card combo boxes
 * remember their previous value so that a cancelled warning can restore it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.utils;
using Globals = RalreTra.Controller.Globals.Globals;
using Converter = RalreTra.Controller.Utils.Converter;
using IApplicationState = RalreTra.Common.Interfaces.IApplicationState;
using LoginViewModel = RalreTra.Application.Controls.ViewModel.User.LoginViewModel;
using Domain = RalreTra.Domain.Domain;
using ResourcesMessageBox = RalreTra.Controller.Resources.ResourcesMessageBox;
using Checks = RalreTra.Controller.Utils.Checks;
using TextDefines = RalreTra.Controller.Classes.TextDefines;

namespace NORVIDOR.gui.Editor
{
	public class TabPage_Agent : MyTabPage
	{
		/// <summary>
		/// Per-key store for Master editor mode; SaveMasterValues writes the name file and method
		/// into MasterConfigValues and then calls Save_Values.
		/// </summary>
		private readonly RalreTra.Common.MasterConfig.AgentMaster Master;
		private bool UseDHCP;
		/// <summary>
		/// Memory card mode captured when the combo box gains focus, and after each change, so that
		/// a cancelled "Permanently Disabled" warning can restore it.
		/// </summary>
		private byte PrevMemoryCardModeValue;
		/// <summary>
		/// Reset action captured on focus and after each change, so that a cancelled
		/// factory-default warning can restore the earlier choice.
		/// </summary>
		private byte PrevResetActionValue;
		/// <summary>
		/// True when the selected reset action is one of the reboot values listed in
		/// SetRebootActionMarker; other code can read it but only this class sets it.
		/// </summary>
		public bool RebootActionIsSet { get; private set; }

		/// <summary>
		/// Owns the UnifiedTextbox components and is disposed in Dispose.
		/// </summary>
		private IContainer components;
		private MasterCheckBox master_agent_reset_action;
		private GroupBox groupBox1;
		private Label label14;
		private Label label_Name;
		private Label label13;
		private MasterCheckBox master_agent_Contact;
		private Label label_Name2;
		private MasterCheckBox master_agent_Location;
		private UnifiedTextbox tb_Contact;
		private Label label7;
		private UnifiedTextbox tb_Name;
		private UnifiedTextbox tb_Location;
		private Label label6;
		private GroupBox groupBox2;
		private Label label8;
		private ComboBox comboBox_Life_Paket_Rate;
		private MasterCheckBox master_agent_Life_Paket_Rate;
		private GroupBox groupBoxSwitchReset;
		private MasterCheckBox master_agent_Name;
		private Button btn_GetName;
		private ComboBox comboBox_editor_getname;
		private TextBox tb_editor_name;
		private Label label_EditorName;
		private Label label_EditorFilename;
		private Label label1;
		private MasterCheckBox master_agent_Domain;
		private UnifiedTextbox tb_Domain;
		private Label label4;
		private Button btn_OpenFile;
		private GroupBox groupBox7;
		private Label label_dip_factory_reset_mode;
		private Label label_dip_fixed_ip_mode;
		private MasterCheckBox master_agent_dip_factory_reset_mode;
		private MasterCheckBox master_agent_dip_fixed_ip_mode;
		private ComboBox comboBox_dip_factory_reset_mode;
		private ComboBox comboBox_dip_fixed_ip_mode;
		private Label label_basic_configurator_mode;
		private ComboBox comboBox_basic_configurator_mode;
		private Label label_memory_card_mode;
		private MasterCheckBox master_agent_memory_card_mode;
		private ComboBox comboBox_memory_card_mode;
		private Label label_reset_action;
		private ComboBox comboBox_reset_action;

		#region Construction and Destruction
		/// <summary>
		/// InitializeComponent must run first because every later step, including the load, reads
		/// these controls; RebootActionIsSet stays false until InitValues marks the stored reset
		/// action.
		/// </summary>
		public TabPage_Agent(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref RalreTra.Common.MasterConfig.AgentMaster master)
			: base(editorForm, ref cfg, ref norvoNia)
		{
            InitializeComponent();
			Master = master;
			UseDHCP = Converter.IsByteValueTrue(cfg.cfg_All.IPCfg.use_dhcp);
			RebootActionIsSet = false;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		/// <summary>
		/// The TabDisplayed guard limits the fill-and-wire block to the first load, while the
		/// client-server access check runs on every load. InitValues runs before InitEvents so that
		/// the selections it sets do not raise the warning dialogs or overwrite the Prev* values.
		/// </summary>
		public override bool MyTabPage_Load()
		{
			if (!TabDisplayed)
			{
				groupBoxSwitchReset.Visible = EditorType != Editor.EditorTypeValues.Bootp;
				// InitValues and SaveValues read and write the domain only when this box is
				// enabled, so the firmware version check here decides whether the domain is
				// touched at all.
				tb_Domain.Enabled = cfg.cfg_Cap.Global_Cap_FW_Version >= 361;
				
				InitRules();
				try
				{
					InitValues();
				}
				catch(Exception)
				{
					// When filling fails the method returns false before events, master state and
					// visibility are set up.
					MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
					return false;
				}
				InitEvents();
				InitMaster();

				tb_Name.Visible = (EditorType == Editor.EditorTypeValues.Normal);
				label_Name.Visible = (EditorType == Editor.EditorTypeValues.Normal);
				label_Name2.Visible = (EditorType == Editor.EditorTypeValues.Normal);
				label_EditorName.Visible = (EditorType == Editor.EditorTypeValues.Master);
				label_EditorFilename.Visible = (EditorType == Editor.EditorTypeValues.Master);
				comboBox_editor_getname.Visible = (EditorType == Editor.EditorTypeValues.Master);
				btn_GetName.Visible = (EditorType == Editor.EditorTypeValues.Master);
				btn_OpenFile.Visible = (EditorType == Editor.EditorTypeValues.Master);
				tb_editor_name.Visible = (EditorType == Editor.EditorTypeValues.Master);
			}

			if (Globals.ClientServer)
			{
				// Editing stays open if the current user's editor pages include the code "Agent"
				// or the user is an admin; otherwise every control on the page is disabled.
				var enable = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "Agent")
						   || CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

				if (!enable)
					EnableControlsToUser(Controls, enable);
			}


			return base.MyTabPage_Load();
		}

		/// <summary>
		/// Fills each combo box with label/byte pairs and selects the stored cfg value. Options
		/// depend on capability bits. For example, with Global_Cap_8 bit 0x800 set and
		/// Global_Cap_12 bit 0x80 clear, value 10 is not offered and value 5 gets the shorter label
		/// without the memory card.
		/// </summary>
		private void InitValues()
		{
			var resetAction = new ComboBoxDataTableObject("reset_action", ref comboBox_reset_action);
			resetAction.AddValue("None", 1);
			resetAction.AddValue("Reboot (Cold Start)", 0);
			// Every factory-default and counter-reset entry needs Global_Cap_8 bit 0x800; only
			// "None", cold start and the backup firmware switch are offered without it.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_13, 0x2000))
			{
				resetAction.AddValue("Reboot with Factory Default", 12);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800))
			{
				resetAction.AddValue("Reboot with Factory Default (Except IP Parameters)", 6);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 0x8000))
			{
				resetAction.AddValue("Reboot with customer default settings", 8);
				resetAction.AddValue("Reboot without customer reboot settings", 9);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800))
			{
				resetAction.AddValue("Reset Total Boots Counter", 2);
				resetAction.AddValue("Reset Port Counters", 7);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_4, 0x4000))
			{
				resetAction.AddValue("Reset Total Operation Time", 3);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800))
			{
				resetAction.AddValue("Reset Local Logging", 4);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_12, 0x80))
			{
				resetAction.AddValue("Reset Firmware on Memory Card", 10);
			}

			// Both branches need bit 0x800, so value 5 appears at most once, with a label that
			// matches whether value 10 is offered.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_12, 0x80))
			{
				resetAction.AddValue(
					"Reset Total Boots Counter, Port Counters, Total Operation Time, Local Logging and Firmware on Memory Card",
					5);
			}
			else if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x800) &&
			    !Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_12, 0x80))
			{
				resetAction.AddValue(
					"Reset Total Boots Counter, Port Counters, Total Operation Time and Local Logging",
					5);
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_12, 0x08))
			{
				resetAction.AddValue("Switch to backup firmware", 11);
			}

			comboBox_reset_action.SelectedValue = cfg.cfg_Ext.Reset_Action;
			// The marker starts from the stored config value, because the change handler is not
			// attached yet.
			SetRebootActionMarker(cfg.cfg_Ext.Reset_Action);

			// When the capability check fails, both the label and the combo box are disabled, so
			// SaveValues leaves memory_card_mode unchanged.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x1000) &&
				Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_4, 0x100))
			{
				var memoryCardMode = new ComboBoxDataTableObject("memory_card_mode", ref comboBox_memory_card_mode);

				// With Global_Cap_8 bit 0x200 set, the list holds only "Permanently Disabled" and
				// the box is disabled, so the stored value is shown but never saved.
				if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x200))
				{
					comboBox_memory_card_mode.Enabled = false;
				}
				else
				{
					memoryCardMode.AddValue("Enabled", 0);
					if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x08))
					{
						memoryCardMode.AddValue("Enabled with AES-256 encryption", 3);
					}

					if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x04))
					{
						memoryCardMode.AddValue("Enabled with AES-256 encryption and Firmware storage", 4);
					}

					memoryCardMode.AddValue("Disabled", 1);
				}

				memoryCardMode.AddValue("Permanently Disabled", 2);
				comboBox_memory_card_mode.SelectedValue = cfg.cfg_Ext.memory_card_mode;

			}
			else
			{
				comboBox_memory_card_mode.Enabled = false;
				label_memory_card_mode.Enabled = false;
			}

			tb_Name.Text = Converter.CharArr2String(cfg.cfg_All.SwIdent.Name);
			tb_Location.Text = Converter.CharArr2String(cfg.cfg_All.SwIdent.Location);
			tb_Contact.Text = Converter.CharArr2String(cfg.cfg_All.SwIdent.Contact);
			// Relies on MyTabPage_Load having set tb_Domain.Enabled from the firmware version
			// before this method runs.
			if (tb_Domain.Enabled)
			{
				tb_Domain.Text = Converter.CharArr2String(cfg.cfg_Ext.domain_name);
				
			}

			// Rates 0x00 to 0x04 are always offered; 0x05 needs Global_Cap_8 bit 0x4000, which is
			// the same bit that enables the basic configurator mode below.
			var liftPacketMode = new ComboBoxDataTableObject("Life_Paket_Rate", ref comboBox_Life_Paket_Rate);
			liftPacketMode.AddValue("1 min", 0x00);
			liftPacketMode.AddValue("10 min", 0x01);
			liftPacketMode.AddValue("1 hour", 0x02);
			liftPacketMode.AddValue("10 hour", 0x03);
			liftPacketMode.AddValue("Disable Life Packets only", 0x04);
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_8, 0x4000))
			{
				liftPacketMode.AddValue("Disable Life and Autodiscover Packets", 0x05);
			}
			comboBox_Life_Paket_Rate.SelectedValue = cfg.cfg_Ext.Life_Paket_Rate;

			
			if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, 0x4000))
			{
				var basicConfiguratorMode = new ComboBoxDataTableObject("basic_configurator_mode", ref comboBox_basic_configurator_mode);
				basicConfiguratorMode.AddValue("Enabled", 0);
				basicConfiguratorMode.AddValue("Disabled", 1);
				comboBox_basic_configurator_mode.SelectedValue = cfg.cfg_Ext.basic_configurator_mode;
			}
			else
			{
				comboBox_basic_configurator_mode.Enabled = false;
				label_basic_configurator_mode.Enabled = false;
			}

			// Both switch modes depend on Global_Cap_3 bit 0x80, and SaveValues checks that bit
			// rather than Enabled before writing them back.
			if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 0x80))
			{
				var dipFixedIpMode = new ComboBoxDataTableObject("dip_fixed_ip_mode", ref comboBox_dip_fixed_ip_mode);
				dipFixedIpMode.AddValue("Enabled", 0);
				dipFixedIpMode.AddValue("Disabled", 1);
				comboBox_dip_fixed_ip_mode.SelectedValue = cfg.cfg_Ext.dip_fixed_ip_mode;
			}
			else
			{
				comboBox_dip_fixed_ip_mode.Enabled = false;
				label_dip_fixed_ip_mode.Enabled = false;
			}

			if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 0x80))
			{
				var dipFactoryResetMode = new ComboBoxDataTableObject("dip_factory_reset_mode", ref comboBox_dip_factory_reset_mode);
				dipFactoryResetMode.AddValue("Enabled", 0);
				dipFactoryResetMode.AddValue("Disabled", 1);
				comboBox_dip_factory_reset_mode.SelectedValue = cfg.cfg_Ext.dip_factory_reset_mode;
			}
			else
			{
				comboBox_dip_factory_reset_mode.Enabled = false;
				label_dip_factory_reset_mode.Enabled = false;
			}

			// In Master mode the name-source combo box lists eight CSV layouts that differ in MAC
			// format and in how many of Name, Location, Contact and Domain the file supplies. The
			// enum values are kept in a string column, and Enum.Parse in DisplayLocation turns
			// them back into the enum.
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				var dt = new DataTable("Editor-GetName");
				dt.Columns.Add("Text");
				dt.Columns.Add("Value", typeof (string));
				dt.Rows.Add("Get Name from CSV file by MAC Address (xx:xx:xx:xx:xx:xx;Name)", TextDefines.MgtAgentGetName_Values.GetName);
				dt.Rows.Add("Get Name from CSV file by MAC Address (xxxxxxxxxxxx;Name)", TextDefines.MgtAgentGetName_Values.GetNameNormal);
				dt.Rows.Add("Get Name/Location from CSV file by MAC Address (xx:xx:xx:xx:xx:xx;Name;Location)", TextDefines.MgtAgentGetName_Values.GetName_Location);
				dt.Rows.Add("Get Name/Location from CSV file by MAC Address (xxxxxxxxxxxx;Name;Location)", TextDefines.MgtAgentGetName_Values.GetName_LocationNormal);
				dt.Rows.Add("Get Name/Location/Contact from CSV file by MAC Address (xx:xx:xx:xx:xx:xx;Name;Location;Contact)", TextDefines.MgtAgentGetName_Values.GetName_Location_Contact);
				dt.Rows.Add("Get Name/Location/Contact from CSV file by MAC Address (xxxxxxxxxxxx;Name;Location;Contact)", TextDefines.MgtAgentGetName_Values.GetName_Location_ContactNormal);
				dt.Rows.Add("Get Name/Location/Contact/Domain from CSV file by MAC Address (xx:xx:xx:xx:xx:xx;Name;Location;Contact;Domain)", TextDefines.MgtAgentGetName_Values.GetName_Location_Contact_Domain);
				dt.Rows.Add("Get Name/Location/Contact/Domain from CSV file by MAC Address (xxxxxxxxxxxx;Name;Location;Contact;Domain)", TextDefines.MgtAgentGetName_Values.GetName_Location_Contact_DomainNormal);

				comboBox_editor_getname.DataSource = dt;
				comboBox_editor_getname.DisplayMember = "Text";
				comboBox_editor_getname.ValueMember = "Value";

				// Restores the saved method and applies its locks. If master_agent_Name is not
				// checked yet, DisplayLocation takes its early path and leaves all three boxes
				// enabled.
				if (Master.MasterConfigValues.ContainsKey("value_agent_Name_Method"))
				{
					comboBox_editor_getname.SelectedValue = Master.MasterConfigValues["value_agent_Name_Method"];
					DisplayLocation((string)comboBox_editor_getname.SelectedValue);
				}
				if (Master.MasterConfigValues.ContainsKey("value_agent_Name_File"))
				{
					tb_editor_name.Text = (string)Master.MasterConfigValues["value_agent_Name_File"];
				}
			}
		}

		/// <summary>
		/// The 50-character limit matches the length passed to String2Char in SaveValues and the
		/// "(max 50 chars)" labels.
		/// </summary>
		private void InitRules()
		{
			tb_Name.MaxLength = 50;
			tb_Location.MaxLength = 50;
			tb_Contact.MaxLength = 50;
			tb_Domain.MaxLength = 50;
		}

		/// <summary>
		/// Attaches the per-control handlers after the values are set. Enter captures the current
		/// value and SelectedIndexChanged may ask for confirmation.
		/// </summary>
		private void InitEvents()
		{
			RecursiveAddEvents(Controls);
			comboBox_memory_card_mode.SelectedIndexChanged += ComboBoxInputMemory_Card_ModeSelectedIndexChanged;
			comboBox_memory_card_mode.Enter += ComboBoxMemory_Card_Mode_Enter;
			comboBox_reset_action.SelectedIndexChanged += ComboBoxInputReset_Action_ModeSelectedIndexChanged;
			comboBox_reset_action.Enter += ComboBoxInputReset_Action_Enter;

			if (EditorType == Editor.EditorTypeValues.Master)
			{
				comboBox_editor_getname.SelectedIndexChanged += ComboBoxEditorGetnameChanged;
			}
		}

		/// <summary>
		/// Records the value present before the user changes it, so the change handler has
		/// something to restore.
		/// </summary>
		private void ComboBoxInputReset_Action_Enter(object sender, EventArgs e)
		{
			var cb = (ComboBox)sender;
			PrevResetActionValue = ((byte)(cb.SelectedValue));
		}

		/// <summary>
		/// Values 6 and 12 are the factory-default reboots and need confirmation. Cancel sets
		/// SelectedValue back, which raises this handler again with the old value and no prompt.
		/// For example, from 1 ("None") the user picks 12, presses Cancel, and the box returns to 1
		/// with the marker false.
		/// </summary>
		private void ComboBoxInputReset_Action_ModeSelectedIndexChanged(object sender, EventArgs e)
		{
			var cb = (ComboBox)sender;
			
			if (((byte)(cb.SelectedValue) == 6) || ((byte)(cb.SelectedValue) == 12))
				if (MessageBox.Show(ResourcesMessageBox.mbtWarningFactoryDefault,
					ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OKCancel,
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					cb.SelectedValue = PrevResetActionValue;
				}
			PrevResetActionValue = ((byte)(cb.SelectedValue));

			// The marker is recomputed from the final selection, so a cancelled choice never sets
			// it.
			SetRebootActionMarker(PrevResetActionValue);
		}

		private void ComboBoxMemory_Card_Mode_Enter(object sender, EventArgs e)
		{
			var cb = (ComboBox) sender;
			PrevMemoryCardModeValue = ((byte) (cb.SelectedValue));
		}

		/// <summary>
		/// Value 2 ("Permanently Disabled") needs confirmation; Cancel restores the value captured
		/// on Enter, just as the reset action handler does.
		/// </summary>
		private void ComboBoxInputMemory_Card_ModeSelectedIndexChanged(object sender, EventArgs e)
		{
			var cb = (ComboBox)sender;

			if (((byte)(cb.SelectedValue) == 2))
				if (MessageBox.Show(ResourcesMessageBox.mbtWarningMemoryCard,
					ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OKCancel,
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					cb.SelectedValue = PrevMemoryCardModeValue;
				}
			PrevMemoryCardModeValue = ((byte)(cb.SelectedValue));
		}

		/// <summary>
		/// Applies the field locks of the newly chosen CSV method; this handler is attached only in
		/// Master mode.
		/// </summary>
		private void ComboBoxEditorGetnameChanged(object sender, EventArgs e)
		{
			var cb = (ComboBox) sender;
			DisplayLocation((string) cb.SelectedValue);
		}

		/// <summary>
		/// Unchecks the Location, Contact and Domain master boxes on every path, and disables each
		/// one that the chosen CSV layout already fills. A Name/Location/Contact layout disables
		/// Location and Contact but leaves Domain enabled. If Name is unchecked or nothing is
		/// selected, all three stay enabled.
		/// </summary>
		private void DisplayLocation(string selectedValue)
		{
			if (!master_agent_Name.Checked || selectedValue == null)
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = true;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = true;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = true;
				return;
			}
			var value = (TextDefines.MgtAgentGetName_Values) Enum.Parse(typeof (TextDefines.MgtAgentGetName_Values),
				selectedValue);
			if (value == TextDefines.MgtAgentGetName_Values.GetName_Location ||
			    value == TextDefines.MgtAgentGetName_Values.GetName_LocationNormal)
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = false;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = true;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = true;
			}
			else if (value == TextDefines.MgtAgentGetName_Values.GetName_Location_Contact ||
				value == TextDefines.MgtAgentGetName_Values.GetName_Location_ContactNormal)
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = false;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = false;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = true;
			} else if  (value == TextDefines.MgtAgentGetName_Values.GetName_Location_Contact_Domain ||
				value == TextDefines.MgtAgentGetName_Values.GetName_Location_Contact_DomainNormal)
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = false;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = false;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = false;
			} else
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = true;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = true;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = true;
			}
		}

		/// <summary>
		/// Matches the reboot entries from InitValues: 0 cold start, 12 and 6 factory default, 8
		/// and 9 customer settings, 11 backup firmware. None (1) and the counter or logging resets
		/// (2, 3, 4, 5, 7, 10) do not set it.
		/// </summary>
		private void SetRebootActionMarker(byte value)
		{
			RebootActionIsSet = value == 0 || value == 12 || value == 6 || value == 8 || value == 9 || value == 11;
		}

		#region Master
		/// <summary>
		/// Only the Master editor type loads master state; Normal and any other type, such as
		/// Bootp, return with nothing done.
		/// </summary>
		private void InitMaster()
		{
			if (EditorType == Editor.EditorTypeValues.Normal)
				return;
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				RecursiveInitMaster(Controls, Master);
			}
		}

		/// <summary>
		/// The name file and method are stored only when a filename is entered. Each key is checked
		/// first, so it is added once and updated after that. Save_Values then runs whether or not
		/// a filename was entered.
		/// </summary>
		private void SaveMasterValues()
		{
			RecursiveSaveMasterValues(Controls, Master);

			if (tb_editor_name.Text != string.Empty)
			{
				if (!Master.MasterConfigValues.ContainsKey("value_agent_Name_File"))
				{
					Master.MasterConfigValues.Add("value_agent_Name_File", tb_editor_name.Text);
				}
				else
				{
					Master.MasterConfigValues["value_agent_Name_File"] = tb_editor_name.Text;
				}
				if (!Master.MasterConfigValues.ContainsKey("value_agent_Name_Method"))
				{
					Master.MasterConfigValues.Add("value_agent_Name_Method", comboBox_editor_getname.SelectedValue);
				}
				else
				{
					Master.MasterConfigValues["value_agent_Name_Method"] = comboBox_editor_getname.SelectedValue;
				}
			}

			Master.Save_Values();
		}
		#endregion

		#region Save
		/// <summary>
		/// Disabled combo boxes are skipped so that values without capability support keep what was
		/// loaded. Name, location, contact, reset action and life packet rate are always written,
		/// and the texts are converted to 50-character arrays.
		/// </summary>
		public override void SaveValues()
		{
			if (comboBox_memory_card_mode.Enabled)
				cfg.cfg_Ext.memory_card_mode = ((byte) comboBox_memory_card_mode.SelectedValue);

			cfg.cfg_All.SwIdent.Name = Converter.String2Char(tb_Name.Text, 50);
			cfg.cfg_All.SwIdent.Location = Converter.String2Char(tb_Location.Text, 50);
			cfg.cfg_All.SwIdent.Contact = Converter.String2Char(tb_Contact.Text, 50);
			if (tb_Domain.Enabled)
			{
				cfg.cfg_Ext.domain_name = Converter.String2Char(tb_Domain.Text, 50);
			}

			cfg.cfg_Ext.Reset_Action = ((byte) comboBox_reset_action.SelectedValue);
			cfg.cfg_Ext.Life_Paket_Rate = ((byte) comboBox_Life_Paket_Rate.SelectedValue);

			if (comboBox_basic_configurator_mode.Enabled)
				cfg.cfg_Ext.basic_configurator_mode = ((byte)comboBox_basic_configurator_mode.SelectedValue);

			if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 0x80))
			{
				cfg.cfg_Ext.dip_fixed_ip_mode = ((byte)comboBox_dip_fixed_ip_mode.SelectedValue);
				cfg.cfg_Ext.dip_factory_reset_mode = ((byte)comboBox_dip_factory_reset_mode.SelectedValue);
			}
			// Master mode also persists the master check states and the name-file settings after
			// the cfg fields are written.
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				SaveMasterValues();
			}
		}
		#endregion

		/// <summary>
		/// Stores only the chosen path; the file is not read here.
		/// </summary>
		private void BtnGetNameClick(object sender, EventArgs e)
		{
			var ofd = new OpenFileDialog()
			          	{
							AddExtension = true, 
							CheckFileExists = true,
							DefaultExt = ".csv",
							Filter = "MAC Address File (*.csv, *.txt)|*.csv;*.txt|All files (*.*)|*.*"
			          	};
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				tb_editor_name.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Shows the CSV file when the path exists, and an error otherwise.
		/// </summary>
		private void BtnOpenFileClick(object sender, EventArgs e)
		{
			if (File.Exists(tb_editor_name.Text))
			{
				Execute.StartNotepadOrLogwindowViaFilename(tb_editor_name.Text, ref norvoNia, "CSV MAC Address");
			}
			else
			{
				MessageBoxes.ShowError(ResourcesMessageBox.mbtMsvFileMissing);
			}
		}

		/// <summary>
		/// Checking Name reapplies the locks for the current CSV method; unchecking releases all
		/// three dependent boxes.
		/// </summary>
		private void MasterAgentNameCheckedChanged(object sender, EventArgs e)
		{
			var mcb = (MasterCheckBox) sender;
			if (mcb.Checked)
			{
				DisplayLocation((string) comboBox_editor_getname.SelectedValue);
			}
			else
			{
				master_agent_Location.Checked = false;
				master_agent_Location.Enabled = true;
				master_agent_Contact.Checked = false;
				master_agent_Contact.Enabled = true;
				master_agent_Domain.Checked = false;
				master_agent_Domain.Enabled = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the four group boxes and their controls. The master_agent_* check boxes start
		/// hidden. The Name check box and both buttons get their handlers here, while the other
		/// handlers are attached later in InitEvents.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			master_agent_reset_action = new MasterCheckBox();
			groupBox1 = new GroupBox();
			btn_OpenFile = new Button();
			label1 = new Label();
			master_agent_Name = new MasterCheckBox();
			master_agent_Domain = new MasterCheckBox();
			tb_Domain = new UnifiedTextbox(components);
			label4 = new Label();
			label_EditorName = new Label();
			btn_GetName = new Button();
			label14 = new Label();
			label_Name = new Label();
			label13 = new Label();
			master_agent_Contact = new MasterCheckBox();
			comboBox_editor_getname = new ComboBox();
			master_agent_Location = new MasterCheckBox();
			tb_Contact = new UnifiedTextbox(components);
			label7 = new Label();
			tb_Name = new UnifiedTextbox(components);
			tb_Location = new UnifiedTextbox(components);
			label6 = new Label();
			tb_editor_name = new TextBox();
			label_EditorFilename = new Label();
			label_Name2 = new Label();
			groupBox2 = new GroupBox();
			label_basic_configurator_mode = new Label();
			comboBox_basic_configurator_mode = new ComboBox();
			comboBox_Life_Paket_Rate = new ComboBox();
			label8 = new Label();
			master_agent_Life_Paket_Rate = new MasterCheckBox();
			groupBoxSwitchReset = new GroupBox();
			label_reset_action = new Label();
			comboBox_reset_action = new ComboBox();
			label_memory_card_mode = new Label();
			master_agent_memory_card_mode = new MasterCheckBox();
			comboBox_memory_card_mode = new ComboBox();
			groupBox7 = new GroupBox();
			label_dip_factory_reset_mode = new Label();
			label_dip_fixed_ip_mode = new Label();
			master_agent_dip_factory_reset_mode = new MasterCheckBox();
			master_agent_dip_fixed_ip_mode = new MasterCheckBox();
			comboBox_dip_factory_reset_mode = new ComboBox();
			comboBox_dip_fixed_ip_mode = new ComboBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBoxSwitchReset.SuspendLayout();
			groupBox7.SuspendLayout();
			SuspendLayout();
			// 
			// master_agent_reset_action
			// 
			master_agent_reset_action.BackColor = SystemColors.Control;
			master_agent_reset_action.FlatStyle = FlatStyle.Flat;
			master_agent_reset_action.Location = new Point(10, 22);
			master_agent_reset_action.Name = "master_agent_reset_action";
			master_agent_reset_action.Size = new Size(16, 24);
			master_agent_reset_action.TabIndex = 0;
			master_agent_reset_action.UseVisualStyleBackColor = false;
			master_agent_reset_action.Visible = false;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(btn_OpenFile);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(master_agent_Name);
			groupBox1.Controls.Add(master_agent_Domain);
			groupBox1.Controls.Add(tb_Domain);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label_EditorName);
			groupBox1.Controls.Add(btn_GetName);
			groupBox1.Controls.Add(label14);
			groupBox1.Controls.Add(label_Name);
			groupBox1.Controls.Add(label13);
			groupBox1.Controls.Add(master_agent_Contact);
			groupBox1.Controls.Add(comboBox_editor_getname);
			groupBox1.Controls.Add(master_agent_Location);
			groupBox1.Controls.Add(tb_Contact);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(tb_Name);
			groupBox1.Controls.Add(tb_Location);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(tb_editor_name);
			groupBox1.Controls.Add(label_EditorFilename);
			groupBox1.Controls.Add(label_Name2);
			groupBox1.Location = new Point(8, 90);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(841, 171);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			groupBox1.Text = "Name Setup";
			// 
			// btn_OpenFile
			// 
			btn_OpenFile.Location = new Point(163, 50);
			btn_OpenFile.Name = "btn_OpenFile";
			btn_OpenFile.Size = new Size(57, 23);
			btn_OpenFile.TabIndex = 3;
			btn_OpenFile.Text = "Open";
			btn_OpenFile.UseVisualStyleBackColor = true;
			btn_OpenFile.Click += BtnOpenFileClick;
			// 
			// label1
			// 
			label1.Location = new Point(662, 139);
			label1.Name = "label1";
			label1.RightToLeft = RightToLeft.No;
			label1.Size = new Size(96, 23);
			label1.TabIndex = 58;
			label1.Text = "(max 50 chars)";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// master_agent_Name
			// 
			master_agent_Name.FlatStyle = FlatStyle.Flat;
			master_agent_Name.Location = new Point(10, 19);
			master_agent_Name.Name = "master_agent_Name";
			master_agent_Name.Size = new Size(16, 24);
			master_agent_Name.TabIndex = 53;
			master_agent_Name.Visible = false;
			master_agent_Name.CheckedChanged += MasterAgentNameCheckedChanged;
			// 
			// master_agent_Domain
			// 
			master_agent_Domain.FlatStyle = FlatStyle.Flat;
			master_agent_Domain.Location = new Point(10, 138);
			master_agent_Domain.Name = "master_agent_Domain";
			master_agent_Domain.Size = new Size(16, 24);
			master_agent_Domain.TabIndex = 59;
			master_agent_Domain.Visible = false;
			// 
			// tb_Domain
			// 
			tb_Domain.HEXonly = false;
			tb_Domain.IsEmptyAllowed = true;
			tb_Domain.IsPassword = false;
			tb_Domain.IsSpaceAllowed = true;
			tb_Domain.Location = new Point(202, 141);
			tb_Domain.Name = "tb_Domain";
			tb_Domain.ShowToolTip = false;
			tb_Domain.Size = new Size(454, 20);
			tb_Domain.TabIndex = 7;
			tb_Domain.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_Domain.ValidateOnTextChanged = false;
			// 
			// label4
			// 
			label4.Location = new Point(42, 139);
			label4.Name = "label4";
			label4.Size = new Size(100, 23);
			label4.TabIndex = 57;
			label4.Text = "Domain:";
			label4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_EditorName
			// 
			label_EditorName.Location = new Point(42, 20);
			label_EditorName.Name = "label_EditorName";
			label_EditorName.Size = new Size(81, 23);
			label_EditorName.TabIndex = 55;
			label_EditorName.Text = "Name:";
			label_EditorName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btn_GetName
			// 
			btn_GetName.Location = new Point(100, 50);
			btn_GetName.Name = "btn_GetName";
			btn_GetName.Size = new Size(57, 23);
			btn_GetName.TabIndex = 2;
			btn_GetName.Text = "Browse";
			btn_GetName.UseVisualStyleBackColor = true;
			btn_GetName.Click += BtnGetNameClick;
			// 
			// label14
			// 
			label14.Location = new Point(662, 109);
			label14.Name = "label14";
			label14.RightToLeft = RightToLeft.No;
			label14.Size = new Size(96, 23);
			label14.TabIndex = 49;
			label14.Text = "(max 50 chars)";
			label14.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_Name
			// 
			label_Name.Location = new Point(42, 20);
			label_Name.Name = "label_Name";
			label_Name.Size = new Size(100, 23);
			label_Name.TabIndex = 44;
			label_Name.Text = "Name:";
			label_Name.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			label13.Location = new Point(662, 79);
			label13.Name = "label13";
			label13.RightToLeft = RightToLeft.No;
			label13.Size = new Size(96, 23);
			label13.TabIndex = 48;
			label13.Text = "(max 50 chars)";
			label13.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// master_agent_Contact
			// 
			master_agent_Contact.FlatStyle = FlatStyle.Flat;
			master_agent_Contact.Location = new Point(10, 108);
			master_agent_Contact.Name = "master_agent_Contact";
			master_agent_Contact.Size = new Size(16, 24);
			master_agent_Contact.TabIndex = 50;
			master_agent_Contact.Visible = false;
			// 
			// comboBox_editor_getname
			// 
			comboBox_editor_getname.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_editor_getname.Location = new Point(226, 21);
			comboBox_editor_getname.Name = "comboBox_editor_getname";
			comboBox_editor_getname.Size = new Size(593, 21);
			comboBox_editor_getname.TabIndex = 1;
			// 
			// master_agent_Location
			// 
			master_agent_Location.FlatStyle = FlatStyle.Flat;
			master_agent_Location.Location = new Point(10, 78);
			master_agent_Location.Name = "master_agent_Location";
			master_agent_Location.Size = new Size(16, 24);
			master_agent_Location.TabIndex = 51;
			master_agent_Location.Visible = false;
			// 
			// tb_Contact
			// 
			tb_Contact.HEXonly = false;
			tb_Contact.IsEmptyAllowed = true;
			tb_Contact.IsPassword = false;
			tb_Contact.IsSpaceAllowed = true;
			tb_Contact.Location = new Point(202, 111);
			tb_Contact.Name = "tb_Contact";
			tb_Contact.ShowToolTip = false;
			tb_Contact.Size = new Size(454, 20);
			tb_Contact.TabIndex = 6;
			tb_Contact.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_Contact.ValidateOnTextChanged = false;
			// 
			// label7
			// 
			label7.Location = new Point(42, 109);
			label7.Name = "label7";
			label7.Size = new Size(100, 23);
			label7.TabIndex = 46;
			label7.Text = "Contact:";
			label7.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tb_Name
			// 
			tb_Name.HEXonly = false;
			tb_Name.IsEmptyAllowed = true;
			tb_Name.IsPassword = false;
			tb_Name.IsSpaceAllowed = true;
			tb_Name.Location = new Point(202, 22);
			tb_Name.Name = "tb_Name";
			tb_Name.ShowToolTip = false;
			tb_Name.Size = new Size(415, 20);
			tb_Name.TabIndex = 0;
			tb_Name.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_Name.ValidateOnTextChanged = false;
			// 
			// tb_Location
			// 
			tb_Location.HEXonly = false;
			tb_Location.IsEmptyAllowed = true;
			tb_Location.IsPassword = false;
			tb_Location.IsSpaceAllowed = true;
			tb_Location.Location = new Point(202, 81);
			tb_Location.Name = "tb_Location";
			tb_Location.ShowToolTip = false;
			tb_Location.Size = new Size(454, 20);
			tb_Location.TabIndex = 5;
			tb_Location.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_Location.ValidateOnTextChanged = false;
			// 
			// label6
			// 
			label6.Location = new Point(42, 79);
			label6.Name = "label6";
			label6.Size = new Size(100, 23);
			label6.TabIndex = 45;
			label6.Text = "Location:";
			label6.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tb_editor_name
			// 
			tb_editor_name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tb_editor_name.Location = new Point(226, 51);
			tb_editor_name.Name = "tb_editor_name";
			tb_editor_name.Size = new Size(598, 20);
			tb_editor_name.TabIndex = 4;
			// 
			// label_EditorFilename
			// 
			label_EditorFilename.Location = new Point(42, 50);
			label_EditorFilename.Name = "label_EditorFilename";
			label_EditorFilename.Size = new Size(74, 23);
			label_EditorFilename.TabIndex = 54;
			label_EditorFilename.Text = "Filename:";
			label_EditorFilename.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_Name2
			// 
			label_Name2.Location = new Point(626, 20);
			label_Name2.Name = "label_Name2";
			label_Name2.RightToLeft = RightToLeft.No;
			label_Name2.Size = new Size(96, 23);
			label_Name2.TabIndex = 47;
			label_Name2.Text = "(max 50 chars)";
			label_Name2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(label_basic_configurator_mode);
			groupBox2.Controls.Add(comboBox_basic_configurator_mode);
			groupBox2.Controls.Add(comboBox_Life_Paket_Rate);
			groupBox2.Controls.Add(label8);
			groupBox2.Controls.Add(master_agent_Life_Paket_Rate);
			groupBox2.Location = new Point(8, 267);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(841, 55);
			groupBox2.TabIndex = 3;
			groupBox2.TabStop = false;
			groupBox2.Text = "Layer-2 Functions";
			// 
			// label_basic_configurator_mode
			// 
			label_basic_configurator_mode.Location = new Point(435, 20);
			label_basic_configurator_mode.Name = "label_basic_configurator_mode";
			label_basic_configurator_mode.Size = new Size(145, 23);
			label_basic_configurator_mode.TabIndex = 45;
			label_basic_configurator_mode.Text = "Basic Configurator Access:";
			label_basic_configurator_mode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBox_basic_configurator_mode
			// 
			comboBox_basic_configurator_mode.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_basic_configurator_mode.Location = new Point(586, 22);
			comboBox_basic_configurator_mode.Name = "comboBox_basic_configurator_mode";
			comboBox_basic_configurator_mode.Size = new Size(121, 21);
			comboBox_basic_configurator_mode.TabIndex = 44;
			// 
			// comboBox_Life_Paket_Rate
			// 
			comboBox_Life_Paket_Rate.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_Life_Paket_Rate.Location = new Point(202, 21);
			comboBox_Life_Paket_Rate.Name = "comboBox_Life_Paket_Rate";
			comboBox_Life_Paket_Rate.Size = new Size(214, 21);
			comboBox_Life_Paket_Rate.TabIndex = 1;
			// 
			// label8
			// 
			label8.Location = new Point(39, 20);
			label8.Name = "label8";
			label8.Size = new Size(169, 23);
			label8.TabIndex = 43;
			label8.Text = "Life/Autodiscover Packet Rate:";
			label8.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// master_agent_Life_Paket_Rate
			// 
			master_agent_Life_Paket_Rate.FlatStyle = FlatStyle.Flat;
			master_agent_Life_Paket_Rate.Location = new Point(10, 19);
			master_agent_Life_Paket_Rate.Name = "master_agent_Life_Paket_Rate";
			master_agent_Life_Paket_Rate.Size = new Size(16, 24);
			master_agent_Life_Paket_Rate.TabIndex = 0;
			master_agent_Life_Paket_Rate.Visible = false;
			// 
			// groupBoxSwitchReset
			// 
			groupBoxSwitchReset.BackgroundImageLayout = ImageLayout.None;
			groupBoxSwitchReset.Controls.Add(label_reset_action);
			groupBoxSwitchReset.Controls.Add(comboBox_reset_action);
			groupBoxSwitchReset.Controls.Add(label_memory_card_mode);
			groupBoxSwitchReset.Controls.Add(master_agent_memory_card_mode);
			groupBoxSwitchReset.Controls.Add(comboBox_memory_card_mode);
			groupBoxSwitchReset.Controls.Add(master_agent_reset_action);
			groupBoxSwitchReset.Location = new Point(8, 8);
			groupBoxSwitchReset.Name = "groupBoxSwitchReset";
			groupBoxSwitchReset.Size = new Size(841, 76);
			groupBoxSwitchReset.TabIndex = 0;
			groupBoxSwitchReset.TabStop = false;
			groupBoxSwitchReset.Text = "Reset Setup";
			// 
			// label_reset_action
			// 
			label_reset_action.Location = new Point(45, 23);
			label_reset_action.Name = "label_reset_action";
			label_reset_action.Size = new Size(144, 23);
			label_reset_action.TabIndex = 42;
			label_reset_action.Text = "Reset Action:";
			label_reset_action.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBox_reset_action
			// 
			comboBox_reset_action.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_reset_action.Location = new Point(202, 19);
			comboBox_reset_action.Name = "comboBox_reset_action";
			comboBox_reset_action.Size = new Size(617, 21);
			comboBox_reset_action.TabIndex = 1;
			// 
			// label_memory_card_mode
			// 
			label_memory_card_mode.Location = new Point(45, 49);
			label_memory_card_mode.Name = "label_memory_card_mode";
			label_memory_card_mode.Size = new Size(144, 23);
			label_memory_card_mode.TabIndex = 40;
			label_memory_card_mode.Text = "Memory Card Mode:";
			label_memory_card_mode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// master_agent_memory_card_mode
			// 
			master_agent_memory_card_mode.BackColor = SystemColors.Control;
			master_agent_memory_card_mode.FlatStyle = FlatStyle.Flat;
			master_agent_memory_card_mode.Location = new Point(10, 48);
			master_agent_memory_card_mode.Name = "master_agent_memory_card_mode";
			master_agent_memory_card_mode.Size = new Size(16, 24);
			master_agent_memory_card_mode.TabIndex = 2;
			master_agent_memory_card_mode.UseVisualStyleBackColor = false;
			master_agent_memory_card_mode.Visible = false;
			// 
			// comboBox_memory_card_mode
			// 
			comboBox_memory_card_mode.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_memory_card_mode.Location = new Point(202, 51);
			comboBox_memory_card_mode.Name = "comboBox_memory_card_mode";
			comboBox_memory_card_mode.Size = new Size(617, 21);
			comboBox_memory_card_mode.TabIndex = 3;
			// 
			// groupBox7
			// 
			groupBox7.Controls.Add(label_dip_factory_reset_mode);
			groupBox7.Controls.Add(label_dip_fixed_ip_mode);
			groupBox7.Controls.Add(master_agent_dip_factory_reset_mode);
			groupBox7.Controls.Add(master_agent_dip_fixed_ip_mode);
			groupBox7.Controls.Add(comboBox_dip_factory_reset_mode);
			groupBox7.Controls.Add(comboBox_dip_fixed_ip_mode);
			groupBox7.Location = new Point(8, 328);
			groupBox7.Name = "groupBox7";
			groupBox7.Size = new Size(841, 72);
			groupBox7.TabIndex = 31;
			groupBox7.TabStop = false;
			groupBox7.Text = "Configuration Switch Setup";
			// 
			// label_dip_factory_reset_mode
			// 
			label_dip_factory_reset_mode.Location = new Point(39, 43);
			label_dip_factory_reset_mode.Name = "label_dip_factory_reset_mode";
			label_dip_factory_reset_mode.Size = new Size(144, 23);
			label_dip_factory_reset_mode.TabIndex = 24;
			label_dip_factory_reset_mode.Text = "Factory Reset:";
			label_dip_factory_reset_mode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_dip_fixed_ip_mode
			// 
			label_dip_fixed_ip_mode.Location = new Point(39, 16);
			label_dip_fixed_ip_mode.Name = "label_dip_fixed_ip_mode";
			label_dip_fixed_ip_mode.Size = new Size(144, 23);
			label_dip_fixed_ip_mode.TabIndex = 24;
			label_dip_fixed_ip_mode.Text = "Fixed IP:";
			label_dip_fixed_ip_mode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// master_agent_dip_factory_reset_mode
			// 
			master_agent_dip_factory_reset_mode.BackColor = SystemColors.Control;
			master_agent_dip_factory_reset_mode.FlatStyle = FlatStyle.Flat;
			master_agent_dip_factory_reset_mode.Location = new Point(10, 42);
			master_agent_dip_factory_reset_mode.Name = "master_agent_dip_factory_reset_mode";
			master_agent_dip_factory_reset_mode.Size = new Size(16, 24);
			master_agent_dip_factory_reset_mode.TabIndex = 29;
			master_agent_dip_factory_reset_mode.UseVisualStyleBackColor = false;
			master_agent_dip_factory_reset_mode.Visible = false;
			// 
			// master_agent_dip_fixed_ip_mode
			// 
			master_agent_dip_fixed_ip_mode.BackColor = SystemColors.Control;
			master_agent_dip_fixed_ip_mode.FlatStyle = FlatStyle.Flat;
			master_agent_dip_fixed_ip_mode.Location = new Point(10, 15);
			master_agent_dip_fixed_ip_mode.Name = "master_agent_dip_fixed_ip_mode";
			master_agent_dip_fixed_ip_mode.Size = new Size(16, 24);
			master_agent_dip_fixed_ip_mode.TabIndex = 29;
			master_agent_dip_fixed_ip_mode.UseVisualStyleBackColor = false;
			master_agent_dip_fixed_ip_mode.Visible = false;
			// 
			// comboBox_dip_factory_reset_mode
			// 
			comboBox_dip_factory_reset_mode.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_dip_factory_reset_mode.Items.AddRange(new object[] {
				"Disabled",
				"5 seconds",
				"10 seconds",
				"30 seconds"});
			comboBox_dip_factory_reset_mode.Location = new Point(208, 45);
			comboBox_dip_factory_reset_mode.Name = "comboBox_dip_factory_reset_mode";
			comboBox_dip_factory_reset_mode.Size = new Size(214, 21);
			comboBox_dip_factory_reset_mode.TabIndex = 1;
			// 
			// comboBox_dip_fixed_ip_mode
			// 
			comboBox_dip_fixed_ip_mode.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_dip_fixed_ip_mode.Items.AddRange(new object[] {
				"Disabled",
				"5 seconds",
				"10 seconds",
				"30 seconds"});
			comboBox_dip_fixed_ip_mode.Location = new Point(208, 18);
			comboBox_dip_fixed_ip_mode.Name = "comboBox_dip_fixed_ip_mode";
			comboBox_dip_fixed_ip_mode.Size = new Size(214, 21);
			comboBox_dip_fixed_ip_mode.TabIndex = 0;
			// 
			// TabPage_Agent
			// 
			AutoScroll = true;
			Controls.Add(groupBox7);
			Controls.Add(groupBoxSwitchReset);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Name = "TabPage_Agent";
			Padding = new Padding(5);
			Size = new Size(857, 436);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBoxSwitchReset.ResumeLayout(false);
			groupBox7.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
