/*
 * Builds the port-security settings tab and moves its values between the controls and the `cfg`
 * object. On first display, `MyTabPage_Load` sets the number-box ranges, fills the controls from
 * `cfg` according to capability bits and firmware version, attaches change events and, in master
 * mode, the master checkboxes. `SaveValues` writes back only the fields whose control is enabled
 * or whose capability bit is set. Three Validating handlers check ageing times against the ATU
 * ageing box of the Global tab, which is looked up again on every load.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;

namespace NORVIDOR.gui
{
	namespace Editor
	{
		public partial class TabPage_SecuritySetup : MyTabPage
		{
			/// <summary>
			/// Master-mode value store, received by ref at construction; filled from the controls
			/// and saved by `SaveMasterValues`.
			/// </summary>
			private readonly SecuritySetupMaster Master;
			/// <summary>
			/// Global tab, fetched on every load; it stays null until the first load, and the
			/// validators skip their check while it is null.
			/// </summary>
			private TabPage_Global TpGlobal;

			public TabPage_SecuritySetup(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref SecuritySetupMaster master) : base(editorForm, ref cfg, ref norvoNia)
			{
				InitializeComponent();
				Master = master;
			}

			/// <summary>
			/// The `TabDisplayed` guard keeps the one-time setup from running again. `InitRules`
			/// runs first so the number boxes get their real ranges (most are 0…0 in the designer)
			/// before `InitValues` writes values into them.
			/// </summary>
			public override bool MyTabPage_Load()
			{
				if (!TabDisplayed)
				{
					InitRules();
					try
					{
						InitValues();
					}
					catch
					{
						// An exception while filling values aborts the load, so events and master
						// checkboxes are never attached.
						MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
						return false;
					}
					InitEvents();
					InitMaster();
				}

				TpGlobal = (TabPage_Global)editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabGlobal);

				// Fills the placeholders, giving "(1…60000, 0 disables re-enable function) [0]".
				// On later loads the text has no placeholders left, so `Format` returns it
				// unchanged.
				label_portsec_error_re_enable_time2.Text = string.Format(label_portsec_error_re_enable_time2.Text, 0, 60000);
				label_loop_error_re_enable_time2.Text = string.Format(label_loop_error_re_enable_time2.Text, 0, 60000);

				// In client-server mode, every control is disabled unless the current user has the
				// "SecuritySetup" page or is an admin; nothing is ever re-enabled here.
				if (Globals.ClientServer)
				{
					bool b = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "SecuritySetup") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
					if (!b)
					{
						EnableControlsToUser(Controls, b);
					}
				}
				return base.MyTabPage_Load();
			}

			private void InitValues()
			{
				// The Value column is typed byte because `SaveValues` casts `SelectedValue`
				// straight to byte.
				var dtValue = new DataTable("Port_Security_Failure_Action");
				dtValue.Columns.Add("Text");
				dtValue.Columns.Add("Value", typeof(byte));
				comboBox_Port_Security_Failure_Action.DataSource = dtValue;
				comboBox_Port_Security_Failure_Action.DisplayMember = "Text";
				comboBox_Port_Security_Failure_Action.ValueMember = "Value";
				// Rows are added in display order, not value order: 1, then 2 only from firmware
				// 357, then 0, then 3 only when the capability bit is set. The stored setting is
				// selected by value.
				dtValue.Rows.Add("Don't disable Port. Send periodic Events only", (byte)1);
				if (cfg.cfg_Cap.Global_Cap_FW_Version >= 357) dtValue.Rows.Add("Disable Port immediately after first wrong MAC", (byte)2);
				dtValue.Rows.Add("Disable Port after second wrong MAC", (byte)0);
				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x0002000))
				{
					dtValue.Rows.Add("Disable Port immediately after wrong MAC or Authentication", (byte)3);
				}
				comboBox_Port_Security_Failure_Action.SelectedValue = cfg.cfg_Ext.Port_Security_Failure_Action;
				// With bit 0x8000 of Global_Cap clear, the combo is disabled, so `SaveValues`
				// leaves the stored action untouched.
				if ((cfg.cfg_Cap.Global_Cap & 0x8000) != 0x8000)
				{
					comboBox_Port_Security_Failure_Action.Enabled = false;
				}

				// Both re-enable times below are gated on the same Global_Cap_6 bit.
				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 0x00000004))
				{
					nb_portsec_error_re_enable_time.Text = cfg.cfg_Ext.portsec_error_re_enable_time.ToString();
				}
				else
				{
					label_portsec_error_re_enable_time.Enabled = false;
					label_portsec_error_re_enable_time2.Enabled = false;
					nb_portsec_error_re_enable_time.Enabled = false;
				}

				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 0x00000004))
				{
					nb_loop_error_re_enable_time.Text = cfg.cfg_Ext.loop_error_re_enable_time.ToString();
				}
				else
				{
					label_loop_error_re_enable_time.Enabled = false;
					label_loop_error_re_enable_time2.Enabled = false;
					nb_loop_error_re_enable_time.Enabled = false;
				}

				if (cfg.cfg_Cap.Global_Cap_FW_Version >= 359)
				{
					nb_auto_allow_ageing_time.Text = cfg.cfg_Ext.auto_allow_ageing_time.ToString();
				}
				else
				{
					nb_auto_allow_ageing_time.Enabled = false;
					label_auto_allow_ageing_time.Enabled = false;
					label2_auto_allow_ageing_time.Enabled = false;
					label_label_auto_allow_ageing_time_info.Enabled = false;
				}

				if (cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
				{
					var voice_vlan_authentication_mode = new ComboBoxDataTableObject("Voice_VLAN_Authentication_Mode", ref comboBox_voice_vlan_authentication_mode);
					voice_vlan_authentication_mode.AddValue("Enable Authentication", 0);
					voice_vlan_authentication_mode.AddValue("Bypass Authentication", 1);
					comboBox_voice_vlan_authentication_mode.SelectedValue = cfg.cfg_Ext.voice_vlan_authentication_mode;
				}
				else
				{
					label_voice_vlan_authentication_mode.Enabled = false;
					comboBox_voice_vlan_authentication_mode.Enabled = false;
				}

				// These controls start disabled in the designer and are enabled only when this
				// capability is present; otherwise their text stays empty.
				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x00000020))
				{
					master_SecuritySetup_PC_behind_IP_Phones_time.Enabled = true;
					label1.Enabled = true;
					label2.Enabled = true;
					label3.Enabled = true;
					nb_ageing_time_PC_IP_Phone_time.Enabled = true;
					nb_ageing_time_PC_IP_Phone_time.Text = cfg.cfg_Ext.pc_behind_phone_ageing_time.ToString();
				}

				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 0x00008000))
				{
					master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = true;
					label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = true;
					label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Enabled = true;
					label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Enabled = true;
					nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = true;
					nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text = cfg.cfg_Ext_2.overflow_mac_ageing_time.ToString();
				}
			}

			private void InitRules()
			{
				nb_portsec_error_re_enable_time.MinValue = 0;
				nb_portsec_error_re_enable_time.MaxValue = 60000;

				nb_loop_error_re_enable_time.MinValue = 0;
				nb_loop_error_re_enable_time.MaxValue = 60000;

				nb_auto_allow_ageing_time.MinValue = 0;
				nb_auto_allow_ageing_time.MaxValue = 255;

				nb_ageing_time_PC_IP_Phone_time.MinValue = 0;
				nb_ageing_time_PC_IP_Phone_time.MaxValue = 255;

				nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.MinValue = 0;
				nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.MaxValue = 255;
			}

			private void InitEvents()
			{
				// The overflow validator is attached here, while the other two ageing validators
				// are wired in the designer.
				RecursiveAddEvents(Controls);
				nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Validating += Overflow_mac_ageing_timeValidating;
			}

			private void InitMaster()
			{
				// Master checkboxes are initialised only when the editor runs in Master mode.
				if (EditorType == Editor.EditorTypeValues.Master) RecursiveInitMaster(Controls, Master);
			}

			private void SaveMasterValues()
			{
				// Control states are collected into `Master` before it saves them.
				RecursiveSaveMasterValues(Controls, Master);
				Master.Save_Values();
			}
			/// <summary>
			/// Each field is written only when its control is enabled, or for the last two when the
			/// capability bit that enabled them is set, so unsupported settings keep their loaded
			/// values. Re-enable times parse as ushort (up to 60000) and ageing times as byte (up
			/// to 255).
			/// </summary>
			public override void SaveValues()
			{
				if (comboBox_Port_Security_Failure_Action.Enabled)
				{
					cfg.cfg_Ext.Port_Security_Failure_Action = (byte)comboBox_Port_Security_Failure_Action.SelectedValue;
				}

				if (nb_portsec_error_re_enable_time.Enabled)
				{
					cfg.cfg_Ext.portsec_error_re_enable_time = ushort.Parse(nb_portsec_error_re_enable_time.Text);
				}

				if (nb_loop_error_re_enable_time.Enabled)
				{
					cfg.cfg_Ext.loop_error_re_enable_time = ushort.Parse(nb_loop_error_re_enable_time.Text);
				}

				if (nb_auto_allow_ageing_time.Enabled)
				{
					cfg.cfg_Ext.auto_allow_ageing_time = byte.Parse(nb_auto_allow_ageing_time.Text);
				}

				if (comboBox_voice_vlan_authentication_mode.Enabled)
				{
					cfg.cfg_Ext.voice_vlan_authentication_mode = (byte)comboBox_voice_vlan_authentication_mode.SelectedValue;
				}

				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x00000020))
				{
					cfg.cfg_Ext.pc_behind_phone_ageing_time = byte.Parse(nb_ageing_time_PC_IP_Phone_time.Text);
				}
				if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 0x00008000))
				{
					cfg.cfg_Ext_2.overflow_mac_ageing_time = byte.Parse(nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text);
				}
				// Master values are saved after all `cfg` fields are written.
				if (EditorType == Editor.EditorTypeValues.Master) SaveMasterValues();
			}

			/// <summary>
			/// Skips the check when an earlier handler already cancelled or the value is 0 (ageing
			/// off). A positive value below the Global tab's ATU ageing time triggers a warning, is
			/// replaced by that time and keeps focus. Example: ATU 5, entry 3 gives a warning and
			/// the text becomes "5".
			/// </summary>
			private void NbAutoAllowAgeingTimeValidating(object sender, CancelEventArgs e)
			{
				if (!e.Cancel && byte.Parse(nb_auto_allow_ageing_time.Text) > 0)
				{
					if (TpGlobal != null)
						if (TpGlobal.tb_ATU_Ageing.Enabled)
							if (byte.Parse(nb_auto_allow_ageing_time.Text) < ushort.Parse(TpGlobal.tb_ATU_Ageing.Text))
							{
								MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningAgeingTime);
								nb_auto_allow_ageing_time.Text = TpGlobal.tb_ATU_Ageing.Text;
								e.Cancel = true;
							}
				}
			}

			/// <summary>
			/// Same rule as the auto-allow check; 0 is exempt because it means the main ageing time
			/// is used.
			/// </summary>
			private void pc_behind_phone_ageing_TimeValidating(object sender, CancelEventArgs e)
			{
				if (!e.Cancel && byte.Parse(nb_ageing_time_PC_IP_Phone_time.Text) > 0)
				{
					if (TpGlobal != null)
						if (TpGlobal.tb_ATU_Ageing.Enabled)
							if (byte.Parse(nb_ageing_time_PC_IP_Phone_time.Text) < ushort.Parse(TpGlobal.tb_ATU_Ageing.Text))
							{
								MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningAgeingTime);
								nb_ageing_time_PC_IP_Phone_time.Text = TpGlobal.tb_ATU_Ageing.Text;
								e.Cancel = true;
							}
				}
			}

			/// <summary>
			/// Same rule for the overflow-address ageing time; 0 is exempt since it disables this
			/// ageing.
			/// </summary>
			private void Overflow_mac_ageing_timeValidating(object sender, CancelEventArgs e)
			{
				if (!e.Cancel && byte.Parse(nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text) > 0)
				{
					if (TpGlobal != null)
						if (TpGlobal.tb_ATU_Ageing.Enabled)
							if (byte.Parse(nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text) < ushort.Parse(TpGlobal.tb_ATU_Ageing.Text))
							{
								MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningAgeingTime);
								nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text = TpGlobal.tb_ATU_Ageing.Text;
								e.Cancel = true;
							}
				}
			}
		}
	}
}
