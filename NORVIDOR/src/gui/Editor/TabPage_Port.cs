/*
 * Loads one switch port's settings (index Pos) from the shared cfg structure into a tab page, lets
 * the user edit them, and writes them back. The constructor builds the controls and stores Pos and
 * PortMaster. On first display, MyTabPage_Load runs InitRules, InitValues, InitEvents and
 * InitMaster in that order. InitValues fills each combo box only with the options that the
 * capability masks in cfg.cfg_Cap allow, then selects the stored value. The event handlers keep
 * dependent controls consistent while the user edits. SaveValues copies back only controls that
 * are enabled or allowed by capability, then saves master values in the Master editor. The
 * statistic counter dialog runs on its own thread and toggles its button through BeginInvoke.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using System.Threading;

namespace NORVIDOR.gui.Editor {

	public partial class TabPage_Port : MyTabPage {
		
		/// <summary>
		/// Holds the delegate instance that OpenPortStaticCounter passes to BeginInvoke, so the
		/// counter thread can enable or disable the button on the UI thread.
		/// </summary>
		private DelegateEnableShowStaticCounterButton delegateEnableShowStaticCounterButton;
		/// <summary>
		/// Separate from the designer's lowercase components container; Dispose disposes this one
		/// only when it is non-null.
		/// </summary>
		private readonly System.ComponentModel.Container Components;

		/// <summary>
		/// cfg and norvoNia go by ref to the base page, which shares them with the other editor
		/// tabs. Pos is readonly, so the constructor is the only place it can be set.
		/// </summary>
		public TabPage_Port(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref PortMaster portMaster, int pos)
			: base(editorForm, ref cfg, ref norvoNia) {

			// Must run first so that every control field exists before any later step touches one.
			InitializeComponent();
			Pos = pos;
			PortMaster = portMaster;
			// Created once here and reused for both BeginInvoke calls in OpenPortStaticCounter.
			delegateEnableShowStaticCounterButton = new DelegateEnableShowStaticCounterButton(this.EnableShowStaticCounterButton);
		}

		public override bool MyTabPage_Load() {
			// Fills the designer placeholders "({0}...{1})[{2}]" to give "(0...60000)[0]". The
			// result has no placeholders left, so a later load formats it to the same text.
			label_port_client_remove_link_down_timeout2.Text = string.Format(label_port_client_remove_link_down_timeout2.Text, (ushort)0, (ushort)60000, (ushort)0);

			// The counter, cable diagnostic and neighbour buttons only appear in the Normal
			// editor; Master editing hides them.
			btn_ShowStaticCounter.Visible = EditorType == Editor.EditorTypeValues.Normal;
			btn_CableDiag.Visible = EditorType == Editor.EditorTypeValues.Normal;
			btn_NeighborDetails.Visible = EditorType == Editor.EditorTypeValues.Normal;
			// The port counts as bidirectional only when both the 2147483648u and the 1073741824u
			// bits are set in its global capability word.
			var isBidiPort = cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(2147483648u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(1073741824u);
			// Cable diagnostic also needs bit 2048u of the port capability. Neighbour details
			// instead needs bit 2u of Global_Cap_3.
			btn_CableDiag.Enabled = isBidiPort && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(2048u);
			btn_NeighborDetails.Enabled = isBidiPort && ((uint)cfg.cfg_Cap.Global_Cap_3).IsInBit(2u);

			// The separator line is drawn only in the Master editor. Registering here on every
			// load adds the handler again each time, but repeated handlers only redraw the same
			// line.
			if (EditorType == Editor.EditorTypeValues.Master) {
				groupBox4.Paint += new PaintEventHandler(GroupBox4Paint);
			}

			// Has to be read before InitRules, which sizes MaxLength from it, and before
			// SaveValues, which uses it to decide whether the name tail is stored.
			_longPortNameEnabled = ((uint)cfg.cfg_Cap.Global_Cap_10).IsInBit(256u);
			if (_longPortNameEnabled) {
				label3.Text = "(max 64 chars)";
			}

			// The initialisation sequence runs only while the tab has not been shown yet. If
			// InitValues throws, the error box appears and false is returned. InitEvents,
			// InitMaster and the base load are then all skipped.
			if (TabDisplayed == false) {
				// Sets the number limits before InitValues assigns any text.
				InitRules();
				try {
					InitValues();
				} catch {
					MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
					return false;
				}
				// Handlers are attached only after InitValues has filled and selected every combo
				// box. This keeps the warning dialogs and enable/disable logic from running on the
				// initial values.
				InitEvents();
				InitMaster();
			}

			// In client-server mode, a user without the "PortSetup" editor page right who is also
			// not an admin gets every control on the page disabled.
			if(Globals.ClientServer) {
				bool isEnabled = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "PortSetup") || CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

				if (!isEnabled) {
					EnableControlsToUser(this.Controls, isEnabled);
				}
			}

			// Reached on every load, including later ones where the TabDisplayed block is skipped.
			return base.MyTabPage_Load();
		}

		/// <summary>
		/// Initialisiert Regeln für Textboxen usw.
		/// </summary>
		private void InitRules() {
			// Allows 0 to 250 for the PoE power limit. SaveValues parses the text as a Byte, and
			// 250 fits in a byte.
			nb_POE_Power_Limit_TP.MinValue = 0;
			nb_POE_Power_Limit_TP.MaxValue = 250;
			nb_port_client_remove_link_down_timeout.MinValue = 0;
			// Matches the 60000 upper bound written into the range label in MyTabPage_Load.
			// SaveValues parses the value as UInt16, and 60000 fits.
			nb_port_client_remove_link_down_timeout.MaxValue = 60000;
			// A name of 64 characters is split by SaveValues into 15 main characters and 49 for
			// the extension field.
			tb_Port_Description.MaxLength = _longPortNameEnabled ? 64 : 15;
		}

		/// <summary>
		/// Draws a gray line one pixel above the Renew checkbox, from x = 1 to the group width
		/// minus 2. This visually separates the self-clearing action from the security settings.
		/// </summary>
		void GroupBox4Paint(object sender, PaintEventArgs e) {
			// Separator line above cb_NORVIDOR_Renew_Security
			e.Graphics.DrawLine(System.Drawing.Pens.Gray, 1, cb_NORVIDOR_Renew_Security.Location.Y - 1, ((GroupBox)sender).Width-2, cb_NORVIDOR_Renew_Security.Location.Y - 1);
		}

		/// <summary>
		/// Lädt die Werte aus der cfg Struktur.
		/// </summary>
		private void InitValues() {
			#region Link-Setup
			// Name
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 1073741824u) == 1073741824u) {
				// The name is loaded only when bit 1073741824u is set. Otherwise the box stays
				// disabled, and SaveValues, which checks tb_Port_Description.Enabled, leaves the
				// stored name untouched.
				tb_Port_Description.Text = cfg.GetPortName(Pos);
			} else {
				tb_Port_Description.Enabled = false;
				label_Port_Description.Enabled = false;
				master_port_Port_Description.Visible = false;
			}

			// Port Caps
			tb_Port_Type_Cap.ReadOnly = true;
			// Looks up the display text in a hashtable keyed by the port type capability. A
			// missing key yields null, which gives an empty text box.
			tb_Port_Type_Cap.Text = (string)Textdefines.ht_TabPage_Port_Type[cfg.cfg_Cap.Port_Type_Cap[Pos]];

			// Each DataTable gets a Text column for display and a Value column for the stored
			// code. It is bound before rows are added, so rows appear in the order they are added.
			Dt = new DataTable("Link_Type");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(byte));
			comboBox_Link_Type.DataSource = Dt;
			comboBox_Link_Type.DisplayMember = "Text";
			comboBox_Link_Type.ValueMember = "Value";

			// Link type choices come from the port's link type capability bits 1, 2 and 4. Each
			// row stores the bit as its byte value.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 65536u) == 65536u) {
				if ((cfg.cfg_Cap.Port_Link_Type_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] { "Userport", (byte)1 });
				}
				if ((cfg.cfg_Cap.Port_Link_Type_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] { "Userport with active Loop Protection", (byte)2 });
				}
				if ((cfg.cfg_Cap.Port_Link_Type_Cap[Pos] & 4) == 4) {
					// Both texts carry value 4. The longer label is used when Global_Cap_11 bit
					// 16384u is clear; in that case the admin state list below also omits
					// "Disabled".
					if (((uint)cfg.cfg_Cap.Global_Cap_11).IsInBit(16384u)) {
						Dt.Rows.Add(new object[] { "Uplink/Downlink", (byte)4 });
					}
					else {
						Dt.Rows.Add(new object[] { "Uplink/Downlink (Admin State will be forced enabled)", (byte)4 });
					}
				}

				// Exact match against the stored link type. If no row matches, the loop leaves the
				// selection as the binding set it.
				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((byte)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Link_Type[Pos]) {
						comboBox_Link_Type.SelectedIndex = i;
						break;
					}
				}
			} else {
				// Without the link type capability the combo stays empty and disabled, so
				// SaveValues skips Link_Type.
				comboBox_Link_Type.Enabled = false;
				label_Link_Type.Enabled = false;
				master_port_Link_Setup.Visible = false;
			}

			// Without this bit the admin state combo is still filled and selected, so the current
			// state stays visible but cannot be changed.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 536870912u) != 536870912u) {
				comboBox_Link_Setup_Port_Admin_State.Enabled = false;
			}
				
			// The variable Dt is reused for each table. Earlier tables stay alive through their
			// combo box's DataSource.
			Dt = new DataTable("Link_Setup_Port_Admin_State");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(byte));
			comboBox_Link_Setup_Port_Admin_State.DataSource = Dt;
			comboBox_Link_Setup_Port_Admin_State.DisplayMember = "Text";
			comboBox_Link_Setup_Port_Admin_State.ValueMember = "Value";

			// "Enabled" is always offered. "Disabled" is left out only for link type 4 when
			// Global_Cap_11 bit 16384u is clear. ComboBoxLinkTypeSelectedIndexChanged keeps the
			// same rule when the link type changes.
			Dt.Rows.Add(new object[] {"Enabled", (byte)0});
			if (cfg.cfg_Ext.Link_Type[Pos] != 4 || ((uint)cfg.cfg_Cap.Global_Cap_11).IsInBit(16384u)) {
				Dt.Rows.Add(new object[] {"Disabled", (byte)1});
			}
			// States 2 to 10 are added only when they are the port's current state, so they can be
			// displayed but not chosen freely. Example: stored state 3 on a user port gives three
			// rows: Enabled, Disabled and Disabled by Loop Detection, with the third one selected.
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 2) {
				Dt.Rows.Add(new object[] {"Disabled by Security Violation", (byte)2});
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 3) {
				Dt.Rows.Add(new object[] {"Disabled by Loop Detection", (byte)3});
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 4) {
				Dt.Rows.Add(new object[] {"Disabled by BPDU Detection", (byte)4});
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 5) {
				Dt.Rows.Add(new object[] { "Disabled by UDLD Detection", (byte)5 });
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 6) {
				Dt.Rows.Add(new object[] { "Disabled by Link Flap Detection", (byte)6 });
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 7) {
				Dt.Rows.Add(new object[] { "Disabled by Error Count Detection", (byte)7 });
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 8) {
				Dt.Rows.Add(new object[] { "Disabled by SFP Error Detection", (byte)8 });
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 9) {
				Dt.Rows.Add(new object[] { "Disabled by Ring Loop Protection", (byte)9 });
			}
			if (cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State == 10) {
				Dt.Rows.Add(new object[] { "Disabled by DHCP Snooping", (byte)10 });
			}

			// Selects the row whose byte value equals the stored admin state and stops at the
			// first match.
			for (int i = 0; i < Dt.Rows.Count; i++) {
				if ((byte)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Link_Setup[Pos].Port_Admin_State) {
					comboBox_Link_Setup_Port_Admin_State.SelectedIndex = i;
					break;
				}
			}

			// Requires firmware capability version 366 or later and bit 1073741824u on the port.
			// SaveValues unboxes SelectedValue as a byte, so the helper's value column has to hold
			// bytes.
			if (cfg.cfg_Cap.Global_Cap_FW_Version >= 366 && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(1073741824u)) {
				var fillPortDisableIfNoLink = new ComboBoxDataTableObject("port_disable_if_no_link", ref comboBox_port_disable_if_no_link);
                fillPortDisableIfNoLink.AddValue("Disabled", 0);
				fillPortDisableIfNoLink.AddValue("Check Link one time", 1);
                // Option 2 depends on Global_Cap_8 bit 8192u and option 3 on Global_Cap_9 bit 64u.
                // Options 0 and 1 are always present.
                if (((uint)cfg.cfg_Cap.Global_Cap_8).IsInBit(8192u)) {
					fillPortDisableIfNoLink.AddValue("Check Link permanently", 2);
				}
                if (((uint)cfg.cfg_Cap.Global_Cap_9).IsInBit(64u)) {
					fillPortDisableIfNoLink.AddValue("Check Link permanently delayed", 3);
                }

                // Selects by value rather than by index, because the list may skip options 2 or 3.
                comboBox_port_disable_if_no_link.SelectedValue = cfg.cfg_Ext.port_disable_if_no_link[Pos];
            }
			else {
                // When disabled, SaveValues leaves port_disable_if_no_link unchanged.
                comboBox_port_disable_if_no_link.Enabled = false;
                label_port_disable_if_no_link.Enabled = false;
            }

			if (((uint)cfg.cfg_Cap.Global_Cap_6).IsInBit(256u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(1073741824u)) {
				// Inverted mapping: a stored 0 shows as checked. SaveValues writes 0 for checked
				// and 1 for unchecked.
				cb_link_alarm_mode.Checked = cfg.cfg_Ext.link_alarm_mode[Pos] == 0;
			}
			else {
				cb_link_alarm_mode.Enabled = false;
			}

			// The speed/duplex row values equal the capability bits themselves, stored as ushort.
			// This binding replaces the designer's fixed item list. Rows appear in the order added
			// here, not in bit order.
			Dt = new DataTable("Link_Setup_Speed_Duplex_Mode");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(ushort));
			comboBox_Link_Setup_Speed_Duplex_Mode.DataSource = Dt;
			comboBox_Link_Setup_Speed_Duplex_Mode.DisplayMember = "Text";
			comboBox_Link_Setup_Speed_Duplex_Mode.ValueMember = "Value";

			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 268435456u) == 268435456u) {
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] {"Autoneg.", (ushort)1});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 8192) == 8192) {
					Dt.Rows.Add(new object[] {"Autoneg./ EEE", (ushort)8192});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 512) == 512) {
					Dt.Rows.Add(new object[] {"ECO 10/100", (ushort)512});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] {"10000 FDX", (ushort)2});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 4) == 4) {
					Dt.Rows.Add(new object[] {"10000 HDX", (ushort)4});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 16384) == 16384) {
					Dt.Rows.Add(new object[] {"2500 FDX", (ushort)16384});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 8) == 8) {
					Dt.Rows.Add(new object[] {"1000 FDX", (ushort)8});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 4096) == 4096) {
					Dt.Rows.Add(new object[] {"1000 FDX (Autoneg. disabled)", (ushort)4096});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 16) == 16) {
					Dt.Rows.Add(new object[] {"1000 HDX", (ushort)16});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 32) == 32) {
					Dt.Rows.Add(new object[] {"100 FDX", (ushort)32});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 64) == 64) {
					Dt.Rows.Add(new object[] {"100 HDX", (ushort)64});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 128) == 128) {
					Dt.Rows.Add(new object[] {"10 FDX", (ushort)128});
				}
				if ((cfg.cfg_Cap.Port_Link_Cap[Pos] & 256) == 256) {
					Dt.Rows.Add(new object[] {"10 HDX", (ushort)256});
				}
				// The two ECO states 1024 and 2048 are added only when the stored mode already
				// carries them, so they appear as read-only status rather than as choices.
				if ((cfg.cfg_Ext.Link_Setup[Pos].Speed_Duplex_Mode & 1024) == 1024) {
					Dt.Rows.Add(new object[] {"ECO 10/100 (Overtemp.)", (ushort)1024});
				}
				if ((cfg.cfg_Ext.Link_Setup[Pos].Speed_Duplex_Mode & 2048) == 2048) {
					Dt.Rows.Add(new object[] {"ECO 10/100 (Powersave)", (ushort)2048});
				}

				// Uses exact equality. A stored mode such as 1024 matches only its own row, not
				// the plain "ECO 10/100" row with value 512.
				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((ushort)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Link_Setup[Pos].Speed_Duplex_Mode) {
						comboBox_Link_Setup_Speed_Duplex_Mode.SelectedIndex = i;
						break;
					}
				}
			} else {
				comboBox_Link_Setup_Speed_Duplex_Mode.Enabled = false;
				label_Link_Setup_Speed_Duplex_Mode.Enabled = false;
			}

			// Enabled only when both the global bit 64u of Global_Cap_12 and the port bit 4u are
			// set. If only the global bit is set, the box stays visible but disabled. Checked is
			// the negation of the stored flag; SaveValues writes 0 for checked.
			if (((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(64u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(4u)) {
				cb_Port_Energy_Efficient_Ethernet.Enabled = true;
				cb_Port_Energy_Efficient_Ethernet.Visible = true;
				cb_Port_Energy_Efficient_Ethernet.Checked = !Converter.IsByteValueTrue(cfg.cfg_Ext_2.eee_port_cfg[Pos]);
			} else {
				cb_Port_Energy_Efficient_Ethernet.Enabled = false;
				if (!((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(64u)) {
					cb_Port_Energy_Efficient_Ethernet.Visible = false;
				}
			}

			// Same pattern as the EEE checkbox, using Global_Cap_12 bit 32u and port bit 64u. A
			// stored 0 displays as checked.
			if (((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(32u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(64u)) {
				cb_Extended_Powersave.Enabled = true;
				cb_Extended_Powersave.Visible = true;
				cb_Extended_Powersave.Checked = !Converter.IsByteValueTrue(cfg.cfg_Ext_2.power_save_phy_cfg[Pos]);
			} else {
				cb_Extended_Powersave.Enabled = false;
				if (!((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(32u)) {
					cb_Extended_Powersave.Visible = false;
				}
			}

			// The client remove alarm needs port capability bit 16u. Values 0 and 1 are stored as
			// bytes.
			if (cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(16u)) {
				var fillClientRemoveAlarm = new ComboBoxDataTableObject("port_client_remove_alarm", ref comboBox_port_client_remove_alarm);
				fillClientRemoveAlarm.AddValue("Disabled", 0);
                fillClientRemoveAlarm.AddValue("Alarm by Link Down Timeout", 1);

				comboBox_port_client_remove_alarm.SelectedValue = cfg.cfg_Ext.port_client_remove_alarm[Pos];
			} else {
				comboBox_port_client_remove_alarm.Enabled = false;
				label_port_client_remove_alarm.Enabled = false;
			}

			// The timeout is filled and enabled only when the stored alarm mode is 1.
			// ComboBoxPortClientRemoveAlarmSelectedIndexChanged toggles it afterwards.
			if (cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(16u) && cfg.cfg_Ext.port_client_remove_alarm[Pos] == 1) {
				nb_port_client_remove_link_down_timeout.Text = cfg.cfg_Ext.port_client_remove_link_down_timeout[Pos].ToString();
			} else {
				nb_port_client_remove_link_down_timeout.Enabled = false;
				label_port_client_remove_link_down_timeout.Enabled = false;
				label_port_client_remove_link_down_timeout2.Enabled = false;
			}

			// Bit 524288u makes the setting available; bit 262144u also set makes it read-only.
			// Designer index 0 ("Enabled") stands for stored 0 and index 1 ("Disabled") for stored
			// 1. Any other stored value leaves no selection, and SaveValues then keeps it.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 524288u) == 524288u) {
				if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 262144u) == 262144u) {
					comboBox_Link_Setup_AutoCrossPol.Enabled = false;
				}
				if (cfg.cfg_Ext.Link_Setup[Pos].AutoCrossPol == 0) {
					comboBox_Link_Setup_AutoCrossPol.SelectedIndex = 0;
				} else if (cfg.cfg_Ext.Link_Setup[Pos].AutoCrossPol == 1) {
					comboBox_Link_Setup_AutoCrossPol.SelectedIndex = 1;
				}
			} else {
				comboBox_Link_Setup_AutoCrossPol.Enabled = false;
				label_Link_Setup_AutoCrossPol.Enabled = false;
			}

			// Either of the two capability bits is enough to make the remote fault checkbox
			// editable.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 33554432u) == 33554432u ||
			    (cfg.cfg_Cap.Port_Global_Cap[Pos] & 16777216u) == 16777216u) {
				cb_Remote_Fault_Enable.Checked = Converter.IsByteValueTrue(cfg.cfg_Ext.Remote_Fault_Enable[Pos]);
			} else {
				cb_Remote_Fault_Enable.Enabled = false;
			}

			#endregion

			#region PoE
			// PoE options carry their capability bit as the stored value. The list order is 1, 16,
			// 32, 128, 2, 4. Value 8 is shown only when the stored setup already contains it.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 131072u) == 131072u) {
				var fillPoESetup = new ComboBoxDataTableObject("PoE_Setup", ref comboBox_PoE_Setup);
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(1u)) {
					fillPoESetup.AddValue(ResourcesGlobal.Auto8023af, 1);
				}
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(16u)) {
					fillPoESetup.AddValue(ResourcesGlobal.Auto8023afHPIgnoresPowerClass, 16);
				}
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(32u)) {
					fillPoESetup.AddValue(ResourcesGlobal.Auto8023atHP, 32);
				}
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(128u)) {
					fillPoESetup.AddValue(ResourcesGlobal.Auto8023bt, 128);
				}
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(2u)) {
					fillPoESetup.AddValue(ResourcesGlobal.OnForced, 2);
				}
				if (((uint)cfg.cfg_Cap.Port_POE_Cap[Pos]).IsInBit(4u)) {
					fillPoESetup.AddValue(ResourcesGlobal.TextOff, 4);
				}
				if (((uint)cfg.cfg_Ext.PoE_Setup[Pos]).IsInBit(8u)) {
					fillPoESetup.AddValue(ResourcesGlobal.OffOverloadFailure, 8);
				}
				// Selects by value. A stored value with no matching row leaves the combo without a
				// selection.
				comboBox_PoE_Setup.SelectedValue = cfg.cfg_Ext.PoE_Setup[Pos];
			} else {
				comboBox_PoE_Setup.Enabled = false;
				label_PoE_Setup.Enabled = false;
				master_port_PoE.Visible = false;
			}

			// Tested again with the same bit as the setup combo. The power limit box and its range
			// label are enabled or disabled together with PoE support.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 131072u) == 131072u) {
				nb_POE_Power_Limit_TP.Text = cfg.cfg_Ext.POE_Power_Limit_TP[Pos].ToString();
			} else {
				nb_POE_Power_Limit_TP.Enabled = false;
				label_POE_Power_Limit_TP.Enabled = false;
				label_POE_Power_Limit_Values.Enabled = false;
			}
			#endregion

			#region Port Security

			// Security mode rows store their capability bit as a ushort value, and exactly that
			// value is written back to Security_Mode.
			Dt = new DataTable("Security_Mode");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(ushort));
			comboBox_Security_Mode.DataSource = Dt;
			comboBox_Security_Mode.DisplayMember = "Text";
			comboBox_Security_Mode.ValueMember = "Value";


			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2097152u) == 2097152u) {
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] {"Disabled", (ushort)1});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] {"Manual setting three MAC Addresses", (ushort)2});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 512) == 512) {
					Dt.Rows.Add(new object[] {"Manual setting three Vendor Addresses", (ushort)512});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 8192) == 8192) {
					Dt.Rows.Add(new object[] {"Learn and fix one MAC Address", (ushort)8192});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 16384) == 16384) {
					Dt.Rows.Add(new object[] {"Learn and fix two MAC Addresses", (ushort)16384});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 4) == 4) {
					Dt.Rows.Add(new object[] {"Auto allow one MAC Address", (ushort)4});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 8) == 8) {
					Dt.Rows.Add(new object[] {"Auto allow two MAC Addresses", (ushort)8});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 16) == 16) {
					Dt.Rows.Add(new object[] {"Auto allow three MAC Addresses", (ushort)16});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 32) == 32) {
					Dt.Rows.Add(new object[] {"Radius allow one MAC Address", (ushort)32});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 64) == 64) {
					Dt.Rows.Add(new object[] {"Radius allow two MAC Addresses", (ushort)64});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 128) == 128) {
					Dt.Rows.Add(new object[] {"Radius allow three MAC Addresses", (ushort)128});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 256) == 256) {
					Dt.Rows.Add(new object[] {"IEEE802.1X allow one MAC Address", (ushort)256});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 2048) == 2048) {
					Dt.Rows.Add(new object[] {"IEEE802.1X PC+Voice allow two MAC Addresses", (ushort)2048});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 4096) == 4096) {
					Dt.Rows.Add(new object[] {"IEEE802.1X Multi-User allow three MAC Addresses", (ushort)4096});
				}
				if ((cfg.cfg_Cap.Port_Security_Cap[Pos] & 1024) == 1024) {
					Dt.Rows.Add(new object[] {"IEEE802.1X allow all MAC Addresses", (ushort)1024});
				}
                if((cfg.cfg_Cap.Port_Security_Cap[Pos] & 32768) == 32768) {
                    Dt.Rows.Add(new object[] { "IEEE802.1X Supplicant with MD5 Challenge", (ushort)32768 });
                }
				// Exact match between row value and stored mode selects the row. No match leaves
				// the binding's selection.
				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((ushort)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Security_Mode[Pos]) {
						comboBox_Security_Mode.SelectedIndex = i;
						break;
					}
				}
			} else {
				comboBox_Security_Mode.Enabled = false;
				label_Security_Mode.Enabled = false;
				master_port_Port_Security.Visible = false;
			}

			// Only modes 2, 512, 8192 and 16384 use the three address boxes. The two learn modes
			// 8192 and 16384 show the learned addresses read-only and disable the reset button.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2097152u) == 2097152u) {
				if (cfg.cfg_Ext.Security_Mode[Pos] == 2 || cfg.cfg_Ext.Security_Mode[Pos] == 512 || cfg.cfg_Ext.Security_Mode[Pos] == 8192 || cfg.cfg_Ext.Security_Mode[Pos] == 16384) {
					// BitConverter gives text like "00-1A-2B-3C-4D-5E". Replacing dashes yields
					// "00:1A:2B:3C:4D:5E", which is the six-part form SecurityMacAddValidating and
					// SaveValues split on ':'.
					tb_Security_MAC_Addr_1.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][0].Value).Replace("-", ":");
					tb_Security_MAC_Addr_2.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][1].Value).Replace("-", ":");
					tb_Security_MAC_Addr_3.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][2].Value).Replace("-", ":");
					if (cfg.cfg_Ext.Security_Mode[Pos] == 8192 || cfg.cfg_Ext.Security_Mode[Pos] == 16384) {
						tb_Security_MAC_Addr_1.Enabled = false;
						tb_Security_MAC_Addr_2.Enabled = false;
						tb_Security_MAC_Addr_3.Enabled = false;
                        btn_ResetMacAddr.Enabled = false;
					}
					else {
						btn_ResetMacAddr.Enabled = true;
					}
				} else {
					tb_Security_MAC_Addr_1.Enabled = false;
					label_Security_MAC_Addr_1.Enabled = false;
					tb_Security_MAC_Addr_2.Enabled = false;
					label_Security_MAC_Addr_2.Enabled = false;
					tb_Security_MAC_Addr_3.Enabled = false;
					label_Security_MAC_Addr_3.Enabled = false;
                    btn_ResetMacAddr.Enabled = false;
				}
			} else {
				tb_Security_MAC_Addr_1.Enabled = false;
				label_Security_MAC_Addr_1.Enabled = false;
				tb_Security_MAC_Addr_2.Enabled = false;
				label_Security_MAC_Addr_2.Enabled = false;
				tb_Security_MAC_Addr_3.Enabled = false;
				label_Security_MAC_Addr_3.Enabled = false;
                btn_ResetMacAddr.Enabled = false;
			}

			#endregion
			#region Prio
            // The combo index is the priority value itself, so the designer's eight items must
            // stay in 0-to-7 order. SaveValues writes SelectedIndex back unchanged.
            comboBox_Prio_Dot1q.SelectedIndex = (int)cfg.cfg_Ext.Prio_Dot1q[Pos].ValueInRange((byte)0, (byte)7, (byte)0);

			// 802.1p and IP prioritisation are both gated by the same bit 4194304u.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 4194304u) == 4194304u) {
				cb_Prio_802.Checked =Converter.IsByteValueTrue(cfg.cfg_Ext.Prio_802[Pos]);
			} else {
				cb_Prio_802.Enabled = false;
			}

			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 4194304u) == 4194304u) {
				cb_Prio_IP.Checked = Converter.IsByteValueTrue(cfg.cfg_Ext.Prio_IP[Pos]);
			} else {
				cb_Prio_IP.Enabled = false;
			}

			#endregion

			#region Port LED's

			// The green and yellow LED tables use the same value codes. Each is filtered by its
			// own LED capability word.
			Dt = new DataTable("Port_LED_Green");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(ushort));
			comboBox_Port_LED_Green.DataSource = Dt;
			comboBox_Port_LED_Green.DisplayMember = "Text";
			comboBox_Port_LED_Green.ValueMember = "Value";

			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 134217728u) == 134217728u) {
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] {"Show Link/Activity", (ushort)1});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] {"Blink", (ushort)2});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 4) == 4) {
					Dt.Rows.Add(new object[] {"On", (ushort)4});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 8) == 8) {
					Dt.Rows.Add(new object[] {"Off", (ushort)8});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 16) == 16) {
					Dt.Rows.Add(new object[] {"Show Full-Duplex", (ushort)16});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 32) == 32) {
					Dt.Rows.Add(new object[] {"Show PoE-Setup", (ushort)32});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 64) == 64) {
					Dt.Rows.Add(new object[] {"Show Speed", (ushort)64});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 128) == 128) {
					Dt.Rows.Add(new object[] {"Show Link/Speed-Duplex", (ushort)128});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 256) == 256) {
					Dt.Rows.Add(new object[] {"Show PoE Powered", (ushort)256});
				}
				if ((cfg.cfg_Cap.Port_LED_green_Cap[Pos] & 512) == 512) {
					Dt.Rows.Add(new object[] {"Show Link", (ushort)512});
				}

				// Selects the row that equals the stored green LED mode and stops at the first
				// match.
				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((ushort)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Port_LED_Green[Pos]) {
						comboBox_Port_LED_Green.SelectedIndex = i;
						break;
					}
				}
			} else {
				comboBox_Port_LED_Green.Enabled = false;
				label_Port_LED_Green.Enabled = false;
				// The LED master checkbox is hidden only when green LED control is missing. A
				// missing yellow capability only disables the yellow controls.
				master_port_LED.Visible = false;
			}


			Dt = new DataTable("Port_LED_Yellow");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(ushort));
			comboBox_Port_LED_Yellow.DataSource = Dt;
			comboBox_Port_LED_Yellow.DisplayMember = "Text";
			comboBox_Port_LED_Yellow.ValueMember = "Value";

			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 67108864u) == 67108864u) {
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] {"Show Link/Activity", (ushort)1});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] {"Blink", (ushort)2});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 4) == 4) {
					Dt.Rows.Add(new object[] {"On", (ushort)4});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 8) == 8) {
					Dt.Rows.Add(new object[] {"Off", (ushort)8});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 16) == 16) {
					Dt.Rows.Add(new object[] {"Show Full-Duplex", (ushort)16});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 32) == 32) {
					Dt.Rows.Add(new object[] {"Show PoE-Setup", (ushort)32});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 64) == 64) {
					Dt.Rows.Add(new object[] {"Show Speed", (ushort)64});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 128) == 128) {
					Dt.Rows.Add(new object[] {"Show Link/Speed-Duplex", (ushort)128});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 256) == 256) {
					Dt.Rows.Add(new object[] {"Show PoE Powered", (ushort)256});
				}
				if ((cfg.cfg_Cap.Port_LED_yellow_Cap[Pos] & 512) == 512) {
					Dt.Rows.Add(new object[] {"Show Link", (ushort)512});
				}

				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((ushort)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Port_LED_Yellow[Pos]) {
						comboBox_Port_LED_Yellow.SelectedIndex = i;
						break;
					}
				}
			} else {
				comboBox_Port_LED_Yellow.Enabled = false;
				label_Port_LED_Yellow.Enabled = false;
			}
			#endregion

			#region Band Limiter

			// One rate table is built from the limiter capability bits and used for receive.
			// Transmit gets a copy.
			Dt = new DataTable("Limiter_Rate_In");
			Dt.Columns.Add("Text");
			Dt.Columns.Add("Value", typeof(ushort));
			comboBox_Limiter_Rate_In.DataSource = Dt;
			comboBox_Limiter_Rate_In.DisplayMember = "Text";
			comboBox_Limiter_Rate_In.ValueMember = "Value";

			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 1048576u) == 1048576u) {
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 1) == 1) {
					Dt.Rows.Add(new object[] {"Disabled", (ushort)1});
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 2) == 2) {
					Dt.Rows.Add(new object[] {"128 kbit/s", (ushort)2}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 4) == 4) {
					Dt.Rows.Add(new object[] {"256 kbit/s", (ushort)4}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 8) == 8) {
					Dt.Rows.Add(new object[] {"512 kbit/s", (ushort)8}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 16) == 16) {
					Dt.Rows.Add(new object[] {"1 Mbit/s", (ushort)16}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 32) == 32) {
					Dt.Rows.Add(new object[] {"2 Mbit/s", (ushort)32}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 64) == 64) {
					Dt.Rows.Add(new object[] {"4 Mbit/s", (ushort)64}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 128) == 128) {
					Dt.Rows.Add(new object[] {"8 Mbit/s", (ushort)128}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 256) == 256) {
					Dt.Rows.Add(new object[] {"16 Mbit/s", (ushort)256});
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 512) == 512) {
					Dt.Rows.Add(new object[] {"32 Mbit/s", (ushort)512}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 1024) == 1024) {
					Dt.Rows.Add(new object[] {"64 Mbit/s", (ushort)1024}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 2048) == 2048) {
					Dt.Rows.Add(new object[] {"128 Mbit/s", (ushort)2048}) ;
				}
				if ((cfg.cfg_Cap.Port_Bandwidth_Limiter_Cap[Pos] & 4096) == 4096) {
					Dt.Rows.Add(new object[] {"256 Mbit/s", (ushort)4096}) ;
				}

				// A copy is used because two combos bound to the same DataTable share one position
				// in WinForms. Without it, changing one rate would change the other.
				DataTable DtRateOut = Dt.Copy();
				DtRateOut.TableName = "Limiter_Rate_Out";
				comboBox_Limiter_Rate_Out.DataSource = DtRateOut;
				comboBox_Limiter_Rate_Out.DisplayMember = "Text";
				comboBox_Limiter_Rate_Out.ValueMember = "Value";

				// There is no break, so both combos are set in one pass. The copy has the same
				// rows in the same order, so index i refers to the same value in both tables.
				for (int i = 0; i < Dt.Rows.Count; i++) {
					if ((ushort)Dt.Rows[i]["Value"] == cfg.cfg_Ext.Limiter_Rate_In[Pos]) {
						comboBox_Limiter_Rate_In.SelectedIndex = i;
					}
					if ((ushort)DtRateOut.Rows[i]["Value"] == cfg.cfg_Ext.Limiter_Rate_Out[Pos]) {
						comboBox_Limiter_Rate_Out.SelectedIndex = i;
					}
				}
			
			} else {
				if (EditorType == Editor.EditorTypeValues.Master) {
					master_port_Band_Limiter.Visible = false;
				}
				comboBox_Limiter_Rate_In.Enabled = false;
				label_Limiter_Rate_In.Enabled = false;
				comboBox_Limiter_Rate_Out.Enabled = false;
				label_Limiter_Rate_Out.Enabled = false;
			}

			// Options 0 and 1 are hidden when Global_Cap_11 bit 256u is set. Option 2 appears with
			// Global_Cap_6 bit 512u. The order shown is 0, 2, 1.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 1048576u) == 1048576u) {
				var fillBandLimiterPacketTyp = new ComboBoxDataTableObject("Packet_Typ", ref comboBox_Bandwidth_Limiter_Packet_Typ);
				if (!((uint)cfg.cfg_Cap.Global_Cap_11).IsInBit(256u)) {
					fillBandLimiterPacketTyp.AddValue("Limit all Packet Types", 0);
				}
				if (((uint)cfg.cfg_Cap.Global_Cap_6).IsInBit(512u)) {
					fillBandLimiterPacketTyp.AddValue("Limit all Packet Types (TCP/IP burst compatible)", 2);
				}
				if (!((uint)cfg.cfg_Cap.Global_Cap_11).IsInBit(256u)) {
					fillBandLimiterPacketTyp.AddValue("Limit RX Flood-/Broadcast-/Multicast-Packets only", 1);
				}

				comboBox_Bandwidth_Limiter_Packet_Typ.SelectedValue = cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos];
				// Packet type 1 limits only received flood, broadcast and multicast packets. The
				// TX rate is disabled in that case, and SaveValues then leaves Limiter_Rate_Out
				// unchanged.
				comboBox_Limiter_Rate_Out.Enabled = ((byte)comboBox_Bandwidth_Limiter_Packet_Typ.SelectedValue) != 1;
			} else {
				comboBox_Bandwidth_Limiter_Packet_Typ.Enabled = false;
				label_Bandwidth_Limiter_Packet_Typ.Enabled = false;
				master_port_Band_Limiter.Visible = false;
			}
			#endregion

			#region RADIUS MAC based authentication link interrupt

			// Requires both the port security capability and Global_Cap_5 bit 1u. A stored value
			// of 1 shows as checked.
			if (cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(2097152u) && ((uint)cfg.cfg_Cap.Global_Cap_5).IsInBit(1u)) {
				cb_radius_mac_auth_interrupt_link.Checked = cfg.cfg_Ext.radius_mac_auth_interrupt_link[Pos] == 1;
			}
			else {
				cb_radius_mac_auth_interrupt_link.Enabled = false;
				label_radius_mac_auth_interrupt_link.Enabled = false;
			}
			#endregion

			#region Renew Security
			// Renew is available only with port security and firmware capability version 330 or
			// later. SaveValues tests the same condition before writing it.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2097152u) > 0 && cfg.cfg_Cap.Global_Cap_FW_Version >= 330) {
				cb_NORVIDOR_Renew_Security.Checked = cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] == 1;
			} else {
				cb_NORVIDOR_Renew_Security.Enabled = false;
				label_NORVIDOR_Renew_Security.Enabled = false;
				master_port_NORVIDOR_Renew_Security.Visible = false;
			}
			#endregion

			#region Reset Poe
			// Same firmware threshold as Renew, combined with the PoE port bit.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 131072u) > 0 && cfg.cfg_Cap.Global_Cap_FW_Version >= 330) {
				cb_NORVIDOR_Reset_Poe.Checked = cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos] == 1;
			} else {
				cb_NORVIDOR_Reset_Poe.Enabled = false;
				label_NORVIDOR_Reset_Poe.Enabled = false;
				master_port_NORVIDOR_Reset_Poe.Visible = false;
			}
			#endregion

			#region Port Statistic Counters
			// Uses the same two port bits as isBidiPort, plus Global_Cap_2 bit 2 and firmware
			// version 330 or later. This runs only on first display; later loads keep the state
			// set here or by EnableShowStaticCounterButton.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2147483648u) > 0 && (cfg.cfg_Cap.Port_Global_Cap[Pos] & 1073741824u) > 0 && (cfg.cfg_Cap.Global_Cap_2 & 2) > 0 && cfg.cfg_Cap.Global_Cap_FW_Version >= 330) {
				btn_ShowStaticCounter.Enabled = true;
			} else {
				btn_ShowStaticCounter.Enabled = false;
			}
			#endregion

            // The designer creates this checkbox disabled. It is enabled and loaded only when
            // Global_Cap_10 bit 1u is set.
            if(((uint)cfg.cfg_Cap.Global_Cap_10).IsInBit(1u)) {
                cb_Prio_Override.Enabled = true;
                cb_Prio_Override.Checked = Converter.IsByteValueTrue(cfg.cfg_Ext.port_vlan_priority_override[Pos]);
            }
		}

		/// <summary>
		/// Initialisiert die Eventzuweisungen.
		/// </summary>
		private void InitEvents() {
			// Called before the specific handlers below, for every control in the page hierarchy.
			RecursiveAddEvents(this.Controls);
		
			#region Validierung

			// Of the two number boxes, only the PoE limit gets the NumberTextBoxValidating check
			// here.
			nb_POE_Power_Limit_TP.Validating +=new System.ComponentModel.CancelEventHandler(NumberTextBoxValidating);
			
			// All three address boxes share one validator, which finds the box through the sender.
			tb_Security_MAC_Addr_1.Validating +=new System.ComponentModel.CancelEventHandler(this.SecurityMacAddValidating);
			tb_Security_MAC_Addr_2.Validating +=new System.ComponentModel.CancelEventHandler(this.SecurityMacAddValidating);
			tb_Security_MAC_Addr_3.Validating +=new System.ComponentModel.CancelEventHandler(this.SecurityMacAddValidating);

			#endregion

			#region Triggerung der enable/disable

			// The Enter handler saves the current mode in Tag before the user changes it. The
			// SelectedIndexChanged handler uses that Tag to roll back a rejected choice.
			comboBox_Security_Mode.SelectedIndexChanged += new EventHandler(ComboBoxSecurityModeSelectedIndexChanged);
			comboBox_Security_Mode.Enter += new EventHandler(ComboBoxSecurityModeEnter);
			comboBox_Link_Type.SelectedIndexChanged += new EventHandler(this.ComboBoxLinkTypeSelectedIndexChanged);
			comboBox_PoE_Setup.SelectedIndexChanged += new EventHandler(ComboBoxPoESetupSelectedIndexChanged);
			comboBox_port_client_remove_alarm.SelectedIndexChanged += new EventHandler(ComboBoxPortClientRemoveAlarmSelectedIndexChanged);
			// Records the PoE value on focus so that a cancelled "forced on" choice can be undone.
			comboBox_PoE_Setup.Enter += new EventHandler(ComboBoxPoESetupEnter);
			comboBox_Bandwidth_Limiter_Packet_Typ.SelectedIndexChanged += new EventHandler(ComboBoxBandwidthLimiterPacketTypSelectedIndexChanged);

			#endregion
		}

		/// <summary>
		/// Example: choosing packet type 1 disables TX and resets its display to value 1, the
		/// "Disabled" row. Choosing 0 or 2 re-enables TX with whatever row it then shows.
		/// </summary>
		private void ComboBoxBandwidthLimiterPacketTypSelectedIndexChanged(object sender, EventArgs e) {
			comboBox_Limiter_Rate_Out.Enabled = ((byte)((ComboBox)sender).SelectedValue) != 1;
			if (!comboBox_Limiter_Rate_Out.Enabled) {
				comboBox_Limiter_Rate_Out.SelectedValue = (ushort)1;
			}
		}

		/// <summary>
		/// Stores the boxed SelectedValue, so the rollback can assign it straight back to
		/// SelectedValue.
		/// </summary>
		private static void ComboBoxSecurityModeEnter(object sender, EventArgs e) {
			((ComboBox) sender).Tag = ((ComboBox) sender).SelectedValue;
		}

		/// <summary>
		/// A null Tag means the user has not entered the combo yet, or a rollback is in progress,
		/// so the question is skipped. For modes 4096, 1024 and 32768, answering No clears Tag and
		/// restores the old value. That fires this handler again without the question; the nested
		/// call rebuilds the address state and stores Tag, and the outer call then returns.
		/// </summary>
		void ComboBoxSecurityModeSelectedIndexChanged(object sender, EventArgs e) {
			if (comboBox_Security_Mode.Tag != null) {// Test, ob das IndexChanged beim Laden ausgelöst wird
				if ((ushort) comboBox_Security_Mode.SelectedValue == 4096 || (ushort) comboBox_Security_Mode.SelectedValue == 1024 || (ushort) comboBox_Security_Mode.SelectedValue == 32768) {
					if (MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtInfoSpecialMode) == DialogResult.No) {
						object tmpOld = comboBox_Security_Mode.Tag;
						comboBox_Security_Mode.Tag = null;
						comboBox_Security_Mode.SelectedValue = tmpOld;
						return;
					}
				}
			}

			// For modes that do not use addresses, the boxes are disabled and their text is moved
			// into MacAddrTemp, then cleared. Switching back restores that text. Any box still
			// empty is refilled from cfg.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2097152u) == 2097152u) {
				if ((ushort)comboBox_Security_Mode.SelectedValue != 2 && (ushort)comboBox_Security_Mode.SelectedValue != 512 && (ushort)comboBox_Security_Mode.SelectedValue != 8192 && (ushort)comboBox_Security_Mode.SelectedValue != 16384) {
					tb_Security_MAC_Addr_1.Enabled = false;
					tb_Security_MAC_Addr_2.Enabled = false;
					tb_Security_MAC_Addr_3.Enabled = false;
					label_Security_MAC_Addr_1.Enabled = false;
					label_Security_MAC_Addr_2.Enabled = false;
					label_Security_MAC_Addr_3.Enabled = false;
					// SaveValues reads MacAddrTemp for disabled boxes, so addresses stashed here
					// are still written to cfg when the mode changes away.
					MacAddrTemp[0] = tb_Security_MAC_Addr_1.Text;
					MacAddrTemp[1] = tb_Security_MAC_Addr_2.Text;
					MacAddrTemp[2] = tb_Security_MAC_Addr_3.Text;
					tb_Security_MAC_Addr_1.Text = "";
					tb_Security_MAC_Addr_2.Text = "";
					tb_Security_MAC_Addr_3.Text = "";
                    btn_ResetMacAddr.Enabled = false;
				} else {
					tb_Security_MAC_Addr_1.Enabled = true;
					tb_Security_MAC_Addr_2.Enabled = true;
					tb_Security_MAC_Addr_3.Enabled = true;
					label_Security_MAC_Addr_1.Enabled = true;
					label_Security_MAC_Addr_2.Enabled = true;
					label_Security_MAC_Addr_3.Enabled = true;
                    btn_ResetMacAddr.Enabled = true;
					tb_Security_MAC_Addr_1.Text = MacAddrTemp[0];
					tb_Security_MAC_Addr_2.Text = MacAddrTemp[1];
					tb_Security_MAC_Addr_3.Text = MacAddrTemp[2];
					if (tb_Security_MAC_Addr_1.Text.Equals("")) {
						tb_Security_MAC_Addr_1.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][0].Value).Replace("-", ":");
					}
					if (tb_Security_MAC_Addr_2.Text.Equals("")) {
						tb_Security_MAC_Addr_2.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][1].Value).Replace("-", ":");
					}
					if (tb_Security_MAC_Addr_3.Text.Equals("")) {
						tb_Security_MAC_Addr_3.Text = BitConverter.ToString(cfg.cfg_Ext.Security_MAC_Addr[Pos][2].Value).Replace("-", ":");
					}
					// Learn modes still get the addresses filled in, but the boxes and the reset
					// button stay locked.
					if ((ushort)comboBox_Security_Mode.SelectedValue == 8192 || (ushort)comboBox_Security_Mode.SelectedValue == 16384) {
						tb_Security_MAC_Addr_1.Enabled = false;
						tb_Security_MAC_Addr_2.Enabled = false;
						tb_Security_MAC_Addr_3.Enabled = false;
                        btn_ResetMacAddr.Enabled = false;
					}
				}
			}
			// Records the mode now in effect, so a later rollback returns to it.
			comboBox_Security_Mode.Tag = comboBox_Security_Mode.SelectedValue;
		}

		/// <summary>
		/// The text must split on ':' into exactly six parts, and each part must parse as a
		/// hexadecimal byte. "00:1A:2B:3C:4D:5E" and "1:2:3:4:5:6" pass. "00-1A-2B-3C-4D-5E" gives
		/// one part, and "100:0:0:0:0:0" overflows a byte; both cancel. Cancelling keeps focus in
		/// the box and sets bEditorValuesValid to false.
		/// </summary>
		void SecurityMacAddValidating(object sender, System.ComponentModel.CancelEventArgs e) {
			string[] macAdds = ((TextBox) sender).Text.Split(new Char[] { ':' });
			if (macAdds.Length != 6) {
				e.Cancel = true;
			} else {
				for (int i = 0; i < macAdds.Length; i++) {
					try {
						Convert.ToByte(macAdds[i], 16);
					} catch {
						e.Cancel = true;
					}
				}
			}
			if (e.Cancel) {
				bEditorValuesValid = false;
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorMacAddressNotValid);
			} else {
				bEditorValuesValid = true;
			}
		}

		/// <summary>
		/// Writes each setting only when its control is enabled, or when its capability condition
		/// holds. Settings the page could not show keep their values in cfg.
		/// </summary>
		public override void SaveValues() {
			#region Link-Setup

			if (tb_Port_Description.Enabled) {
				string temp = String.Empty;
				string tempExt = String.Empty;
				// Splits the name at 15 characters. Example: a 20-character name stores 15 in
				// Descr and the remaining 5 in the extension. With long names disabled, MaxLength
				// of 15 keeps tempExt empty.
				if (tb_Port_Description.Text.Length > 15) {
					temp = tb_Port_Description.Text.Substring(0, 15);
					tempExt = tb_Port_Description.Text.Substring(15);
				}
				else {
					temp = tb_Port_Description.Text;
				}

				Port_Descr_t newDescr = cfg.cfg_Ext.Port_Description[Pos];
				// The capacity passed is the Descr array length minus one.
				newDescr.Descr = Converter.String2Char(temp, cfg.cfg_Ext.Port_Description[Pos].Descr.Length - 1);
				cfg.cfg_Ext.Port_Description[Pos] = newDescr;

				// The extension field is written only for devices with the long name capability.
				// Otherwise Port_Description_Ext stays unchanged.
				if (_longPortNameEnabled) {
					Port_Descr_Extention_t newTempExt = cfg.cfg_Ext.Port_Description_Ext[Pos];
					newTempExt.Descr = Converter.String2Char(tempExt, cfg.cfg_Ext.Port_Description_Ext[Pos].Descr.Length - 1);
					cfg.cfg_Ext.Port_Description_Ext[Pos] = newTempExt;
				}
			}

			if (comboBox_Link_Type.Enabled) {
				cfg.cfg_Ext.Link_Type[Pos] = (byte) comboBox_Link_Type.SelectedValue;
			}

			// Works on a copy of the link setup entry, which is written back in one assignment
			// after admin state, speed/duplex and autocross are set.
			Link_Setup_t linkSetup = cfg.cfg_Ext.Link_Setup[Pos];
			if (comboBox_Link_Setup_Port_Admin_State.Enabled) {
				linkSetup.Port_Admin_State = (byte) comboBox_Link_Setup_Port_Admin_State.SelectedValue;
			}

            if(comboBox_port_disable_if_no_link.Enabled) {
                cfg.cfg_Ext.port_disable_if_no_link[Pos] = (byte)comboBox_port_disable_if_no_link.SelectedValue;
            }

			// Inverse of InitValues: checked stores 0 and unchecked stores 1.
			if (cb_link_alarm_mode.Enabled) {
				if (cb_link_alarm_mode.Checked) {
					cfg.cfg_Ext.link_alarm_mode[Pos] = 0;
				}
				else {
					cfg.cfg_Ext.link_alarm_mode[Pos] = 1;
				}
			}

			if (comboBox_Link_Setup_Speed_Duplex_Mode.Enabled) {
				linkSetup.Speed_Duplex_Mode = (ushort) comboBox_Link_Setup_Speed_Duplex_Mode.SelectedValue;
			}

            // Saved by capability rather than by Enabled. The condition is the same one that
            // enabled the checkbox in InitValues, and a checked box stores 0.
            if(((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(64u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(4u)) {
                cfg.cfg_Ext_2.eee_port_cfg[Pos] = cb_Port_Energy_Efficient_Ethernet.Checked ? (byte)0 : (byte)1;
            }

            if(((uint)cfg.cfg_Cap.Global_Cap_12).IsInBit(32u) && cfg.cfg_Cap.Port_Global_Cap[Pos].IsInBit(64u)) {
                cfg.cfg_Ext_2.power_save_phy_cfg[Pos] = cb_Extended_Powersave.Checked ? (byte)0 : (byte)1;
            }

			if (comboBox_port_client_remove_alarm.Enabled) {
				cfg.cfg_Ext.port_client_remove_alarm[Pos] = (byte)comboBox_port_client_remove_alarm.SelectedValue;
			}
			// The box is enabled only for alarm mode 1. Its 0-to-60000 range fits UInt16.
			if (nb_port_client_remove_link_down_timeout.Enabled) {
				cfg.cfg_Ext.port_client_remove_link_down_timeout[Pos] = UInt16.Parse(nb_port_client_remove_link_down_timeout.Text);
			}

			// Maps index 0 to stored 0 and index 1 to stored 1. With no selection, the previous
			// value stays.
			if (comboBox_Link_Setup_AutoCrossPol.Enabled) {
				if (comboBox_Link_Setup_AutoCrossPol.SelectedIndex == 0) {
					linkSetup.AutoCrossPol = 0;
				} else if (comboBox_Link_Setup_AutoCrossPol.SelectedIndex == 1) {
					linkSetup.AutoCrossPol = 1;
				}
			}
			// Writes back the modified copy so that the changes reach cfg.
			cfg.cfg_Ext.Link_Setup[Pos] = linkSetup;

			if (cb_Remote_Fault_Enable.Enabled) {
				if (cb_Remote_Fault_Enable.Checked) {
					cfg.cfg_Ext.Remote_Fault_Enable[Pos] = 1;
				} else {
					cfg.cfg_Ext.Remote_Fault_Enable[Pos] = 0;
				}
			}

			#endregion

			#region PoE
			// SelectedValue is unboxed as a byte, matching the byte codes the PoE list uses.
			if (comboBox_PoE_Setup.Enabled) {
				cfg.cfg_Ext.PoE_Setup[Pos] = (byte) comboBox_PoE_Setup.SelectedValue;
			}

			// The box allows 0 to 250, so Byte.Parse stays in range for accepted input.
			if (nb_POE_Power_Limit_TP.Enabled) {
				cfg.cfg_Ext.POE_Power_Limit_TP[Pos] = Byte.Parse(nb_POE_Power_Limit_TP.Text);
			}
			#endregion

			#region Port Security
			// The mode is saved before the addresses, and both come from the same page state.
			if (comboBox_Security_Mode.Enabled) {
				cfg.cfg_Ext.Security_Mode[Pos] = (ushort) comboBox_Security_Mode.SelectedValue;
			}

			// An address is written when its box is enabled, or when MacAddrTemp still holds text
			// stashed by a mode change. An address with neither keeps its cfg value.
			Mac_Addr_PortSecurity_t_Array macAddrPort = cfg.cfg_Ext.Security_MAC_Addr[Pos];

			if (tb_Security_MAC_Addr_1.Enabled || !MacAddrTemp[0].Equals("")) {
				Mac_Addr_t mac_tmp = macAddrPort[0];
				String[] macAdds = tb_Security_MAC_Addr_1.Enabled ? tb_Security_MAC_Addr_1.Text.Split(new char[] { ':' }) : MacAddrTemp[0].Split(new char[] { ':' });
				for (int i = 0; i < macAdds.Length; i++) {
					// Each hexadecimal part is written in place into the existing Value array. A
					// valid six-part address fills indices 0 to 5.
					mac_tmp.Value[i] = Convert.ToByte(macAdds[i], 16);
				}
				macAddrPort[0] = mac_tmp;
			}
			if (tb_Security_MAC_Addr_2.Enabled || !MacAddrTemp[1].Equals("")) {
				Mac_Addr_t mac_tmp = macAddrPort[1];
				String[] macAdds = tb_Security_MAC_Addr_1.Enabled ? tb_Security_MAC_Addr_2.Text.Split(new char[] { ':' }) : MacAddrTemp[1].Split(new char[] { ':' });
				for (int i = 0; i < macAdds.Length; i++) {
					mac_tmp.Value[i] = Convert.ToByte(macAdds[i], 16);
				}
				macAddrPort[1] = mac_tmp;
			}
			if (tb_Security_MAC_Addr_3.Enabled || !MacAddrTemp[2].Equals("")) {
				Mac_Addr_t mac_tmp = macAddrPort[2];
				String[] macAdds = tb_Security_MAC_Addr_1.Enabled ? tb_Security_MAC_Addr_3.Text.Split(new char[] { ':' }) : MacAddrTemp[2].Split(new char[] { ':' });
				for (int i = 0; i < macAdds.Length; i++) {
					mac_tmp.Value[i] = Convert.ToByte(macAdds[i], 16);
				}
				macAddrPort[2] = mac_tmp;
			}
			cfg.cfg_Ext.Security_MAC_Addr[Pos] = macAddrPort;

			#endregion

			#region Prio
            // Always written, with no capability check; the index equals the priority 0 to 7.
            cfg.cfg_Ext.Prio_Dot1q[Pos] = (byte) comboBox_Prio_Dot1q.SelectedIndex;

			if (cb_Prio_802.Enabled) {
				if (cb_Prio_802.Checked) {
					cfg.cfg_Ext.Prio_802[Pos] = 1;
				} else {
					cfg.cfg_Ext.Prio_802[Pos] = 0;
				}
			}

			if (cb_Prio_IP.Enabled) {
				if (cb_Prio_IP.Checked) {
					cfg.cfg_Ext.Prio_IP[Pos] = 1;
				} else {
					cfg.cfg_Ext.Prio_IP[Pos] = 0;
				}
			}
			#endregion

			#region Port LED's

			// LED values are ushort codes equal to the LED capability bits.
			if (comboBox_Port_LED_Green.Enabled) {
				cfg.cfg_Ext.Port_LED_Green[Pos] = (ushort) comboBox_Port_LED_Green.SelectedValue;
			}

			if (comboBox_Port_LED_Yellow.Enabled) {
				cfg.cfg_Ext.Port_LED_Yellow[Pos] = (ushort) comboBox_Port_LED_Yellow.SelectedValue;
			}

			#endregion

			#region Band Limiter

			// RX and TX are saved separately, because TX may be disabled by packet type 1.
			if (comboBox_Limiter_Rate_In.Enabled) {
				cfg.cfg_Ext.Limiter_Rate_In[Pos] = (ushort) comboBox_Limiter_Rate_In.SelectedValue;
			}

			if (comboBox_Limiter_Rate_Out.Enabled) {
				cfg.cfg_Ext.Limiter_Rate_Out[Pos] = (ushort) comboBox_Limiter_Rate_Out.SelectedValue;
			}

			// The packet type is saved only when the device offers the bandwidth limiter.
			if (comboBox_Bandwidth_Limiter_Packet_Typ.Enabled) {
				cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos] = (byte) comboBox_Bandwidth_Limiter_Packet_Typ.SelectedValue;
			}

			#endregion

			#region RADIUS MAC based authentication link interrupt

			// Checked stores 1 and unchecked stores 0.
			if (cb_radius_mac_auth_interrupt_link.Enabled) {
				cfg.cfg_Ext.radius_mac_auth_interrupt_link[Pos] = cb_radius_mac_auth_interrupt_link.Checked ? (byte)1 : (byte)0;
			}

			#endregion

			#region RENEW SECURITY
			// Saved under the same condition InitValues used to enable the checkbox.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 2097152u) > 0 && cfg.cfg_Cap.Global_Cap_FW_Version >= 330) {
				cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] = cb_NORVIDOR_Renew_Security.Checked ? (byte)1 : (byte)0;
			}
			#endregion

			#region Reset Poe
			// The reset flag follows the same pattern as Renew, gated by the PoE port bit.
			if ((cfg.cfg_Cap.Port_Global_Cap[Pos] & 131072u) > 0 && cfg.cfg_Cap.Global_Cap_FW_Version >= 330) {
				cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos] = cb_NORVIDOR_Reset_Poe.Checked ? (byte)1 : (byte)0;
			}
			#endregion

			// The override checkbox is enabled only when Global_Cap_10 bit 1u is set, so this uses
			// the same test.
			if (((uint)cfg.cfg_Cap.Global_Cap_10).IsInBit(1u)) {
                if(cb_Prio_Override.Checked) {
                    cfg.cfg_Ext.port_vlan_priority_override[Pos] = 1;
                } else {
                    cfg.cfg_Ext.port_vlan_priority_override[Pos] = 0;
                }
            }

			// Master values are saved after the cfg fields, as the last step of SaveValues.
			if (EditorType == Editor.EditorTypeValues.Master) {
				SaveMasterValues();
			}
		}

		/// <summary>
		/// Only the Master editor connects the page controls to PortMaster.
		/// </summary>
		private void InitMaster() {
			if (EditorType == Editor.EditorTypeValues.Master) {
				RecursiveInitMaster(this.Controls, PortMaster);
			}
		}

		/// <summary>
		/// Collects the master checkbox states from the whole control tree into PortMaster, then
		/// persists them through its Master base type.
		/// </summary>
		private void SaveMasterValues() {
			RecursiveSaveMasterValues(this.Controls, PortMaster);

			((Master) PortMaster).Save_Values();
		}

		/// <summary>
		/// Fills all three boxes with zero addresses. These pass SecurityMacAddValidating because
		/// they have six hexadecimal parts.
		/// </summary>
		void BtnResetMacAddrClick(object sender, EventArgs e) {
			tb_Security_MAC_Addr_1.Text = "00:00:00:00:00:00";
			tb_Security_MAC_Addr_2.Text = "00:00:00:00:00:00";
			tb_Security_MAC_Addr_3.Text = "00:00:00:00:00:00";
		}

		/// <summary>
		/// The base Dispose runs in both paths, after Components when disposing.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(this.Components != null) {
					this.Components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opens the counter dialog on its own background thread, so the editor keeps responding
		/// while the dialog is open. STA apartment and the copied UI culture let that thread host a
		/// WinForms dialog in the same language. IsBackground keeps the thread from holding the
		/// process open.
		/// </summary>
		private void BtnShowStaticCounterClick(object sender, EventArgs e) {
			System.Threading.Thread thread = new System.Threading.Thread(new ThreadStart(OpenPortStaticCounter));
			thread.Name = "Start Show Static Counter for Port: " + Pos.ToString();
			thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			while (!thread.IsAlive);
		}

		/// <summary>
		/// Runs on the counter thread. BeginInvoke queues the button change on the UI thread.
		/// ShowDialog blocks this thread until the dialog closes. The field is then cleared so that
		/// ClosePortStaticCounterWin ignores it.
		/// </summary>
		private void OpenPortStaticCounter() {
			BeginInvoke(delegateEnableShowStaticCounterButton, new object[] { false });
			portStatisticCounter = new subs.PortStatisticCounter(ref cfg, ipAddress4Net, Pos, ref norvoNia);
			portStatisticCounter.ShowDialog();
			portStatisticCounter = null;
			BeginInvoke(delegateEnableShowStaticCounterButton, new object[] { true });
		}

		/// <summary>
		/// Closes an open counter window through its CloseThreadSafe method; the window runs on
		/// another thread.
		/// </summary>
		public void ClosePortStaticCounterWin() {
			if (portStatisticCounter != null) {
				portStatisticCounter.CloseThreadSafe();
			}
		}

		/// <summary>
		/// Called on the UI thread through delegateEnableShowStaticCounterButton.
		/// </summary>
		private void EnableShowStaticCounterButton(bool enable) {
			btn_ShowStaticCounter.Enabled = enable;
		}

		private void BtnCableDiagClick(object sender, EventArgs e) {
			if (MessageBox.Show(ResourcesMessageBox.mbtQuestionCableDiagPort, ResourcesMessageBox.mbTitelInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				// The port name is passed only when the name field is enabled, otherwise an empty
				// string. The dialog counts ports from 1 (0 tests the whole switch).
				CableDiagPorts cableDiag = new CableDiagPorts(ref cfg, ipAddress4Net, ref norvoNia, Pos + 1, tb_Port_Description.Enabled ? tb_Port_Description.Text : string.Empty);
				cableDiag.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike the cable diagnostic, Neighbors receives the zero-based Pos.
		/// </summary>
		private void BtnNeighborDetailsClick(object sender, EventArgs e) {
			Neighbors neighbors = new Neighbors(ref cfg, ipAddress4Net, ref norvoNia, Pos, tb_Port_Description.Enabled ? tb_Port_Description.Text : string.Empty);
			neighbors.ShowDialog();
		}

		/// <summary>
		/// Link types 1 and 2, or any type when Global_Cap_11 bit 16384u is set, need a "Disabled"
		/// admin row; it is added at the end if missing. Otherwise a selected "Disabled" is first
		/// switched to index 0 ("Enabled"), then the row is removed. Example: changing from type 1
		/// to 4 with Disabled selected leaves only Enabled plus any current error state.
		/// </summary>
		private void ComboBoxLinkTypeSelectedIndexChanged(object sender, EventArgs e) {
			ComboBox s = (ComboBox)sender;
			DataTable dt = (DataTable)comboBox_Link_Setup_Port_Admin_State.DataSource;
			if ((byte)s.SelectedValue == 1 || (byte)s.SelectedValue == 2 || ((uint)cfg.cfg_Cap.Global_Cap_11).IsInBit(16384u)) {
				for (int i = 0; i < dt.Rows.Count; i++) {
					if ((byte) dt.Rows[i]["Value"] == 1) {
						return;
					}
				}
				dt.Rows.Add(new object[]{"Disabled", (byte)1});
			} else {
				if ((byte)comboBox_Link_Setup_Port_Admin_State.SelectedValue == 1) {
					comboBox_Link_Setup_Port_Admin_State.SelectedIndex = 0;
				}
				for (int i = 0; i < dt.Rows.Count; i++) {
					if ((byte) dt.Rows[i]["Value"] == 1) {
						dt.Rows.RemoveAt(i);
						return;
					}
				}
			}	
		}

		/// <summary>
		/// Remembers the PoE value when the combo gets focus. The change handler restores it if the
		/// forced-on warning is cancelled.
		/// </summary>
		private void ComboBoxPoESetupEnter(object sender, EventArgs e) {
			var s = (ComboBox)sender;
			this.PrevPoESetupValue = (byte)s.SelectedValue;
		}

		/// <summary>
		/// Value 2 triggers a warning whose default button is Cancel. Cancelling sets the previous
		/// value back, which fires this handler again with that value. The value that ends up
		/// selected is then stored for the next comparison.
		/// </summary>
		private void ComboBoxPoESetupSelectedIndexChanged(object sender, EventArgs e) {
			ComboBox s = (ComboBox)sender;

			if ((byte)s.SelectedValue == 2) {
                if (System.Windows.Forms.MessageBox.Show(ResourcesMessageBox.mbtWarningDamageInterface, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
					s.SelectedValue = PrevPoESetupValue;
				}
			}
			PrevPoESetupValue = (byte)s.SelectedValue;
		}

		/// <summary>
		/// Alarm value 1 enables the timeout box and its labels. An empty box is refilled from cfg.
		/// Any other value clears the box, and SaveValues skips it while it is disabled.
		/// </summary>
		private void ComboBoxPortClientRemoveAlarmSelectedIndexChanged(object sender, EventArgs e) {
			bool isLinkDownTimeoutSelected = (byte)((ComboBox)sender).SelectedValue == 1;
			nb_port_client_remove_link_down_timeout.Enabled = isLinkDownTimeoutSelected;
			label_port_client_remove_link_down_timeout.Enabled = isLinkDownTimeoutSelected;
			label_port_client_remove_link_down_timeout2.Enabled = isLinkDownTimeoutSelected;

			if (isLinkDownTimeoutSelected && nb_port_client_remove_link_down_timeout.Text == string.Empty) {
				nb_port_client_remove_link_down_timeout.Text = cfg.cfg_Ext.port_client_remove_link_down_timeout[Pos].ToString();
			}
			else if (!isLinkDownTimeoutSelected) {
				nb_port_client_remove_link_down_timeout.Text = string.Empty;
			}
		}
		/// <summary>
		/// Declares the signature of EnableShowStaticCounterButton, taking one bool, for use with
		/// BeginInvoke.
		/// </summary>
		private delegate void DelegateEnableShowStaticCounterButton(bool enable);
	}
}
