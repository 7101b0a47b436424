/*
 * Edits the IEEE802.1X settings of a device configuration on one tab page: global transparency,
 * authenticator timers and retries, RADIUS MAC bypass, Voice-VLAN EAP mode, re-authentication
 * options and supplicant credentials. The constructor reads the capability words in cfg.cfg_Cap to
 * decide whether the tab is usable. On first display, MyTabPage_Load runs InitRules, InitValues,
 * InitEvents and InitMaster in that order. SaveValues writes the controls back into cfg.cfg_Ext
 * and cfg.cfg_Ext_2, gated by the same capability bits. In the Master editor type, each setting
 * has a MasterCheckBox whose checked state is kept in the shared X802_1Master object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using CommonServiceLocator;
using Globals = RalreTra.Controller.Globals.Globals;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;
namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_802_1X : MyTabPage
    {
        /// <summary>
        /// Owns components created with it, such as the three UnifiedTextbox fields; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by reference with the caller; holds one entry per MasterCheckBox, looked up by
        /// the checkbox's Name, so renaming a designer control breaks that lookup.
        /// </summary>
        private readonly X802_1Master Master;
        
        private CheckBox cb_Dot1x_Reauth;
        private CheckBox cb_Dot1x_transparency;
        private ComboBox comboBox_Dot1x_voice_vlan_eap_mode;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label1;
        private Label label10;
        private Label label12;
        private Label label14;
        private Label label16;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label_Dot1x_SpanningTree;
        private Label label_Dot1x_client_name;
        private Label label_Dot1x_client_password;
        private Label label_Dot1x_transparency;
        private Label label_Dot1x_voice_vlan_eap_mode;
        private Label label_confirm_Dot1x_client_password;
        /// <summary>
        /// Each MasterCheckBox is designer-hidden and is shown only by InitMaster in the Master
        /// editor type.
        /// </summary>
        private MasterCheckBox master_802_1x_Dot1x_EAPOL_Retries;
        private MasterCheckBox master_802_1x_Dot1x_EAPOL_Timeout;
        private MasterCheckBox master_802_1x_Dot1x_Quiet_Time;
        private MasterCheckBox master_802_1x_Dot1x_Reauth;
        private MasterCheckBox master_802_1x_Dot1x_Reauth_Interval;
        private MasterCheckBox master_802_1x_Dot1x_auth_fail_retries;
        private MasterCheckBox master_802_1x_Dot1x_client_name;
        private MasterCheckBox master_802_1x_Dot1x_client_password;
        private MasterCheckBox master_802_1x_Dot1x_transparency;
        private MasterCheckBox master_802_1x_dot1x_mac_bypass;
        private MasterCheckBox master_Dot1x_voice_vlan_eap_mode;
        private NumberBox nb_Dot1x_EAPOL_Retries;
        private NumberBox nb_Dot1x_EAPOL_Timeout;
        private NumberBox nb_Dot1x_Quiet_Time;
        private NumberBox nb_Dot1x_Reauth_Interval;
        private NumberBox nb_Dot1x_auth_fail_retries;
        private UnifiedTextbox tb_Dot1x_client_name;
        private UnifiedTextbox tb_Dot1x_client_password;
        private Label label_dot1x_mac_bypass;
        private ComboBox comboBox_dot1x_mac_bypass;
        private NumberBox nb_bypass_quit_time;
        private Label label_bypass_quiet_allowed;
        private Label label_bypass_quiet;
        private MasterCheckBox master_802_1x_bypass_quite;
        private Label label_Dot1x_Reauth_Delay;
        private NumberBox nb_Dot1x_Reauth_Delay;
        private Label label_Dot1x_Reauth_Delay_2;
        private MasterCheckBox master_802_1x_Dot1x_Reauth_Delay;
        private ComboBox comboBox_dot1x_reauth_inaccessible_mode;
        private MasterCheckBox master_802_1x_Dot1x_reauth_inaccessible_mode;
        private Label label_dot1x_reauth_inaccessible_mode;
        private UnifiedTextbox tb_confirm_Dot1x_client_password;

        // Is Global Cap of IEEE802.1X blocked ?
        // ==> Disable all controls
        private readonly bool TabDisabled = true;

        
        #region Init

        /// <summary>
        /// Sets TabDisabled before anything else reads it; InitRules, InitValues and SaveValues all
        /// branch on it.
        /// </summary>
        public TabPage_802_1X(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref X802_1Master master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Must run first so that the designer controls touched below exist.
            InitializeComponent();

            Master = master;

            // Capability bit 2048 of Global_Cap is the only thing that makes the tab editable;
            // without it TabDisabled keeps its initial true.
            if ((cfg.cfg_Cap.Global_Cap & 2048) == 2048)
            {
                TabDisabled = false;
            }
            label_Dot1x_SpanningTree.Visible = Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 16u);
            if (TabDisabled)
            {
                // With the capability missing, the master flags are reset so that no master
                // selection for this tab survives.
                Master.Reset_Values();
            }
        }

        /// <summary>
        /// Returns false only when reading the configuration throws; in that case the events and
        /// master checkboxes are never wired.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // The initialisation block runs only until the page has been displayed once, so events
            // are not attached twice on later loads.
            if (!TabDisplayed)
            {
                InitRules();

                try
                {
                    // Read Config File
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                // Adding Event Handler
                InitEvents();

                // Init Master
                InitMaster();
            }

            // In client/server mode, access is granted either by a device editor page with code
            // "IEE8021X" for the current user or by admin rights. Without either, every control is
            // turned off. An allowed user leaves the enabled states from InitRules and InitValues
            // untouched.
            if (Globals.ClientServer)
            {
                var isEnabled = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "IEE8021X") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!isEnabled)
                {
                    EnableControlsToUser(Controls, isEnabled);
                }
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Sets enabled states and numeric ranges. It must run before InitValues, because
        /// InitValues disables some of these controls again depending on capabilities.
        /// </summary>
        private void InitRules()
        {
            label_Dot1x_transparency.Visible =
                ((cfg.cfg_Cap.Global_Cap & 2048) == 2048);

            if (TabDisabled)
            {
                // Only direct children of the page are disabled here, which means the three group
                // boxes plus the three named controls that are skipped. Controls inside a group
                // box are reached through their box.
                for (var i = 0; i < Controls.Count; i++)
                {
                    if ((!Controls[i].Name.Equals("label_NumCheckedMasters")) &&
                        (!Controls[i].Name.Equals("link_CheckAll")) &&
                        (!Controls[i].Name.Equals("link_UnCheckAll")))
                    {
                        Controls[i].Enabled = false;
                    }
                }

                // Bit 16 of Global_Cap_2 hides transparency. When it is clear, transparency stays
                // editable even though the rest of the tab is disabled.
                if ((cfg.cfg_Cap.Global_Cap_2 & 16) != 16)
                {
                    cb_Dot1x_transparency.Enabled = true;
                    label_Dot1x_transparency.Enabled = true;
                    if (EditorType == Editor.EditorTypeValues.Master)
                    {
                        master_802_1x_Dot1x_transparency.Enabled = true;
                    }
                }
            }
            else
            {
                // The NumberBoxes start with MinValue and MaxValue of 0 from the designer, so
                // these limits are the only ranges they get. The limits match the ushort and byte
                // parses in SaveValues. For example, 65535 fits a ushort and 255 fits a byte.
                nb_Dot1x_Reauth_Interval.MinValue = 1;
                nb_Dot1x_Reauth_Interval.MaxValue = 65535;
                nb_Dot1x_Quiet_Time.MinValue = 1;
                nb_Dot1x_Quiet_Time.MaxValue = 65535;
                nb_Dot1x_EAPOL_Timeout.MinValue = 1;
                nb_Dot1x_EAPOL_Timeout.MaxValue = 65535;
                nb_Dot1x_EAPOL_Retries.MinValue = 0;
                nb_Dot1x_EAPOL_Retries.MaxValue = 255;
                nb_Dot1x_auth_fail_retries.MinValue = 0;
                nb_Dot1x_auth_fail_retries.MaxValue = 255;

                nb_bypass_quit_time.MinValue = 0;
                nb_bypass_quit_time.MaxValue = 65535;

                nb_Dot1x_Reauth_Delay.MinValue = 0;
                nb_Dot1x_Reauth_Delay.MaxValue = 65535;

                if ((cfg.cfg_Cap.Global_Cap_2 & 16) == 16)
                {
                    cb_Dot1x_transparency.Enabled = false;
                    label_Dot1x_transparency.Visible = false;
                }

                // 50 characters matches the "(max 50 chars)" hint labels. SaveValues still cuts
                // the text to the length of the stored byte array.
                tb_Dot1x_client_name.MaxLength = 50;
                tb_Dot1x_client_password.MaxLength = 50;
                tb_confirm_Dot1x_client_password.MaxLength = 50;
            }
        }

        /// <summary>
        /// Copies stored values into the controls. Transparency is loaded even when the tab is
        /// disabled; everything after the early return is not.
        /// </summary>
        private void InitValues()
        {
            if ((cfg.cfg_Cap.Global_Cap_2 & 16) != 16)
            {
                // The checkbox is shown checked when the stored transparency byte is 0. SaveValues
                // maps the checked state back through the IEEE802X_transparency_values enum.
                cb_Dot1x_transparency.Checked = (cfg.cfg_Ext.Dot1x_transparency == 0);
            }
            else
            {
                cb_Dot1x_transparency.Enabled = false;
                label_Dot1x_transparency.Visible = false;
            }

            if (TabDisabled) return; // exit, if disabled

            // Only a stored 1 checks the box; any other value leaves the designer default, which
            // is unchecked.
            if (cfg.cfg_Ext.Dot1x_Reauth == 1)
            {
                cb_Dot1x_Reauth.Checked = true;
            }
            nb_Dot1x_Reauth_Interval.Text = cfg.cfg_Ext.Dot1x_Reauth_Interval.ToString();
            nb_Dot1x_Quiet_Time.Text = cfg.cfg_Ext.Dot1x_Quiet_Time.ToString();
            nb_Dot1x_EAPOL_Timeout.Text = cfg.cfg_Ext.Dot1x_EAPOL_Timeout.ToString();
            nb_Dot1x_EAPOL_Retries.Text = cfg.cfg_Ext.Dot1x_EAPOL_Retries.ToString();
            nb_Dot1x_auth_fail_retries.Text = cfg.cfg_Ext.Dot1x_auth_fail_retries.ToString();

            // The list items are built from capability bits, so the choices offered depend on the
            // device. The first two are always present once this branch runs. The last six all
            // depend on the same Global_Cap_8 bit, so they appear or are missing together.
            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 340 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 2048u))
            {
                // only available for ELS (cfg.cfg_Cap.Global_Cap_FW_Version >= 340)
                var comboBox = new ComboBoxDataTableObject("Dot1x_mac_bypass", ref comboBox_dot1x_mac_bypass);

                comboBox.AddValue("Disabled", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Disabled);
                comboBox.AddValue("Send MAC bypass after each IEEE802.1X timeout", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Mac_bypass_after_each_802_1x_timeout);

                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_6, 32768u))
                {
                    comboBox.AddValue("Send single MAC bypass after first IEEE802.1X timeout", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Single_Mac_bypass_after_first_802_1x_timeout);
                }

                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, 64u))
                {
                    comboBox.AddValue("Send MAC bypass after each IEEE802.1X timeout, with IEEE802.1X fallback", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.MAC_bypass_after_each_802_1x_timeout_with_802_1x_fallback);
                    comboBox.AddValue("Send single MAC bypass after first IEEE802.1X timeout, with IEEE802.1X fallback", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Single_Mac_bypass_after_first_802_1x_timeout_with_802_1x_fallback);
                }

                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, 64u))
                {
                    comboBox.AddValue("Send MAC bypass immediately and after each IEEE802.1X timeout", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.MAC_bypass_after_each_802_1x_timeout_or_at_initiation);
                    comboBox.AddValue("Send single MAC bypass immediately", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Single_mac_bypass_at_initiation);
                }

                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, 64u))
                {
                    comboBox.AddValue("Send MAC bypass immediately and after each IEEE802.1X timeout, with IEEE802.1X fallback", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.MAC_bypass_after_each_802_1x_timeout_or_at_initiation_with_802_1x_fallback);
                    comboBox.AddValue("Send single MAC bypass immediately, with IEEE802.1X fallback", (byte)RalreTra.Controller.Common.Ext.Ext_Values.Mac_bypass_values.Single_mac_bypass_at_initiation_with_802_1x_fallback);
                }
                // Selection is made by stored byte value against the values added above.
                comboBox_dot1x_mac_bypass.SelectedValue = cfg.cfg_Ext.Dot1x_mac_bypass;
            }
            else
            {
                // SaveValues checks Enabled before it writes this value, so disabling the combo
                // here also keeps the stored value unchanged.
                comboBox_dot1x_mac_bypass.Enabled = false;
                label_dot1x_mac_bypass.Enabled = false;
            }

            // Same pattern as MAC bypass, but with a firmware threshold of 362 and a fixed pair of
            // options.
            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 362 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 2048u))
            {
                // only available for ELS (cfg.cfg_Cap.Global_Cap_FW_Version >= 362)
                var comboBox = new ComboBoxDataTableObject("Dot1x_voice_vlan_eap_mode", ref comboBox_Dot1x_voice_vlan_eap_mode);
                comboBox.AddValue("Send tagged with Voice-VLAN-ID", (byte)RalreTra.Controller.Common.Ext.Ext_Values_8.Voice_Vlan_EAP_Values.Voice_vlan_tagged);
                comboBox.AddValue("Send untagged", (byte)RalreTra.Controller.Common.Ext.Ext_Values_8.Voice_Vlan_EAP_Values.Voice_vlan_untagged);
                comboBox_Dot1x_voice_vlan_eap_mode.SelectedValue = cfg.cfg_Ext.Dot1x_voice_vlan_eap_mode;
            }
            else
            {
                // As with MAC bypass, SaveValues skips this value while the combo is disabled.
                comboBox_Dot1x_voice_vlan_eap_mode.Enabled = false;
                label_Dot1x_voice_vlan_eap_mode.Enabled = false;
            }

            // Both password boxes are filled from the same stored bytes, so the confirmation check
            // passes until the user edits one of them.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 1024u))
            {
                tb_Dot1x_client_name.Text = Converter.ByteArr2String(cfg.cfg_Ext.Dot1x_client_name);
                tb_Dot1x_client_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.Dot1x_client_password);
                tb_confirm_Dot1x_client_password.Text = Converter.ByteArr2String(cfg.cfg_Ext.Dot1x_client_password);
            }

            // These controls are disabled in the designer and become enabled only here, when bit
            // 16 of Global_Cap_10 is set.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 16u))
            {
                master_802_1x_bypass_quite.Enabled = true;

                label_bypass_quiet.Enabled = true;
                nb_bypass_quit_time.Enabled = true;
                label_bypass_quiet_allowed.Enabled = true;
                nb_bypass_quit_time.Text = cfg.cfg_Ext.radius_mac_reject_quiet_time.ToString();
            }

            // The reauth delay lives in cfg_Ext_2, not cfg_Ext; SaveValues writes it back under
            // the same Global_Cap_12 bit.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 8192u))
            {
                nb_Dot1x_Reauth_Delay.Enabled = true;
                label_Dot1x_Reauth_Delay.Enabled = true;
                label_Dot1x_Reauth_Delay_2.Enabled = true;
                nb_Dot1x_Reauth_Delay.Text = cfg.cfg_Ext_2.dot1x_reauth_delay.ToString();
            }
            else
            {
                nb_Dot1x_Reauth_Delay.Enabled = false;
                label_Dot1x_Reauth_Delay.Enabled = false;
                label_Dot1x_Reauth_Delay_2.Enabled = false;
            }


            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 2048u))
            {
                var comboBox = new ComboBoxDataTableObject("Dot1x_reauth_inaccessible_mode", ref comboBox_dot1x_reauth_inaccessible_mode);

                comboBox.AddValue("Stay in current active port VLAN", (byte)RalreTra.Controller.Common.Ext_2.Reauth_Inaccessible_Mode_Values.Stay_in_current_active_port_vlan);
                comboBox.AddValue("Move active port VLAN to Inaccessible VLAN", (byte)RalreTra.Controller.Common.Ext_2.Reauth_Inaccessible_Mode_Values.Move_active_port_vlan_to_inaccessible_vlan);
                // If the stored value cannot be selected, the combo is left with no selection
                // (index -1). SaveValues then skips the write, so the stored byte is kept as it
                // was.
                try
                {
                    comboBox_dot1x_reauth_inaccessible_mode.SelectedValue = cfg.cfg_Ext_2.dot1x_reauth_inaccessible_mode;
                }
                catch (Exception)
                {
                    comboBox_dot1x_reauth_inaccessible_mode.SelectedIndex = -1;
                }


            }
            else
            {
                comboBox_dot1x_reauth_inaccessible_mode.Enabled = false;
                label_dot1x_reauth_inaccessible_mode.Enabled = false;
            }
        }

        /// <summary>
        /// RecursiveAddEvents comes from the base page and walks the whole control tree. The
        /// Validating handler is attached to the page itself, not to the password boxes.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(Controls);

            Validating += ConfirmPasswordsValidating;
        }

        /// <summary>
        /// Transparency and master flags are saved even when the tab is disabled, mirroring what
        /// InitValues and InitRules still allow in that state.
        /// </summary>
        public override void SaveValues()
        {
            if (cb_Dot1x_transparency.Checked) 
            {
                cfg.cfg_Ext.Dot1x_transparency = (byte)RalreTra.Controller.Common.Ext.Ext_Values.IEEE802X_transparency_values.IEEE802X_transparency_disable;
            }
            else 
            {
                cfg.cfg_Ext.Dot1x_transparency = (byte)RalreTra.Controller.Common.Ext.Ext_Values.IEEE802X_transparency_values.IEEE802X_transparency_enable;
            }

            // Master flags are saved before the disabled check, so they persist for every device.
            if (EditorType == Editor.EditorTypeValues.Master) SaveMasterValues(); // Save Master Values

            if (TabDisabled) return; // exit, if disabled

            cfg.cfg_Ext.Dot1x_Reauth = (byte)(cb_Dot1x_Reauth.Checked ? 1 : 0);
            // The ushort and byte parses depend on the NumberBox text being a number within the
            // ranges set in InitRules.
            cfg.cfg_Ext.Dot1x_Reauth_Interval = ushort.Parse(nb_Dot1x_Reauth_Interval.Text);
            cfg.cfg_Ext.Dot1x_Quiet_Time = ushort.Parse(nb_Dot1x_Quiet_Time.Text);
            cfg.cfg_Ext.Dot1x_EAPOL_Timeout = ushort.Parse(nb_Dot1x_EAPOL_Timeout.Text);
            cfg.cfg_Ext.Dot1x_EAPOL_Retries = byte.Parse(nb_Dot1x_EAPOL_Retries.Text);
            cfg.cfg_Ext.Dot1x_auth_fail_retries = byte.Parse(nb_Dot1x_auth_fail_retries.Text);
            // Besides Enabled, SelectedValue must be non-null here. When the combo shows no
            // selection, the previous stored byte stays.
            if (comboBox_dot1x_mac_bypass.Enabled && comboBox_dot1x_mac_bypass.SelectedValue != null) {cfg.cfg_Ext.Dot1x_mac_bypass = (byte) comboBox_dot1x_mac_bypass.SelectedValue;}
            if (comboBox_Dot1x_voice_vlan_eap_mode.Enabled) {cfg.cfg_Ext.Dot1x_voice_vlan_eap_mode = (byte)comboBox_Dot1x_voice_vlan_eap_mode.SelectedValue;}

            // Writes both arrays using their existing lengths as the target size. The confirmation
            // box is never stored; it only feeds ConfirmPasswordsValidating.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 1024u))
            {
                cfg.cfg_Ext.Dot1x_client_name = Converter.String2Byte(tb_Dot1x_client_name.Text, cfg.cfg_Ext.Dot1x_client_name.Length);
                cfg.cfg_Ext.Dot1x_client_password = Converter.String2Byte(tb_Dot1x_client_password.Text, cfg.cfg_Ext.Dot1x_client_password.Length);
            }

            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 16u))
            {
                cfg.cfg_Ext.radius_mac_reject_quiet_time = ushort.Parse(nb_bypass_quit_time.Text);
            }

            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 8192u))
            {
                cfg.cfg_Ext_2.dot1x_reauth_delay = ushort.Parse(nb_Dot1x_Reauth_Delay.Text);
            }

            // Writes only when an item is selected, which preserves a stored value that InitValues
            // could not show.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 2048u))
            {
                if (comboBox_dot1x_reauth_inaccessible_mode.SelectedIndex >= 0) 
                {
                    cfg.cfg_Ext_2.dot1x_reauth_inaccessible_mode = (byte)comboBox_dot1x_reauth_inaccessible_mode.SelectedValue;
                }
            }
        }

        /// <summary>
        /// Wires the master checkboxes. It runs after InitRules and InitValues because it reads the
        /// Enabled state those methods leave behind.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType != Editor.EditorTypeValues.Master) return; // exit if not Mastermode

            for (var i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is GroupBox)
                {
                    for (var j = 0; j < Controls[i].Controls.Count; j++)
                    {
                        // The reauth, transparency and MAC bypass master checkboxes are excluded
                        // here and handled after the loop. Their visibility follows the enabled
                        // state of their own main controls.
                        if ((!Controls[i].Controls[j].Name.Equals(master_802_1x_Dot1x_Reauth.Name)) &&
                            (!Controls[i].Controls[j].Name.Equals(master_802_1x_Dot1x_transparency.Name)) &&
                            (!Controls[i].Controls[j].Name.Equals(master_802_1x_dot1x_mac_bypass.Name)) &&
                            Controls[i].Controls[j] is MasterCheckBox)
                        {
                            var masterObject = Master.getObjectByCheckBoxName(Controls[i].Controls[j].Name);
                            // A checkbox with no entry in Master stays hidden, because the
                            // designer set it Visible = false.
                            if (masterObject == null) continue;
                            // GetControlByName resolves the setting control named by the master
                            // entry. A setting disabled because of a missing capability, or
                            // because its group box is disabled, keeps its master checkbox hidden.
                            if (GetControlByName(masterObject.GuiObjectName).Enabled)
                            {
                                Controls[i].Controls[j].Visible = true;
                                ((MasterCheckBox)Controls[i].Controls[j]).Checked = masterObject.CheckedObject;
                                ((MasterCheckBox)Controls[i].Controls[j]).CheckedChanged += TabPageChanged;
                                ((MasterCheckBox)Controls[i].Controls[j]).CheckedChanged += Master_CheckedChanged;
                            }
                            else
                            {
                                Controls[i].Controls[j].Visible = false;
                            }
                        }
                    }
                }
            }

            // Here the checkbox is shown only when the reauth setting is usable; the entry is then
            // read and its event handlers attached.
            if (cb_Dot1x_Reauth.Enabled)
            {
                var masterObject = Master.getObjectByCheckBoxName(master_802_1x_Dot1x_Reauth.Name);
                master_802_1x_Dot1x_Reauth.Checked = masterObject.CheckedObject;
                master_802_1x_Dot1x_Reauth.Visible = true;
                master_802_1x_Dot1x_Reauth.CheckedChanged += TabPageChanged;
                master_802_1x_Dot1x_Reauth.CheckedChanged += Master_CheckedChanged;
            }

            // Transparency follows the same pattern, keyed on the transparency checkbox.
            if (cb_Dot1x_transparency.Enabled)
            {
                var masterObject = Master.getObjectByCheckBoxName(master_802_1x_Dot1x_transparency.Name);
                master_802_1x_Dot1x_transparency.Checked = masterObject.CheckedObject;
                master_802_1x_Dot1x_transparency.Visible = true;
                master_802_1x_Dot1x_transparency.CheckedChanged += TabPageChanged;
                master_802_1x_Dot1x_transparency.CheckedChanged += Master_CheckedChanged;
            }
            // MAC bypass follows the same pattern, keyed on whether InitValues left the combo
            // enabled.
            if (comboBox_dot1x_mac_bypass.Enabled)
            {
                var masterObject = Master.getObjectByCheckBoxName(master_802_1x_dot1x_mac_bypass.Name);
                master_802_1x_dot1x_mac_bypass.Checked = masterObject.CheckedObject;
                master_802_1x_dot1x_mac_bypass.Visible = true;
                master_802_1x_dot1x_mac_bypass.CheckedChanged += TabPageChanged;
                master_802_1x_dot1x_mac_bypass.CheckedChanged += Master_CheckedChanged;
            }

        }

        /// <summary>
        /// Unlike InitMaster, this walk excludes nothing, so the three specially handled master
        /// checkboxes are written back as well. Master.Save_Values is called only after every entry
        /// has been updated.
        /// </summary>
        private void SaveMasterValues()
        {
            for (var i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is GroupBox)
                {
                    for (var j = 0; j < Controls[i].Controls.Count; j++)
                    {
                        if (Controls[i].Controls[j] is MasterCheckBox)
                        {
                            var masterObject = Master.getObjectByCheckBoxName(Controls[i].Controls[j].Name);
                            // Checkboxes without a Master entry are skipped and never written.
                            if (masterObject == null) continue;
                            masterObject.CheckedObject = ((MasterCheckBox)Controls[i].Controls[j]).Checked;
                            Master.setObjectByCheckBoxName(Controls[i].Controls[j].Name, masterObject);
                        }
                    }
                }
            }

            Master.Save_Values();
        }

        #endregion

        #region Events

        /// <summary>
        /// When the passwords differ, validation is cancelled and bEditorValuesValid is set false.
        /// Otherwise the flag is set true again, so it follows the latest validation.
        /// </summary>
        private void ConfirmPasswordsValidating(object sender, CancelEventArgs e)
        {
            if (!ConfirmPasswordsValidating())
            {
                e.Cancel = true;
                bEditorValuesValid = false;
            }
            else
            {
                bEditorValuesValid = true;
            }
        }

        /// <summary>
        /// Leading and trailing blanks are ignored, so "abc" and " abc " count as equal. An error
        /// box is shown on every mismatch.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            if (!tb_Dot1x_client_password.Text.Trim().Equals(tb_confirm_Dot1x_client_password.Text.Trim()))
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticMd5);
                return false;
            }
            return true;
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class then
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cb_Dot1x_Reauth = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nb_Dot1x_Reauth_Interval = new NORVIDOR.gui.common.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nb_Dot1x_Quiet_Time = new NORVIDOR.gui.common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nb_Dot1x_EAPOL_Timeout = new NORVIDOR.gui.common.NumberBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nb_Dot1x_EAPOL_Retries = new NORVIDOR.gui.common.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nb_Dot1x_auth_fail_retries = new NORVIDOR.gui.common.NumberBox();
            this.label10 = new System.Windows.Forms.Label();
            this.master_802_1x_Dot1x_Reauth = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_Reauth_Interval = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_Quiet_Time = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_EAPOL_Timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_EAPOL_Retries = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_auth_fail_retries = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_Dot1x_transparency = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_Dot1x_transparency = new System.Windows.Forms.CheckBox();
            this.label_Dot1x_transparency = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Dot1x_SpanningTree = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_dot1x_reauth_inaccessible_mode = new System.Windows.Forms.ComboBox();
            this.master_802_1x_Dot1x_reauth_inaccessible_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_dot1x_reauth_inaccessible_mode = new System.Windows.Forms.Label();
            this.label_Dot1x_Reauth_Delay = new System.Windows.Forms.Label();
            this.nb_Dot1x_Reauth_Delay = new NORVIDOR.gui.common.NumberBox();
            this.label_Dot1x_Reauth_Delay_2 = new System.Windows.Forms.Label();
            this.master_802_1x_Dot1x_Reauth_Delay = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_bypass_quit_time = new NORVIDOR.gui.common.NumberBox();
            this.label_bypass_quiet_allowed = new System.Windows.Forms.Label();
            this.label_bypass_quiet = new System.Windows.Forms.Label();
            this.master_802_1x_bypass_quite = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_dot1x_mac_bypass = new System.Windows.Forms.Label();
            this.comboBox_dot1x_mac_bypass = new System.Windows.Forms.ComboBox();
            this.label_Dot1x_voice_vlan_eap_mode = new System.Windows.Forms.Label();
            this.comboBox_Dot1x_voice_vlan_eap_mode = new System.Windows.Forms.ComboBox();
            this.master_Dot1x_voice_vlan_eap_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_802_1x_dot1x_mac_bypass = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tb_confirm_Dot1x_client_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Dot1x_client_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Dot1x_client_name = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_confirm_Dot1x_client_password = new System.Windows.Forms.Label();
            this.label_Dot1x_client_password = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.master_802_1x_Dot1x_client_password = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_Dot1x_client_name = new System.Windows.Forms.Label();
            this.master_802_1x_Dot1x_client_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_Dot1x_Reauth
            // 
            this.cb_Dot1x_Reauth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Dot1x_Reauth.Location = new System.Drawing.Point(41, 19);
            this.cb_Dot1x_Reauth.Name = "cb_Dot1x_Reauth";
            this.cb_Dot1x_Reauth.Size = new System.Drawing.Size(237, 31);
            this.cb_Dot1x_Reauth.TabIndex = 1;
            this.cb_Dot1x_Reauth.Text = "Re-Authentication enable:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(335, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 31);
            this.label1.TabIndex = 15;
            this.label1.Text = "(1...65535)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_Reauth_Interval
            // 
            this.nb_Dot1x_Reauth_Interval.Location = new System.Drawing.Point(263, 74);
            this.nb_Dot1x_Reauth_Interval.MaxValue = 0;
            this.nb_Dot1x_Reauth_Interval.MinValue = 0;
            this.nb_Dot1x_Reauth_Interval.Name = "nb_Dot1x_Reauth_Interval";
            this.nb_Dot1x_Reauth_Interval.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_Reauth_Interval.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(42, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 31);
            this.label2.TabIndex = 13;
            this.label2.Text = "Re-Authentication interval (seconds):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(334, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 31);
            this.label3.TabIndex = 18;
            this.label3.Text = "(1...65535)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_Quiet_Time
            // 
            this.nb_Dot1x_Quiet_Time.Location = new System.Drawing.Point(264, 127);
            this.nb_Dot1x_Quiet_Time.MaxValue = 0;
            this.nb_Dot1x_Quiet_Time.MinValue = 0;
            this.nb_Dot1x_Quiet_Time.Name = "nb_Dot1x_Quiet_Time";
            this.nb_Dot1x_Quiet_Time.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_Quiet_Time.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(42, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 31);
            this.label4.TabIndex = 16;
            this.label4.Text = "Quiet Time after Auth. fails (seconds):";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(335, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 31);
            this.label5.TabIndex = 21;
            this.label5.Text = "(1...65535)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_EAPOL_Timeout
            // 
            this.nb_Dot1x_EAPOL_Timeout.Location = new System.Drawing.Point(263, 155);
            this.nb_Dot1x_EAPOL_Timeout.MaxValue = 0;
            this.nb_Dot1x_EAPOL_Timeout.MinValue = 0;
            this.nb_Dot1x_EAPOL_Timeout.Name = "nb_Dot1x_EAPOL_Timeout";
            this.nb_Dot1x_EAPOL_Timeout.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_EAPOL_Timeout.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(42, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 31);
            this.label6.TabIndex = 19;
            this.label6.Text = "Client request timeout (seconds):";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(335, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 31);
            this.label7.TabIndex = 24;
            this.label7.Text = "(0...255)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_EAPOL_Retries
            // 
            this.nb_Dot1x_EAPOL_Retries.Location = new System.Drawing.Point(263, 181);
            this.nb_Dot1x_EAPOL_Retries.MaxValue = 0;
            this.nb_Dot1x_EAPOL_Retries.MinValue = 0;
            this.nb_Dot1x_EAPOL_Retries.Name = "nb_Dot1x_EAPOL_Retries";
            this.nb_Dot1x_EAPOL_Retries.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_EAPOL_Retries.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(41, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(192, 31);
            this.label8.TabIndex = 22;
            this.label8.Text = "Client request retries:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(335, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 31);
            this.label9.TabIndex = 27;
            this.label9.Text = "(0...255)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_auth_fail_retries
            // 
            this.nb_Dot1x_auth_fail_retries.Location = new System.Drawing.Point(263, 207);
            this.nb_Dot1x_auth_fail_retries.MaxValue = 0;
            this.nb_Dot1x_auth_fail_retries.MinValue = 0;
            this.nb_Dot1x_auth_fail_retries.Name = "nb_Dot1x_auth_fail_retries";
            this.nb_Dot1x_auth_fail_retries.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_auth_fail_retries.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(42, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(192, 31);
            this.label10.TabIndex = 25;
            this.label10.Text = "Max. Authentication retries:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_802_1x_Dot1x_Reauth
            // 
            this.master_802_1x_Dot1x_Reauth.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_Reauth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_Reauth.Location = new System.Drawing.Point(9, 18);
            this.master_802_1x_Dot1x_Reauth.Name = "master_802_1x_Dot1x_Reauth";
            this.master_802_1x_Dot1x_Reauth.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_Reauth.TabIndex = 0;
            this.master_802_1x_Dot1x_Reauth.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_Reauth.Visible = false;
            // 
            // master_802_1x_Dot1x_Reauth_Interval
            // 
            this.master_802_1x_Dot1x_Reauth_Interval.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_Reauth_Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_Reauth_Interval.Location = new System.Drawing.Point(9, 68);
            this.master_802_1x_Dot1x_Reauth_Interval.Name = "master_802_1x_Dot1x_Reauth_Interval";
            this.master_802_1x_Dot1x_Reauth_Interval.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_Reauth_Interval.TabIndex = 2;
            this.master_802_1x_Dot1x_Reauth_Interval.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_Reauth_Interval.Visible = false;
            // 
            // master_802_1x_Dot1x_Quiet_Time
            // 
            this.master_802_1x_Dot1x_Quiet_Time.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_Quiet_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_Quiet_Time.Location = new System.Drawing.Point(9, 123);
            this.master_802_1x_Dot1x_Quiet_Time.Name = "master_802_1x_Dot1x_Quiet_Time";
            this.master_802_1x_Dot1x_Quiet_Time.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_Quiet_Time.TabIndex = 4;
            this.master_802_1x_Dot1x_Quiet_Time.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_Quiet_Time.Visible = false;
            // 
            // master_802_1x_Dot1x_EAPOL_Timeout
            // 
            this.master_802_1x_Dot1x_EAPOL_Timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_EAPOL_Timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_EAPOL_Timeout.Location = new System.Drawing.Point(9, 149);
            this.master_802_1x_Dot1x_EAPOL_Timeout.Name = "master_802_1x_Dot1x_EAPOL_Timeout";
            this.master_802_1x_Dot1x_EAPOL_Timeout.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_EAPOL_Timeout.TabIndex = 6;
            this.master_802_1x_Dot1x_EAPOL_Timeout.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_EAPOL_Timeout.Visible = false;
            // 
            // master_802_1x_Dot1x_EAPOL_Retries
            // 
            this.master_802_1x_Dot1x_EAPOL_Retries.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_EAPOL_Retries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_EAPOL_Retries.Location = new System.Drawing.Point(9, 175);
            this.master_802_1x_Dot1x_EAPOL_Retries.Name = "master_802_1x_Dot1x_EAPOL_Retries";
            this.master_802_1x_Dot1x_EAPOL_Retries.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_EAPOL_Retries.TabIndex = 8;
            this.master_802_1x_Dot1x_EAPOL_Retries.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_EAPOL_Retries.Visible = false;
            // 
            // master_802_1x_Dot1x_auth_fail_retries
            // 
            this.master_802_1x_Dot1x_auth_fail_retries.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_auth_fail_retries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_auth_fail_retries.Location = new System.Drawing.Point(9, 201);
            this.master_802_1x_Dot1x_auth_fail_retries.Name = "master_802_1x_Dot1x_auth_fail_retries";
            this.master_802_1x_Dot1x_auth_fail_retries.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_auth_fail_retries.TabIndex = 10;
            this.master_802_1x_Dot1x_auth_fail_retries.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_auth_fail_retries.Visible = false;
            // 
            // master_802_1x_Dot1x_transparency
            // 
            this.master_802_1x_Dot1x_transparency.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_transparency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_transparency.Location = new System.Drawing.Point(9, 26);
            this.master_802_1x_Dot1x_transparency.Name = "master_802_1x_Dot1x_transparency";
            this.master_802_1x_Dot1x_transparency.Size = new System.Drawing.Size(16, 24);
            this.master_802_1x_Dot1x_transparency.TabIndex = 0;
            this.master_802_1x_Dot1x_transparency.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_transparency.Visible = false;
            // 
            // cb_Dot1x_transparency
            // 
            this.cb_Dot1x_transparency.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Dot1x_transparency.Location = new System.Drawing.Point(45, 26);
            this.cb_Dot1x_transparency.Name = "cb_Dot1x_transparency";
            this.cb_Dot1x_transparency.Size = new System.Drawing.Size(233, 24);
            this.cb_Dot1x_transparency.TabIndex = 1;
            this.cb_Dot1x_transparency.Text = "IEEE802.1X transparency enable:";
            // 
            // label_Dot1x_transparency
            // 
            this.label_Dot1x_transparency.Location = new System.Drawing.Point(284, 8);
            this.label_Dot1x_transparency.Name = "label_Dot1x_transparency";
            this.label_Dot1x_transparency.Size = new System.Drawing.Size(372, 24);
            this.label_Dot1x_transparency.TabIndex = 47;
            this.label_Dot1x_transparency.Text = "(will automatically disabled if 802.1X securitymode is enabled for any port)";
            this.label_Dot1x_transparency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_Dot1x_transparency);
            this.groupBox1.Controls.Add(this.master_802_1x_Dot1x_transparency);
            this.groupBox1.Controls.Add(this.label_Dot1x_transparency);
            this.groupBox1.Controls.Add(this.label_Dot1x_SpanningTree);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(730, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IEEE802.1X Global Setup";
            // 
            // label_Dot1x_SpanningTree
            // 
            this.label_Dot1x_SpanningTree.Location = new System.Drawing.Point(284, 30);
            this.label_Dot1x_SpanningTree.Name = "label_Dot1x_SpanningTree";
            this.label_Dot1x_SpanningTree.Size = new System.Drawing.Size(372, 24);
            this.label_Dot1x_SpanningTree.TabIndex = 1;
            this.label_Dot1x_SpanningTree.Text = "(will automatically disabled if Spanning Tree or MRP is enabled)";
            this.label_Dot1x_SpanningTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_dot1x_reauth_inaccessible_mode);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_reauth_inaccessible_mode);
            this.groupBox2.Controls.Add(this.label_dot1x_reauth_inaccessible_mode);
            this.groupBox2.Controls.Add(this.label_Dot1x_Reauth_Delay);
            this.groupBox2.Controls.Add(this.nb_Dot1x_Reauth_Delay);
            this.groupBox2.Controls.Add(this.label_Dot1x_Reauth_Delay_2);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_Reauth_Delay);
            this.groupBox2.Controls.Add(this.nb_bypass_quit_time);
            this.groupBox2.Controls.Add(this.label_bypass_quiet_allowed);
            this.groupBox2.Controls.Add(this.label_bypass_quiet);
            this.groupBox2.Controls.Add(this.master_802_1x_bypass_quite);
            this.groupBox2.Controls.Add(this.label_dot1x_mac_bypass);
            this.groupBox2.Controls.Add(this.comboBox_dot1x_mac_bypass);
            this.groupBox2.Controls.Add(this.label_Dot1x_voice_vlan_eap_mode);
            this.groupBox2.Controls.Add(this.comboBox_Dot1x_voice_vlan_eap_mode);
            this.groupBox2.Controls.Add(this.master_Dot1x_voice_vlan_eap_mode);
            this.groupBox2.Controls.Add(this.cb_Dot1x_Reauth);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_auth_fail_retries);
            this.groupBox2.Controls.Add(this.nb_Dot1x_Reauth_Interval);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_EAPOL_Retries);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_EAPOL_Timeout);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_Quiet_Time);
            this.groupBox2.Controls.Add(this.nb_Dot1x_Quiet_Time);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_Reauth_Interval);
            this.groupBox2.Controls.Add(this.master_802_1x_dot1x_mac_bypass);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.master_802_1x_Dot1x_Reauth);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.nb_Dot1x_EAPOL_Timeout);
            this.groupBox2.Controls.Add(this.nb_Dot1x_auth_fail_retries);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.nb_Dot1x_EAPOL_Retries);
            this.groupBox2.Location = new System.Drawing.Point(8, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(730, 320);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "IEEE802.1X Authenticator Setup";
            // 
            // comboBox_dot1x_reauth_inaccessible_mode
            // 
            this.comboBox_dot1x_reauth_inaccessible_mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_dot1x_reauth_inaccessible_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dot1x_reauth_inaccessible_mode.Location = new System.Drawing.Point(264, 100);
            this.comboBox_dot1x_reauth_inaccessible_mode.MaxDropDownItems = 10;
            this.comboBox_dot1x_reauth_inaccessible_mode.Name = "comboBox_dot1x_reauth_inaccessible_mode";
            this.comboBox_dot1x_reauth_inaccessible_mode.Size = new System.Drawing.Size(460, 21);
            this.comboBox_dot1x_reauth_inaccessible_mode.TabIndex = 60;
            // 
            // master_802_1x_Dot1x_reauth_inaccessible_mode
            // 
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.Location = new System.Drawing.Point(9, 94);
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.Name = "master_802_1x_Dot1x_reauth_inaccessible_mode";
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.TabIndex = 59;
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_reauth_inaccessible_mode.Visible = false;
            // 
            // label_dot1x_reauth_inaccessible_mode
            // 
            this.label_dot1x_reauth_inaccessible_mode.Location = new System.Drawing.Point(42, 98);
            this.label_dot1x_reauth_inaccessible_mode.Name = "label_dot1x_reauth_inaccessible_mode";
            this.label_dot1x_reauth_inaccessible_mode.Size = new System.Drawing.Size(236, 23);
            this.label_dot1x_reauth_inaccessible_mode.TabIndex = 61;
            this.label_dot1x_reauth_inaccessible_mode.Text = "Re-Authentication Inaccessible VLAN mode:";
            this.label_dot1x_reauth_inaccessible_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Dot1x_Reauth_Delay
            // 
            this.label_Dot1x_Reauth_Delay.Location = new System.Drawing.Point(42, 42);
            this.label_Dot1x_Reauth_Delay.Name = "label_Dot1x_Reauth_Delay";
            this.label_Dot1x_Reauth_Delay.Size = new System.Drawing.Size(220, 31);
            this.label_Dot1x_Reauth_Delay.TabIndex = 54;
            this.label_Dot1x_Reauth_Delay.Text = "Re-Authentication initial delay (seconds):";
            this.label_Dot1x_Reauth_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_Reauth_Delay
            // 
            this.nb_Dot1x_Reauth_Delay.Location = new System.Drawing.Point(263, 48);
            this.nb_Dot1x_Reauth_Delay.MaxValue = 0;
            this.nb_Dot1x_Reauth_Delay.MinValue = 0;
            this.nb_Dot1x_Reauth_Delay.Name = "nb_Dot1x_Reauth_Delay";
            this.nb_Dot1x_Reauth_Delay.Size = new System.Drawing.Size(56, 20);
            this.nb_Dot1x_Reauth_Delay.TabIndex = 53;
            // 
            // label_Dot1x_Reauth_Delay_2
            // 
            this.label_Dot1x_Reauth_Delay_2.Location = new System.Drawing.Point(334, 42);
            this.label_Dot1x_Reauth_Delay_2.Name = "label_Dot1x_Reauth_Delay_2";
            this.label_Dot1x_Reauth_Delay_2.Size = new System.Drawing.Size(335, 31);
            this.label_Dot1x_Reauth_Delay_2.TabIndex = 55;
            this.label_Dot1x_Reauth_Delay_2.Text = "(0...65535) (Set to 0 to use Re-authentication interval)";
            this.label_Dot1x_Reauth_Delay_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_802_1x_Dot1x_Reauth_Delay
            // 
            this.master_802_1x_Dot1x_Reauth_Delay.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_Reauth_Delay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_Reauth_Delay.Location = new System.Drawing.Point(9, 42);
            this.master_802_1x_Dot1x_Reauth_Delay.Name = "master_802_1x_Dot1x_Reauth_Delay";
            this.master_802_1x_Dot1x_Reauth_Delay.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_Reauth_Delay.TabIndex = 52;
            this.master_802_1x_Dot1x_Reauth_Delay.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_Reauth_Delay.Visible = false;
            // 
            // nb_bypass_quit_time
            // 
            this.nb_bypass_quit_time.Enabled = false;
            this.nb_bypass_quit_time.Location = new System.Drawing.Point(263, 260);
            this.nb_bypass_quit_time.MaxValue = 0;
            this.nb_bypass_quit_time.MinValue = 0;
            this.nb_bypass_quit_time.Name = "nb_bypass_quit_time";
            this.nb_bypass_quit_time.Size = new System.Drawing.Size(56, 20);
            this.nb_bypass_quit_time.TabIndex = 50;
            // 
            // label_bypass_quiet_allowed
            // 
            this.label_bypass_quiet_allowed.Enabled = false;
            this.label_bypass_quiet_allowed.Location = new System.Drawing.Point(334, 258);
            this.label_bypass_quiet_allowed.Name = "label_bypass_quiet_allowed";
            this.label_bypass_quiet_allowed.Size = new System.Drawing.Size(100, 20);
            this.label_bypass_quiet_allowed.TabIndex = 51;
            this.label_bypass_quiet_allowed.Text = "(0...65535)";
            this.label_bypass_quiet_allowed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_bypass_quiet
            // 
            this.label_bypass_quiet.Enabled = false;
            this.label_bypass_quiet.Location = new System.Drawing.Point(42, 258);
            this.label_bypass_quiet.Name = "label_bypass_quiet";
            this.label_bypass_quiet.Size = new System.Drawing.Size(157, 23);
            this.label_bypass_quiet.TabIndex = 49;
            this.label_bypass_quiet.Text = "MAC bypass Quiet Time:";
            this.label_bypass_quiet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_802_1x_bypass_quite
            // 
            this.master_802_1x_bypass_quite.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_bypass_quite.Enabled = false;
            this.master_802_1x_bypass_quite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_bypass_quite.Location = new System.Drawing.Point(9, 253);
            this.master_802_1x_bypass_quite.Name = "master_802_1x_bypass_quite";
            this.master_802_1x_bypass_quite.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_bypass_quite.TabIndex = 48;
            this.master_802_1x_bypass_quite.UseVisualStyleBackColor = false;
            this.master_802_1x_bypass_quite.Visible = false;
            // 
            // label_dot1x_mac_bypass
            // 
            this.label_dot1x_mac_bypass.Location = new System.Drawing.Point(42, 231);
            this.label_dot1x_mac_bypass.Name = "label_dot1x_mac_bypass";
            this.label_dot1x_mac_bypass.Size = new System.Drawing.Size(192, 23);
            this.label_dot1x_mac_bypass.TabIndex = 47;
            this.label_dot1x_mac_bypass.Text = "RADIUS MAC bypass:";
            this.label_dot1x_mac_bypass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_dot1x_mac_bypass
            // 
            this.comboBox_dot1x_mac_bypass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_dot1x_mac_bypass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dot1x_mac_bypass.Location = new System.Drawing.Point(263, 233);
            this.comboBox_dot1x_mac_bypass.MaxDropDownItems = 10;
            this.comboBox_dot1x_mac_bypass.Name = "comboBox_dot1x_mac_bypass";
            this.comboBox_dot1x_mac_bypass.Size = new System.Drawing.Size(460, 21);
            this.comboBox_dot1x_mac_bypass.TabIndex = 46;
            // 
            // label_Dot1x_voice_vlan_eap_mode
            // 
            this.label_Dot1x_voice_vlan_eap_mode.Location = new System.Drawing.Point(42, 284);
            this.label_Dot1x_voice_vlan_eap_mode.Name = "label_Dot1x_voice_vlan_eap_mode";
            this.label_Dot1x_voice_vlan_eap_mode.Size = new System.Drawing.Size(192, 23);
            this.label_Dot1x_voice_vlan_eap_mode.TabIndex = 45;
            this.label_Dot1x_voice_vlan_eap_mode.Text = "EAP packets within Voice-VLAN:";
            this.label_Dot1x_voice_vlan_eap_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Dot1x_voice_vlan_eap_mode
            // 
            this.comboBox_Dot1x_voice_vlan_eap_mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Dot1x_voice_vlan_eap_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dot1x_voice_vlan_eap_mode.Location = new System.Drawing.Point(264, 286);
            this.comboBox_Dot1x_voice_vlan_eap_mode.Name = "comboBox_Dot1x_voice_vlan_eap_mode";
            this.comboBox_Dot1x_voice_vlan_eap_mode.Size = new System.Drawing.Size(460, 21);
            this.comboBox_Dot1x_voice_vlan_eap_mode.TabIndex = 15;
            // 
            // master_Dot1x_voice_vlan_eap_mode
            // 
            this.master_Dot1x_voice_vlan_eap_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_Dot1x_voice_vlan_eap_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_Dot1x_voice_vlan_eap_mode.Location = new System.Drawing.Point(9, 284);
            this.master_Dot1x_voice_vlan_eap_mode.Name = "master_Dot1x_voice_vlan_eap_mode";
            this.master_Dot1x_voice_vlan_eap_mode.Size = new System.Drawing.Size(16, 24);
            this.master_Dot1x_voice_vlan_eap_mode.TabIndex = 14;
            this.master_Dot1x_voice_vlan_eap_mode.UseVisualStyleBackColor = false;
            this.master_Dot1x_voice_vlan_eap_mode.Visible = false;
            // 
            // master_802_1x_dot1x_mac_bypass
            // 
            this.master_802_1x_dot1x_mac_bypass.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_dot1x_mac_bypass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_dot1x_mac_bypass.Location = new System.Drawing.Point(9, 227);
            this.master_802_1x_dot1x_mac_bypass.Name = "master_802_1x_dot1x_mac_bypass";
            this.master_802_1x_dot1x_mac_bypass.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_dot1x_mac_bypass.TabIndex = 12;
            this.master_802_1x_dot1x_mac_bypass.UseVisualStyleBackColor = false;
            this.master_802_1x_dot1x_mac_bypass.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tb_confirm_Dot1x_client_password);
            this.groupBox3.Controls.Add(this.tb_Dot1x_client_password);
            this.groupBox3.Controls.Add(this.tb_Dot1x_client_name);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label_confirm_Dot1x_client_password);
            this.groupBox3.Controls.Add(this.label_Dot1x_client_password);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.master_802_1x_Dot1x_client_password);
            this.groupBox3.Controls.Add(this.label_Dot1x_client_name);
            this.groupBox3.Controls.Add(this.master_802_1x_Dot1x_client_name);
            this.groupBox3.Location = new System.Drawing.Point(8, 396);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(730, 119);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IEEE802.1X Supplicant Setup";
            // 
            // tb_confirm_Dot1x_client_password
            // 
            this.tb_confirm_Dot1x_client_password.HEXonly = false;
            this.tb_confirm_Dot1x_client_password.IsEmptyAllowed = true;
            this.tb_confirm_Dot1x_client_password.IsPassword = true;
            this.tb_confirm_Dot1x_client_password.IsSpaceAllowed = false;
            this.tb_confirm_Dot1x_client_password.Location = new System.Drawing.Point(170, 86);
            this.tb_confirm_Dot1x_client_password.Name = "tb_confirm_Dot1x_client_password";
            this.tb_confirm_Dot1x_client_password.PasswordChar = '*';
            this.tb_confirm_Dot1x_client_password.ShowToolTip = false;
            this.tb_confirm_Dot1x_client_password.Size = new System.Drawing.Size(176, 20);
            this.tb_confirm_Dot1x_client_password.TabIndex = 4;
            this.tb_confirm_Dot1x_client_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_confirm_Dot1x_client_password.ValidateOnTextChanged = false;
            // 
            // tb_Dot1x_client_password
            // 
            this.tb_Dot1x_client_password.HEXonly = false;
            this.tb_Dot1x_client_password.IsEmptyAllowed = true;
            this.tb_Dot1x_client_password.IsPassword = true;
            this.tb_Dot1x_client_password.IsSpaceAllowed = false;
            this.tb_Dot1x_client_password.Location = new System.Drawing.Point(169, 55);
            this.tb_Dot1x_client_password.Name = "tb_Dot1x_client_password";
            this.tb_Dot1x_client_password.PasswordChar = '*';
            this.tb_Dot1x_client_password.ShowToolTip = false;
            this.tb_Dot1x_client_password.Size = new System.Drawing.Size(176, 20);
            this.tb_Dot1x_client_password.TabIndex = 3;
            this.tb_Dot1x_client_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Dot1x_client_password.ValidateOnTextChanged = false;
            // 
            // tb_Dot1x_client_name
            // 
            this.tb_Dot1x_client_name.HEXonly = false;
            this.tb_Dot1x_client_name.IsEmptyAllowed = true;
            this.tb_Dot1x_client_name.IsPassword = false;
            this.tb_Dot1x_client_name.IsSpaceAllowed = false;
            this.tb_Dot1x_client_name.Location = new System.Drawing.Point(169, 24);
            this.tb_Dot1x_client_name.Name = "tb_Dot1x_client_name";
            this.tb_Dot1x_client_name.ShowToolTip = false;
            this.tb_Dot1x_client_name.Size = new System.Drawing.Size(176, 20);
            this.tb_Dot1x_client_name.TabIndex = 1;
            this.tb_Dot1x_client_name.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Dot1x_client_name.ValidateOnTextChanged = false;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(359, 81);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 31);
            this.label16.TabIndex = 27;
            this.label16.Text = "(max 50 chars)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(359, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 31);
            this.label14.TabIndex = 27;
            this.label14.Text = "(max 50 chars)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_confirm_Dot1x_client_password
            // 
            this.label_confirm_Dot1x_client_password.Location = new System.Drawing.Point(42, 81);
            this.label_confirm_Dot1x_client_password.Name = "label_confirm_Dot1x_client_password";
            this.label_confirm_Dot1x_client_password.Size = new System.Drawing.Size(125, 31);
            this.label_confirm_Dot1x_client_password.TabIndex = 25;
            this.label_confirm_Dot1x_client_password.Text = "Confirm MD5 password:";
            this.label_confirm_Dot1x_client_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Dot1x_client_password
            // 
            this.label_Dot1x_client_password.Location = new System.Drawing.Point(41, 50);
            this.label_Dot1x_client_password.Name = "label_Dot1x_client_password";
            this.label_Dot1x_client_password.Size = new System.Drawing.Size(116, 31);
            this.label_Dot1x_client_password.TabIndex = 25;
            this.label_Dot1x_client_password.Text = "MD5 password:";
            this.label_Dot1x_client_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(359, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 31);
            this.label12.TabIndex = 27;
            this.label12.Text = "(max 50 chars)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_802_1x_Dot1x_client_password
            // 
            this.master_802_1x_Dot1x_client_password.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_client_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_client_password.Location = new System.Drawing.Point(9, 50);
            this.master_802_1x_Dot1x_client_password.Name = "master_802_1x_Dot1x_client_password";
            this.master_802_1x_Dot1x_client_password.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_client_password.TabIndex = 2;
            this.master_802_1x_Dot1x_client_password.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_client_password.Visible = false;
            // 
            // label_Dot1x_client_name
            // 
            this.label_Dot1x_client_name.Location = new System.Drawing.Point(41, 19);
            this.label_Dot1x_client_name.Name = "label_Dot1x_client_name";
            this.label_Dot1x_client_name.Size = new System.Drawing.Size(116, 31);
            this.label_Dot1x_client_name.TabIndex = 25;
            this.label_Dot1x_client_name.Text = "MD5 name:";
            this.label_Dot1x_client_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_802_1x_Dot1x_client_name
            // 
            this.master_802_1x_Dot1x_client_name.BackColor = System.Drawing.SystemColors.Control;
            this.master_802_1x_Dot1x_client_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_1x_Dot1x_client_name.Location = new System.Drawing.Point(9, 19);
            this.master_802_1x_Dot1x_client_name.Name = "master_802_1x_Dot1x_client_name";
            this.master_802_1x_Dot1x_client_name.Size = new System.Drawing.Size(16, 31);
            this.master_802_1x_Dot1x_client_name.TabIndex = 0;
            this.master_802_1x_Dot1x_client_name.UseVisualStyleBackColor = false;
            this.master_802_1x_Dot1x_client_name.Visible = false;
            // 
            // TabPage_802_1X
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.MinimumSize = new System.Drawing.Size(746, 546);
            this.Name = "TabPage_802_1X";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(746, 546);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        
        #endregion
    }
}
