/*
 * Shows and edits the function-input alarm settings held in cfg.cfg_Ext. The page has one block
 * for a single function input (name, remote alarm mode, destination group) and one block for up to
 * four numbered inputs. Capability bits in cfg.cfg_Cap decide which block is visible and which
 * controls are enabled. While TabDisplayed is false, MyTabPage_Load sets limits, fills the
 * controls from cfg, wires events and prepares the master checkboxes. SaveValues writes back only
 * enabled controls, so a disabled control leaves its cfg value as it was. In the Master editor
 * type it also stores checkbox states in the IndustrialFunktionInputMaster it was given.
 */
#region

using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;

#endregion

namespace NORVIDOR.gui.Editor
{
    public class TabPage_IndustrialFunktionInput : MyTabPage
    {
        private Label label_industrial_group;
        private Label label_industrial_destination_group;
        private Label label_remote_alarm_group;
        #region Data

        private NumberBox nb_radius_request_timeout;

        /// <summary>
        /// Master-settings object passed in by the caller. It is only read or written when
        /// EditorType is Master, through RecursiveInitMaster and RecursiveSaveMasterValues.
        /// </summary>
        private IndustrialFunktionInputMaster Master;

        private Label label_input_remote_alarm_group;
        private ComboBox comboBox_input_remote_alarm_mode;
        private Label label_input_remote_alarm_mode;
        /// <summary>
        /// The designer creates every master checkbox with Visible set to false. InitMaster passes
        /// the control tree to RecursiveInitMaster only in the Master editor type.
        /// </summary>
        private MasterCheckBox master_industrialalarms_industrial_function_input_remote_alarm_mode;
        private System.ComponentModel.IContainer components;
        private Label label_industrial_function_input_destination_group;
        private NumberBox nb_industrial_function_input_destination_group;
        private Label label_industrial_function_input_destination_group2;
        private GroupBox groupBoxFunctionInputSetup;
        private MasterCheckBox master_industrialalarms_industrial_function_input_name;
        private Label label_industrial_function_input_name;
        private TextBox tb_industrial_function_input_name;
        private Label label_industrial_function_input_name_chars;
        private GroupBox groupBoxFunctionInputsSetup;
        private Label label_input_4_alarm_group_description;
        private Label label_input_4_remote_alarm_group;
        private NumberBox nb_input_4_remote_alarm_group;
        private ComboBox cb_input_4_remote_alarm_mode;
        private Label label_input_4_remote_alarm_mode;
        private Label label_input_4_name_description;
        private TextBox tb_input_4_name;
        private Label label_Input_4_Name;
        private Label label_input_3_alarm_group_description;
        private Label label_input_3_remote_alarm_group;
        private NumberBox nb_input_3_remote_alarm_group;
        private ComboBox cb_input_3_remote_alarm_mode;
        private Label label_input_3_remote_alarm_mode;
        private Label label_input_3_name_description;
        private TextBox tb_input_3_name;
        private Label label_Input_3_Name;
        private Panel panelLine3;
        private Label label_input_2_alarm_group_description;
        private Label label_input_2_remote_alarm_group;
        private NumberBox nb_input_2_remote_alarm_group;
        private ComboBox cb_input_2_remote_alarm_mode;
        private Label label_input_2_remote_alarm_mode;
        private Label label_input_2_name_description;
        private TextBox tb_input_2_name;
        private Label label_Input_2_Name;
        private Panel panelLine2;
        private Label label_input_1_alarm_group_description;
        private Label label_input_1_remote_alarm_group;
        private NumberBox nb_input_1_remote_alarm_group;
        private ComboBox cb_input_1_remote_alarm_mode;
        private Label label_input_1_remote_alarm_mode;
        private Label label_input_1_name_description;
        private TextBox tb_input_1_name;
        private Label label_Input_1_Name;
        private Panel panelLine1;
        private MasterCheckBox master_industrialalarms_input_4_remote_alarm_mode;
        private MasterCheckBox master_industrialalarms_input_4_name;
        private MasterCheckBox master_industrialalarms_input_3_remote_alarm_mode;
        private MasterCheckBox master_industrialalarms_input_3_name;
        private MasterCheckBox master_industrialalarms_input_2_remote_alarm_mode;
        private MasterCheckBox master_industrialalarms_input_2_name;
        private MasterCheckBox master_industrialalarms_input_1_remote_alarm_mode;
        private MasterCheckBox master_industrialalarms_input_1_name;
        #endregion

        #region INIT

        /// <summary>
        /// Only controls are set up here, and no cfg values are loaded yet. Values, rules and
        /// events wait for MyTabPage_Load.
        /// </summary>
        public TabPage_IndustrialFunktionInput(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm,
            ref IndustrialFunktionInputMaster master)
            : base(
                editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            Master = master;

            // Fills the designer text "(0...{0} chars)" with 32, giving "(0...32 chars)". This
            // matches the MaxLength set in InitRules and the 32-char buffer that SaveValues passes
            // to String2Char.
            label_industrial_function_input_name_chars.Text = String.Format(
                label_industrial_function_input_name_chars.Text, 32);

            // The single-input block is shown when any one of these three capability bits is set.
            groupBoxFunctionInputSetup.Visible = Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x20) ||
                                                 Checks.IsInBit(cfg.cfg_Cap.Global_Cap_7, 0x08) ||
                                                 Checks.IsInBit(cfg.cfg_Cap.Global_Cap_13, 0x1000);
            // The four-input block has its own pair of bits. Global_Cap_11 0x0800 is also the bit
            // InitValues uses to limit editing to inputs 1 and 2.
            groupBoxFunctionInputsSetup.Visible = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x08) ||
                                                  Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x0800);

            // The designer places the four-input block at (8,121), below the single block at
            // (8,8). When only the four-input block is shown, it moves up to (8,8) so there is no
            // empty gap at the top of the page.
            if (groupBoxFunctionInputsSetup.Visible && !groupBoxFunctionInputSetup.Visible)
                groupBoxFunctionInputsSetup.Location = groupBoxFunctionInputSetup.Location;
        }

        /// <summary>
        /// Runs on every display, but setup happens only while TabDisplayed is false. The order
        /// matters: InitRules, then InitValues, then InitEvents. The explicit alarm-mode handler is
        /// attached only after InitValues, so setting SelectedValue there does not run it.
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
                    // If loading values throws, the user sees an error and false is returned at
                    // once. Events, master setup and base.MyTabPage_Load are all skipped.
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                InitEvents();
                InitMaster();
            }
            // The user-rights check sits outside the first-display block, so it runs on every
            // load. A client-server user counts as allowed if one of their editor pages has the
            // code "AlarmInputs" or if they are an admin. Otherwise EnableControlsToUser is called
            // with false for the whole control tree.
            if (Globals.ClientServer)
            {
                bool IsAdmin =
                    ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(
                        d => d.Code == "AlarmInputs")
                    || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!IsAdmin)
                {
                    EnableControlsToUser(this.Controls, IsAdmin);
                }
            }

            return base.MyTabPage_Load();
        }

        private void InitValues()
        {
            // Global_Cap_5 bit 0x0200 gates the single input's alarm-mode combo. Without it, the
            // combo and its label are disabled, so SaveValues keeps the stored mode.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x0200))
            {
                this.BindAlarmModeComboBox(ref comboBox_input_remote_alarm_mode);
                comboBox_input_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.industrial_function_input_remote_alarm_mode;
            }

            else
            {
                comboBox_input_remote_alarm_mode.Enabled = false;
                label_input_remote_alarm_mode.Enabled = false;
            }

            // Global_Cap_8 bit 0x0400 gates the single input's name. When disabled,
            // FunktionInputName is neither shown nor overwritten on save.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 0x0400))
            {
                tb_industrial_function_input_name.Text = cfg.cfg_Ext.FunktionInputName;
            }
            else
            {
                tb_industrial_function_input_name.Enabled = false;
                label_industrial_function_input_name_chars.Enabled = false;
                label_industrial_function_input_name.Enabled = false;
            }

            // The destination group is editable only when the mode capability exists and the
            // stored mode is not 0 ("Disabled"). With a stored mode of 0 the box stays empty and
            // disabled, and SaveValues leaves industrial_function_input_destination_group
            // unchanged.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x0200) &&
                cfg.cfg_Ext.industrial_function_input_remote_alarm_mode != 0)
            {
                this.nb_industrial_function_input_destination_group.Text =
                    cfg.cfg_Ext.industrial_function_input_destination_group.ToString();
            }
            else
            {
                nb_industrial_function_input_destination_group.Enabled = false;
                label_industrial_function_input_destination_group.Enabled = false;
                label_industrial_function_input_destination_group2.Enabled = false;
            }

            // Global_Cap_11 bit 0x0800 loads array slots 0 and 1 only. It disables the controls
            // for inputs 3 and 4, so their slots are never written back.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x0800))
            {
                BindAlarmModeComboBox(ref cb_input_1_remote_alarm_mode);
                cb_input_1_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[0];

                BindAlarmModeComboBox(ref cb_input_2_remote_alarm_mode);
                cb_input_2_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[1];

                tb_input_1_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[0].text);
                tb_input_2_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[1].text);

                nb_input_1_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[0].ToString(CultureInfo.InvariantCulture);
                nb_input_2_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[1].ToString(CultureInfo.InvariantCulture);

                cb_input_3_remote_alarm_mode.Enabled = false;
                cb_input_4_remote_alarm_mode.Enabled = false;

                tb_input_3_name.Enabled = false;
                tb_input_4_name.Enabled = false;

                nb_input_3_remote_alarm_group.Enabled = false;
                nb_input_4_remote_alarm_group.Enabled = false;
            }

            // Global_Cap_9 bit 0x08 loads all four slots, indices 0 to 3, into inputs 1 to 4. If
            // both capability bits are set, this block runs second and rebinds inputs 1 and 2
            // again.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x08))
            {
                BindAlarmModeComboBox(ref cb_input_1_remote_alarm_mode);
                cb_input_1_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[0];

                BindAlarmModeComboBox(ref cb_input_2_remote_alarm_mode);
                cb_input_2_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[1];

                BindAlarmModeComboBox(ref cb_input_3_remote_alarm_mode);
                cb_input_3_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[2];

                BindAlarmModeComboBox(ref cb_input_4_remote_alarm_mode);
                cb_input_4_remote_alarm_mode.SelectedValue = cfg.cfg_Ext.io_function_input_remote_alarm_mode[3];

                tb_input_1_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[0].text);
                tb_input_2_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[1].text);
                tb_input_3_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[2].text);
                tb_input_4_name.Text = Converter.CharArr2String(cfg.cfg_Ext.io_function_input_name[3].text);

                nb_input_1_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[0].ToString(CultureInfo.InvariantCulture);
                nb_input_2_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[1].ToString(CultureInfo.InvariantCulture);
                nb_input_3_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[2].ToString(CultureInfo.InvariantCulture);
                nb_input_4_remote_alarm_group.Text =
                    cfg.cfg_Ext.io_function_input_destination_group[3].ToString(CultureInfo.InvariantCulture);
            }

            // With neither bit set, all twelve per-input controls are disabled. SaveValues then
            // writes nothing into the io_function_input arrays.
            if (!Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x08) && !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x0800))
            {
                cb_input_1_remote_alarm_mode.Enabled = false;
                cb_input_2_remote_alarm_mode.Enabled = false;
                cb_input_3_remote_alarm_mode.Enabled = false;
                cb_input_4_remote_alarm_mode.Enabled = false;

                tb_input_1_name.Enabled = false;
                tb_input_2_name.Enabled = false;
                tb_input_3_name.Enabled = false;
                tb_input_4_name.Enabled = false;

                nb_input_1_remote_alarm_group.Enabled = false;
                nb_input_2_remote_alarm_group.Enabled = false;
                nb_input_3_remote_alarm_group.Enabled = false;
                nb_input_4_remote_alarm_group.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the alarm-mode list for a combo. Values 0 to 4 are always added; 5 and 6 are
        /// added only when Global_Cap_11 bit 0x02 is set. The selected value is later cast to byte
        /// and stored directly as the mode in cfg.
        /// </summary>
        private void BindAlarmModeComboBox(ref ComboBox combobox)
        {
            var comboBoxDataTableObject = new ComboBoxDataTableObject("io_function_input_remote_alarm_mode",
                ref combobox);
            comboBoxDataTableObject.AddValue("Disabled", 0);
            comboBoxDataTableObject.AddValue("Send Remote Alarm when Function Input shorted", 1);
            comboBoxDataTableObject.AddValue(
                "Send Remote Alarm when Function Input shorted / Clear Remote Alarm when re-opened)", 2);
            comboBoxDataTableObject.AddValue("Send Remote Alarm when Function Input open", 3);
            comboBoxDataTableObject.AddValue("Send Remote Alarm when Function Input open / Clear Remote Alarm when re-shorted", 4);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x02))
            {
                comboBoxDataTableObject.AddValue("Clear all active Output Alarms when Function Input opened", 5);
                comboBoxDataTableObject.AddValue("Clear all active Output Alarms when Function Input shorted", 6);
            }
        }

        /// <summary>
        /// The designer leaves this NumberBox with MinValue and MaxValue both 0. The 0..255 range
        /// here matches the "(0...255)" label and the byte that SaveValues parses.
        /// </summary>
        private void InitRules()
        {
            nb_industrial_function_input_destination_group.MinValue = 0;
            nb_industrial_function_input_destination_group.MaxValue = 255;
            tb_industrial_function_input_name.MaxLength = 32;
        }

        /// <summary>
        /// Besides the single-input mode handler, RecursiveAddEvents receives the whole control
        /// tree.
        /// </summary>
        private void InitEvents()
        {
            comboBox_input_remote_alarm_mode.SelectedIndexChanged += ComboBoxInputRemoteAlarmModeSelectedIndexChanged;
            RecursiveAddEvents(this.Controls);
        }

        /// <summary>
        /// Mode 0 blanks and disables the destination group. Any other mode refills it from the
        /// stored cfg value, not from earlier typing. Example: the user types 7, picks "Disabled",
        /// then picks mode 3; the box shows the cfg value again and the 7 is gone.
        /// </summary>
        private void ComboBoxInputRemoteAlarmModeSelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = (byte)((ComboBox)sender).SelectedValue != 0x00;
            nb_industrial_function_input_destination_group.Text = enabled ? cfg.cfg_Ext.industrial_function_input_destination_group.ToString() : String.Empty;
            nb_industrial_function_input_destination_group.Enabled = enabled;
            label_industrial_function_input_destination_group.Enabled = enabled;
            label_industrial_function_input_destination_group2.Enabled = enabled;
        }

        /// <summary>
        /// Outside the Master editor type, the master checkboxes are left as the designer made
        /// them.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(this.Controls, Master);
        }

        #endregion INIT

        /// <summary>
        /// First copies the checkbox states from the control tree into Master, then calls
        /// Master.Save_Values to store them.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(this.Controls, Master);
            Master.Save_Values();
        }

        /// <summary>
        /// Each value is written only if its control is enabled, so disabled or capability-hidden
        /// fields keep their old cfg values. Byte.Parse throws on empty, non-numeric or over-255
        /// text. Nothing here catches it, so the exception goes to the caller of SaveValues.
        /// </summary>
        public override void SaveValues()
        {
            if (tb_industrial_function_input_name.Enabled)
                cfg.cfg_Ext.FunktionInputName = tb_industrial_function_input_name.Text;

            if (comboBox_input_remote_alarm_mode.Enabled)
                cfg.cfg_Ext.industrial_function_input_remote_alarm_mode = (byte) comboBox_input_remote_alarm_mode.SelectedValue;

            if (nb_industrial_function_input_destination_group.Enabled)
                cfg.cfg_Ext.industrial_function_input_destination_group = Byte.Parse(nb_industrial_function_input_destination_group.Text);

            if (cb_input_1_remote_alarm_mode.Enabled)
                cfg.cfg_Ext.io_function_input_remote_alarm_mode[0] = (byte) cb_input_1_remote_alarm_mode.SelectedValue;
            // Replaces the whole name entry for slot 0 with a new func_input_name_t. Its text
            // comes from String2Char with a length of 32, the same as the textbox MaxLength.
            if (tb_input_1_name.Enabled)
                cfg.cfg_Ext.io_function_input_name[0] = new func_input_name_t
            {
                text = Converter.String2Char(tb_input_1_name.Text, 32)
            };
            if (nb_input_1_remote_alarm_group.Enabled)
                cfg.cfg_Ext.io_function_input_destination_group[0] = Byte.Parse(nb_input_1_remote_alarm_group.Text);

            if (cb_input_2_remote_alarm_mode.Enabled)
                cfg.cfg_Ext.io_function_input_remote_alarm_mode[1] = (byte)cb_input_2_remote_alarm_mode.SelectedValue;
            if(tb_input_2_name.Enabled)
                cfg.cfg_Ext.io_function_input_name[1] = new func_input_name_t
                {
                    text = Converter.String2Char(tb_input_2_name.Text, 32)
                };
            if(nb_input_2_remote_alarm_group.Enabled)
                cfg.cfg_Ext.io_function_input_destination_group[1] = Byte.Parse(nb_input_2_remote_alarm_group.Text);

            if(cb_input_3_remote_alarm_mode.Enabled)
                cfg.cfg_Ext.io_function_input_remote_alarm_mode[2] = (byte)cb_input_3_remote_alarm_mode.SelectedValue;
            if(tb_input_3_name.Enabled)
                cfg.cfg_Ext.io_function_input_name[2] = new func_input_name_t
                {
                    text = Converter.String2Char(tb_input_3_name.Text, 32)
                };
            if(nb_input_3_remote_alarm_group.Enabled)
                cfg.cfg_Ext.io_function_input_destination_group[2] = Byte.Parse(nb_input_3_remote_alarm_group.Text);

            if(cb_input_4_remote_alarm_mode.Enabled)
                cfg.cfg_Ext.io_function_input_remote_alarm_mode[3] = (byte)cb_input_4_remote_alarm_mode.SelectedValue;
            if(tb_input_4_name.Enabled)
                cfg.cfg_Ext.io_function_input_name[3] = new func_input_name_t
                {
                    text = Converter.String2Char(tb_input_4_name.Text, 32)
                };
            if(nb_input_4_remote_alarm_group.Enabled)
                cfg.cfg_Ext.io_function_input_destination_group[3] = Byte.Parse(nb_input_4_remote_alarm_group.Text);

            // Master checkbox states are saved only after all cfg fields have been written.
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();
        }
        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The single-input controls are children of groupBoxFunctionInputSetup.
        /// The four input rows are children of groupBoxFunctionInputsSetup, spaced about 91 pixels
        /// apart and separated by 1-pixel panels. Only the two group boxes are added to the page's
        /// own Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_industrial_group = new System.Windows.Forms.Label();
            this.label_industrial_destination_group = new System.Windows.Forms.Label();
            this.label_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_radius_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.label_input_remote_alarm_group = new System.Windows.Forms.Label();
            this.comboBox_input_remote_alarm_mode = new System.Windows.Forms.ComboBox();
            this.label_input_remote_alarm_mode = new System.Windows.Forms.Label();
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_industrial_function_input_destination_group = new System.Windows.Forms.Label();
            this.nb_industrial_function_input_destination_group = new NORVIDOR.gui.common.NumberBox();
            this.label_industrial_function_input_destination_group2 = new System.Windows.Forms.Label();
            this.groupBoxFunctionInputSetup = new System.Windows.Forms.GroupBox();
            this.tb_industrial_function_input_name = new System.Windows.Forms.TextBox();
            this.label_industrial_function_input_name_chars = new System.Windows.Forms.Label();
            this.master_industrialalarms_industrial_function_input_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_industrial_function_input_name = new System.Windows.Forms.Label();
            this.groupBoxFunctionInputsSetup = new System.Windows.Forms.GroupBox();
            this.master_industrialalarms_input_4_remote_alarm_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_4_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_3_remote_alarm_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_3_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_2_remote_alarm_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_2_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_1_remote_alarm_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_industrialalarms_input_1_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_input_4_alarm_group_description = new System.Windows.Forms.Label();
            this.label_input_4_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_input_4_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.cb_input_4_remote_alarm_mode = new System.Windows.Forms.ComboBox();
            this.label_input_4_remote_alarm_mode = new System.Windows.Forms.Label();
            this.label_input_4_name_description = new System.Windows.Forms.Label();
            this.tb_input_4_name = new System.Windows.Forms.TextBox();
            this.label_Input_4_Name = new System.Windows.Forms.Label();
            this.label_input_3_alarm_group_description = new System.Windows.Forms.Label();
            this.label_input_3_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_input_3_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.cb_input_3_remote_alarm_mode = new System.Windows.Forms.ComboBox();
            this.label_input_3_remote_alarm_mode = new System.Windows.Forms.Label();
            this.label_input_3_name_description = new System.Windows.Forms.Label();
            this.tb_input_3_name = new System.Windows.Forms.TextBox();
            this.label_Input_3_Name = new System.Windows.Forms.Label();
            this.panelLine3 = new System.Windows.Forms.Panel();
            this.label_input_2_alarm_group_description = new System.Windows.Forms.Label();
            this.label_input_2_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_input_2_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.cb_input_2_remote_alarm_mode = new System.Windows.Forms.ComboBox();
            this.label_input_2_remote_alarm_mode = new System.Windows.Forms.Label();
            this.label_input_2_name_description = new System.Windows.Forms.Label();
            this.tb_input_2_name = new System.Windows.Forms.TextBox();
            this.label_Input_2_Name = new System.Windows.Forms.Label();
            this.panelLine2 = new System.Windows.Forms.Panel();
            this.label_input_1_alarm_group_description = new System.Windows.Forms.Label();
            this.label_input_1_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_input_1_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.cb_input_1_remote_alarm_mode = new System.Windows.Forms.ComboBox();
            this.label_input_1_remote_alarm_mode = new System.Windows.Forms.Label();
            this.label_input_1_name_description = new System.Windows.Forms.Label();
            this.tb_input_1_name = new System.Windows.Forms.TextBox();
            this.label_Input_1_Name = new System.Windows.Forms.Label();
            this.panelLine1 = new System.Windows.Forms.Panel();
            this.groupBoxFunctionInputSetup.SuspendLayout();
            this.groupBoxFunctionInputsSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_industrial_group
            // 
            this.label_industrial_group.Location = new System.Drawing.Point(44, 48);
            this.label_industrial_group.Name = "label_industrial_group";
            this.label_industrial_group.Size = new System.Drawing.Size(144, 23);
            this.label_industrial_group.TabIndex = 62;
            this.label_industrial_group.Text = "Remote Alarm Group:";
            this.label_industrial_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_industrial_destination_group
            // 
            this.label_industrial_destination_group.Location = new System.Drawing.Point(44, 48);
            this.label_industrial_destination_group.Name = "label_industrial_destination_group";
            this.label_industrial_destination_group.Size = new System.Drawing.Size(144, 23);
            this.label_industrial_destination_group.TabIndex = 62;
            this.label_industrial_destination_group.Text = "Remote Alarm Group:";
            this.label_industrial_destination_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_remote_alarm_group
            // 
            this.label_remote_alarm_group.Location = new System.Drawing.Point(44, 48);
            this.label_remote_alarm_group.Name = "label_remote_alarm_group";
            this.label_remote_alarm_group.Size = new System.Drawing.Size(144, 23);
            this.label_remote_alarm_group.TabIndex = 62;
            this.label_remote_alarm_group.Text = "Remote Alarm Group:";
            this.label_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_request_timeout
            // 
            this.nb_radius_request_timeout.Location = new System.Drawing.Point(194, 49);
            this.nb_radius_request_timeout.MaxValue = 0;
            this.nb_radius_request_timeout.MinValue = 0;
            this.nb_radius_request_timeout.Name = "nb_radius_request_timeout";
            this.nb_radius_request_timeout.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_request_timeout.TabIndex = 1;
            // 
            // label_input_remote_alarm_group
            // 
            this.label_input_remote_alarm_group.Location = new System.Drawing.Point(44, 48);
            this.label_input_remote_alarm_group.Name = "label_input_remote_alarm_group";
            this.label_input_remote_alarm_group.Size = new System.Drawing.Size(144, 23);
            this.label_input_remote_alarm_group.TabIndex = 62;
            this.label_input_remote_alarm_group.Text = "Remote Alarm Group:";
            this.label_input_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_input_remote_alarm_mode
            // 
            this.comboBox_input_remote_alarm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_input_remote_alarm_mode.Location = new System.Drawing.Point(251, 44);
            this.comboBox_input_remote_alarm_mode.Name = "comboBox_input_remote_alarm_mode";
            this.comboBox_input_remote_alarm_mode.Size = new System.Drawing.Size(472, 21);
            this.comboBox_input_remote_alarm_mode.TabIndex = 3;
            // 
            // label_input_remote_alarm_mode
            // 
            this.label_input_remote_alarm_mode.AutoSize = true;
            this.label_input_remote_alarm_mode.Location = new System.Drawing.Point(43, 46);
            this.label_input_remote_alarm_mode.Name = "label_input_remote_alarm_mode";
            this.label_input_remote_alarm_mode.Size = new System.Drawing.Size(134, 13);
            this.label_input_remote_alarm_mode.TabIndex = 46;
            this.label_input_remote_alarm_mode.Text = "Function Input Alarm Mode";
            this.label_input_remote_alarm_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_industrialalarms_industrial_function_input_remote_alarm_mode
            // 
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.AccessibleDescription = "";
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.Location = new System.Drawing.Point(11, 41);
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.Name = "master_industrialalarms_industrial_function_input_remote_alarm_mode";
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.TabIndex = 2;
            this.master_industrialalarms_industrial_function_input_remote_alarm_mode.Visible = false;
            // 
            // label_industrial_function_input_destination_group
            // 
            this.label_industrial_function_input_destination_group.Location = new System.Drawing.Point(43, 66);
            this.label_industrial_function_input_destination_group.Name = "label_industrial_function_input_destination_group";
            this.label_industrial_function_input_destination_group.Size = new System.Drawing.Size(144, 23);
            this.label_industrial_function_input_destination_group.TabIndex = 62;
            this.label_industrial_function_input_destination_group.Text = "Remote Alarm Group:";
            this.label_industrial_function_input_destination_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_industrial_function_input_destination_group
            // 
            this.nb_industrial_function_input_destination_group.Location = new System.Drawing.Point(251, 71);
            this.nb_industrial_function_input_destination_group.MaxValue = 0;
            this.nb_industrial_function_input_destination_group.MinValue = 0;
            this.nb_industrial_function_input_destination_group.Name = "nb_industrial_function_input_destination_group";
            this.nb_industrial_function_input_destination_group.Size = new System.Drawing.Size(56, 20);
            this.nb_industrial_function_input_destination_group.TabIndex = 4;
            // 
            // label_industrial_function_input_destination_group2
            // 
            this.label_industrial_function_input_destination_group2.Location = new System.Drawing.Point(328, 69);
            this.label_industrial_function_input_destination_group2.Name = "label_industrial_function_input_destination_group2";
            this.label_industrial_function_input_destination_group2.Size = new System.Drawing.Size(100, 23);
            this.label_industrial_function_input_destination_group2.TabIndex = 63;
            this.label_industrial_function_input_destination_group2.Text = "(0...255)";
            this.label_industrial_function_input_destination_group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFunctionInputSetup
            // 
            this.groupBoxFunctionInputSetup.Controls.Add(this.tb_industrial_function_input_name);
            this.groupBoxFunctionInputSetup.Controls.Add(this.label_industrial_function_input_name_chars);
            this.groupBoxFunctionInputSetup.Controls.Add(this.master_industrialalarms_industrial_function_input_name);
            this.groupBoxFunctionInputSetup.Controls.Add(this.label_industrial_function_input_name);
            this.groupBoxFunctionInputSetup.Controls.Add(this.label_industrial_function_input_destination_group2);
            this.groupBoxFunctionInputSetup.Controls.Add(this.nb_industrial_function_input_destination_group);
            this.groupBoxFunctionInputSetup.Controls.Add(this.label_industrial_function_input_destination_group);
            this.groupBoxFunctionInputSetup.Controls.Add(this.master_industrialalarms_industrial_function_input_remote_alarm_mode);
            this.groupBoxFunctionInputSetup.Controls.Add(this.label_input_remote_alarm_mode);
            this.groupBoxFunctionInputSetup.Controls.Add(this.comboBox_input_remote_alarm_mode);
            this.groupBoxFunctionInputSetup.Location = new System.Drawing.Point(8, 8);
            this.groupBoxFunctionInputSetup.Name = "groupBoxFunctionInputSetup";
            this.groupBoxFunctionInputSetup.Size = new System.Drawing.Size(736, 107);
            this.groupBoxFunctionInputSetup.TabIndex = 8;
            this.groupBoxFunctionInputSetup.TabStop = false;
            this.groupBoxFunctionInputSetup.Text = "Function Input Setup";
            // 
            // tb_industrial_function_input_name
            // 
            this.tb_industrial_function_input_name.Location = new System.Drawing.Point(251, 18);
            this.tb_industrial_function_input_name.Name = "tb_industrial_function_input_name";
            this.tb_industrial_function_input_name.Size = new System.Drawing.Size(253, 20);
            this.tb_industrial_function_input_name.TabIndex = 1;
            // 
            // label_industrial_function_input_name_chars
            // 
            this.label_industrial_function_input_name_chars.Location = new System.Drawing.Point(510, 16);
            this.label_industrial_function_input_name_chars.Name = "label_industrial_function_input_name_chars";
            this.label_industrial_function_input_name_chars.Size = new System.Drawing.Size(100, 23);
            this.label_industrial_function_input_name_chars.TabIndex = 75;
            this.label_industrial_function_input_name_chars.Text = "(0...{0} chars)";
            this.label_industrial_function_input_name_chars.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_industrialalarms_industrial_function_input_name
            // 
            this.master_industrialalarms_industrial_function_input_name.AccessibleDescription = "";
            this.master_industrialalarms_industrial_function_input_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_industrial_function_input_name.Location = new System.Drawing.Point(11, 16);
            this.master_industrialalarms_industrial_function_input_name.Name = "master_industrialalarms_industrial_function_input_name";
            this.master_industrialalarms_industrial_function_input_name.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_industrial_function_input_name.TabIndex = 0;
            this.master_industrialalarms_industrial_function_input_name.Visible = false;
            // 
            // label_industrial_function_input_name
            // 
            this.label_industrial_function_input_name.AutoSize = true;
            this.label_industrial_function_input_name.Location = new System.Drawing.Point(43, 22);
            this.label_industrial_function_input_name.Name = "label_industrial_function_input_name";
            this.label_industrial_function_input_name.Size = new System.Drawing.Size(109, 13);
            this.label_industrial_function_input_name.TabIndex = 64;
            this.label_industrial_function_input_name.Text = "Function Input Name:";
            this.label_industrial_function_input_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFunctionInputsSetup
            // 
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_4_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_4_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_3_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_3_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_2_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_2_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_1_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.master_industrialalarms_input_1_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_4_alarm_group_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_4_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.nb_input_4_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.cb_input_4_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_4_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_4_name_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.tb_input_4_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_Input_4_Name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_3_alarm_group_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_3_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.nb_input_3_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.cb_input_3_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_3_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_3_name_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.tb_input_3_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_Input_3_Name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.panelLine3);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_2_alarm_group_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_2_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.nb_input_2_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.cb_input_2_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_2_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_2_name_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.tb_input_2_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_Input_2_Name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.panelLine2);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_1_alarm_group_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_1_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.nb_input_1_remote_alarm_group);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.cb_input_1_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_1_remote_alarm_mode);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_input_1_name_description);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.tb_input_1_name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.label_Input_1_Name);
            this.groupBoxFunctionInputsSetup.Controls.Add(this.panelLine1);
            this.groupBoxFunctionInputsSetup.Location = new System.Drawing.Point(8, 121);
            this.groupBoxFunctionInputsSetup.Name = "groupBoxFunctionInputsSetup";
            this.groupBoxFunctionInputsSetup.Size = new System.Drawing.Size(736, 380);
            this.groupBoxFunctionInputsSetup.TabIndex = 9;
            this.groupBoxFunctionInputsSetup.TabStop = false;
            this.groupBoxFunctionInputsSetup.Text = "Function Inputs Setup";
            // 
            // master_industrialalarms_input_4_remote_alarm_mode
            // 
            this.master_industrialalarms_input_4_remote_alarm_mode.AccessibleDescription = "";
            this.master_industrialalarms_input_4_remote_alarm_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_4_remote_alarm_mode.Location = new System.Drawing.Point(13, 318);
            this.master_industrialalarms_input_4_remote_alarm_mode.Name = "master_industrialalarms_input_4_remote_alarm_mode";
            this.master_industrialalarms_input_4_remote_alarm_mode.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_4_remote_alarm_mode.TabIndex = 99;
            this.master_industrialalarms_input_4_remote_alarm_mode.Visible = false;
            // 
            // master_industrialalarms_input_4_name
            // 
            this.master_industrialalarms_input_4_name.AccessibleDescription = "";
            this.master_industrialalarms_input_4_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_4_name.Location = new System.Drawing.Point(13, 292);
            this.master_industrialalarms_input_4_name.Name = "master_industrialalarms_input_4_name";
            this.master_industrialalarms_input_4_name.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_4_name.TabIndex = 98;
            this.master_industrialalarms_input_4_name.Visible = false;
            // 
            // master_industrialalarms_input_3_remote_alarm_mode
            // 
            this.master_industrialalarms_input_3_remote_alarm_mode.AccessibleDescription = "";
            this.master_industrialalarms_input_3_remote_alarm_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_3_remote_alarm_mode.Location = new System.Drawing.Point(13, 227);
            this.master_industrialalarms_input_3_remote_alarm_mode.Name = "master_industrialalarms_input_3_remote_alarm_mode";
            this.master_industrialalarms_input_3_remote_alarm_mode.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_3_remote_alarm_mode.TabIndex = 97;
            this.master_industrialalarms_input_3_remote_alarm_mode.Visible = false;
            // 
            // master_industrialalarms_input_3_name
            // 
            this.master_industrialalarms_input_3_name.AccessibleDescription = "";
            this.master_industrialalarms_input_3_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_3_name.Location = new System.Drawing.Point(13, 201);
            this.master_industrialalarms_input_3_name.Name = "master_industrialalarms_input_3_name";
            this.master_industrialalarms_input_3_name.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_3_name.TabIndex = 96;
            this.master_industrialalarms_input_3_name.Visible = false;
            // 
            // master_industrialalarms_input_2_remote_alarm_mode
            // 
            this.master_industrialalarms_input_2_remote_alarm_mode.AccessibleDescription = "";
            this.master_industrialalarms_input_2_remote_alarm_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_2_remote_alarm_mode.Location = new System.Drawing.Point(11, 136);
            this.master_industrialalarms_input_2_remote_alarm_mode.Name = "master_industrialalarms_input_2_remote_alarm_mode";
            this.master_industrialalarms_input_2_remote_alarm_mode.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_2_remote_alarm_mode.TabIndex = 95;
            this.master_industrialalarms_input_2_remote_alarm_mode.Visible = false;
            // 
            // master_industrialalarms_input_2_name
            // 
            this.master_industrialalarms_input_2_name.AccessibleDescription = "";
            this.master_industrialalarms_input_2_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_2_name.Location = new System.Drawing.Point(11, 110);
            this.master_industrialalarms_input_2_name.Name = "master_industrialalarms_input_2_name";
            this.master_industrialalarms_input_2_name.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_2_name.TabIndex = 94;
            this.master_industrialalarms_input_2_name.Visible = false;
            // 
            // master_industrialalarms_input_1_remote_alarm_mode
            // 
            this.master_industrialalarms_input_1_remote_alarm_mode.AccessibleDescription = "";
            this.master_industrialalarms_input_1_remote_alarm_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_1_remote_alarm_mode.Location = new System.Drawing.Point(11, 45);
            this.master_industrialalarms_input_1_remote_alarm_mode.Name = "master_industrialalarms_input_1_remote_alarm_mode";
            this.master_industrialalarms_input_1_remote_alarm_mode.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_1_remote_alarm_mode.TabIndex = 93;
            this.master_industrialalarms_input_1_remote_alarm_mode.Visible = false;
            // 
            // master_industrialalarms_input_1_name
            // 
            this.master_industrialalarms_input_1_name.AccessibleDescription = "";
            this.master_industrialalarms_input_1_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_input_1_name.Location = new System.Drawing.Point(11, 19);
            this.master_industrialalarms_input_1_name.Name = "master_industrialalarms_input_1_name";
            this.master_industrialalarms_input_1_name.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_input_1_name.TabIndex = 92;
            this.master_industrialalarms_input_1_name.Visible = false;
            // 
            // label_input_4_alarm_group_description
            // 
            this.label_input_4_alarm_group_description.Location = new System.Drawing.Point(328, 346);
            this.label_input_4_alarm_group_description.Name = "label_input_4_alarm_group_description";
            this.label_input_4_alarm_group_description.Size = new System.Drawing.Size(100, 23);
            this.label_input_4_alarm_group_description.TabIndex = 91;
            this.label_input_4_alarm_group_description.Text = "(0...255)";
            this.label_input_4_alarm_group_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_input_4_remote_alarm_group
            // 
            this.label_input_4_remote_alarm_group.AutoSize = true;
            this.label_input_4_remote_alarm_group.Location = new System.Drawing.Point(44, 351);
            this.label_input_4_remote_alarm_group.Name = "label_input_4_remote_alarm_group";
            this.label_input_4_remote_alarm_group.Size = new System.Drawing.Size(188, 13);
            this.label_input_4_remote_alarm_group.TabIndex = 90;
            this.label_input_4_remote_alarm_group.Text = "Function Input 4 Remote Alarm Group:";
            // 
            // nb_input_4_remote_alarm_group
            // 
            this.nb_input_4_remote_alarm_group.Location = new System.Drawing.Point(251, 348);
            this.nb_input_4_remote_alarm_group.MaxValue = 255;
            this.nb_input_4_remote_alarm_group.MinValue = 0;
            this.nb_input_4_remote_alarm_group.Name = "nb_input_4_remote_alarm_group";
            this.nb_input_4_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_input_4_remote_alarm_group.TabIndex = 89;
            // 
            // cb_input_4_remote_alarm_mode
            // 
            this.cb_input_4_remote_alarm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_input_4_remote_alarm_mode.FormattingEnabled = true;
            this.cb_input_4_remote_alarm_mode.Location = new System.Drawing.Point(251, 321);
            this.cb_input_4_remote_alarm_mode.Name = "cb_input_4_remote_alarm_mode";
            this.cb_input_4_remote_alarm_mode.Size = new System.Drawing.Size(472, 21);
            this.cb_input_4_remote_alarm_mode.TabIndex = 88;
            // 
            // label_input_4_remote_alarm_mode
            // 
            this.label_input_4_remote_alarm_mode.AutoSize = true;
            this.label_input_4_remote_alarm_mode.Location = new System.Drawing.Point(43, 324);
            this.label_input_4_remote_alarm_mode.Name = "label_input_4_remote_alarm_mode";
            this.label_input_4_remote_alarm_mode.Size = new System.Drawing.Size(146, 13);
            this.label_input_4_remote_alarm_mode.TabIndex = 87;
            this.label_input_4_remote_alarm_mode.Text = "Function Input 4 Alarm Mode:";
            // 
            // label_input_4_name_description
            // 
            this.label_input_4_name_description.AutoSize = true;
            this.label_input_4_name_description.Location = new System.Drawing.Point(510, 298);
            this.label_input_4_name_description.Name = "label_input_4_name_description";
            this.label_input_4_name_description.Size = new System.Drawing.Size(69, 13);
            this.label_input_4_name_description.TabIndex = 86;
            this.label_input_4_name_description.Text = "(0...32 chars)";
            // 
            // tb_input_4_name
            // 
            this.tb_input_4_name.Location = new System.Drawing.Point(251, 295);
            this.tb_input_4_name.MaxLength = 32;
            this.tb_input_4_name.Name = "tb_input_4_name";
            this.tb_input_4_name.Size = new System.Drawing.Size(253, 20);
            this.tb_input_4_name.TabIndex = 85;
            // 
            // label_Input_4_Name
            // 
            this.label_Input_4_Name.AutoSize = true;
            this.label_Input_4_Name.Location = new System.Drawing.Point(43, 298);
            this.label_Input_4_Name.Name = "label_Input_4_Name";
            this.label_Input_4_Name.Size = new System.Drawing.Size(118, 13);
            this.label_Input_4_Name.TabIndex = 84;
            this.label_Input_4_Name.Text = "Function Input 4 Name:";
            // 
            // label_input_3_alarm_group_description
            // 
            this.label_input_3_alarm_group_description.Location = new System.Drawing.Point(328, 255);
            this.label_input_3_alarm_group_description.Name = "label_input_3_alarm_group_description";
            this.label_input_3_alarm_group_description.Size = new System.Drawing.Size(100, 23);
            this.label_input_3_alarm_group_description.TabIndex = 82;
            this.label_input_3_alarm_group_description.Text = "(0...255)";
            this.label_input_3_alarm_group_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_input_3_remote_alarm_group
            // 
            this.label_input_3_remote_alarm_group.AutoSize = true;
            this.label_input_3_remote_alarm_group.Location = new System.Drawing.Point(44, 260);
            this.label_input_3_remote_alarm_group.Name = "label_input_3_remote_alarm_group";
            this.label_input_3_remote_alarm_group.Size = new System.Drawing.Size(188, 13);
            this.label_input_3_remote_alarm_group.TabIndex = 81;
            this.label_input_3_remote_alarm_group.Text = "Function Input 3 Remote Alarm Group:";
            // 
            // nb_input_3_remote_alarm_group
            // 
            this.nb_input_3_remote_alarm_group.Location = new System.Drawing.Point(251, 257);
            this.nb_input_3_remote_alarm_group.MaxValue = 255;
            this.nb_input_3_remote_alarm_group.MinValue = 0;
            this.nb_input_3_remote_alarm_group.Name = "nb_input_3_remote_alarm_group";
            this.nb_input_3_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_input_3_remote_alarm_group.TabIndex = 80;
            // 
            // cb_input_3_remote_alarm_mode
            // 
            this.cb_input_3_remote_alarm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_input_3_remote_alarm_mode.FormattingEnabled = true;
            this.cb_input_3_remote_alarm_mode.Location = new System.Drawing.Point(251, 230);
            this.cb_input_3_remote_alarm_mode.Name = "cb_input_3_remote_alarm_mode";
            this.cb_input_3_remote_alarm_mode.Size = new System.Drawing.Size(472, 21);
            this.cb_input_3_remote_alarm_mode.TabIndex = 79;
            // 
            // label_input_3_remote_alarm_mode
            // 
            this.label_input_3_remote_alarm_mode.AutoSize = true;
            this.label_input_3_remote_alarm_mode.Location = new System.Drawing.Point(43, 233);
            this.label_input_3_remote_alarm_mode.Name = "label_input_3_remote_alarm_mode";
            this.label_input_3_remote_alarm_mode.Size = new System.Drawing.Size(146, 13);
            this.label_input_3_remote_alarm_mode.TabIndex = 78;
            this.label_input_3_remote_alarm_mode.Text = "Function Input 3 Alarm Mode:";
            // 
            // label_input_3_name_description
            // 
            this.label_input_3_name_description.AutoSize = true;
            this.label_input_3_name_description.Location = new System.Drawing.Point(510, 207);
            this.label_input_3_name_description.Name = "label_input_3_name_description";
            this.label_input_3_name_description.Size = new System.Drawing.Size(69, 13);
            this.label_input_3_name_description.TabIndex = 77;
            this.label_input_3_name_description.Text = "(0...32 chars)";
            // 
            // tb_input_3_name
            // 
            this.tb_input_3_name.Location = new System.Drawing.Point(251, 204);
            this.tb_input_3_name.MaxLength = 32;
            this.tb_input_3_name.Name = "tb_input_3_name";
            this.tb_input_3_name.Size = new System.Drawing.Size(253, 20);
            this.tb_input_3_name.TabIndex = 76;
            // 
            // label_Input_3_Name
            // 
            this.label_Input_3_Name.AutoSize = true;
            this.label_Input_3_Name.Location = new System.Drawing.Point(43, 207);
            this.label_Input_3_Name.Name = "label_Input_3_Name";
            this.label_Input_3_Name.Size = new System.Drawing.Size(118, 13);
            this.label_Input_3_Name.TabIndex = 75;
            this.label_Input_3_Name.Text = "Function Input 3 Name:";
            // 
            // panelLine3
            // 
            this.panelLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelLine3.Location = new System.Drawing.Point(13, 288);
            this.panelLine3.Name = "panelLine3";
            this.panelLine3.Size = new System.Drawing.Size(710, 1);
            this.panelLine3.TabIndex = 74;
            // 
            // label_input_2_alarm_group_description
            // 
            this.label_input_2_alarm_group_description.Location = new System.Drawing.Point(328, 164);
            this.label_input_2_alarm_group_description.Name = "label_input_2_alarm_group_description";
            this.label_input_2_alarm_group_description.Size = new System.Drawing.Size(100, 23);
            this.label_input_2_alarm_group_description.TabIndex = 73;
            this.label_input_2_alarm_group_description.Text = "(0...255)";
            this.label_input_2_alarm_group_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_input_2_remote_alarm_group
            // 
            this.label_input_2_remote_alarm_group.AutoSize = true;
            this.label_input_2_remote_alarm_group.Location = new System.Drawing.Point(44, 169);
            this.label_input_2_remote_alarm_group.Name = "label_input_2_remote_alarm_group";
            this.label_input_2_remote_alarm_group.Size = new System.Drawing.Size(188, 13);
            this.label_input_2_remote_alarm_group.TabIndex = 72;
            this.label_input_2_remote_alarm_group.Text = "Function Input 2 Remote Alarm Group:";
            // 
            // nb_input_2_remote_alarm_group
            // 
            this.nb_input_2_remote_alarm_group.Location = new System.Drawing.Point(251, 166);
            this.nb_input_2_remote_alarm_group.MaxValue = 255;
            this.nb_input_2_remote_alarm_group.MinValue = 0;
            this.nb_input_2_remote_alarm_group.Name = "nb_input_2_remote_alarm_group";
            this.nb_input_2_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_input_2_remote_alarm_group.TabIndex = 71;
            // 
            // cb_input_2_remote_alarm_mode
            // 
            this.cb_input_2_remote_alarm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_input_2_remote_alarm_mode.FormattingEnabled = true;
            this.cb_input_2_remote_alarm_mode.Location = new System.Drawing.Point(251, 139);
            this.cb_input_2_remote_alarm_mode.Name = "cb_input_2_remote_alarm_mode";
            this.cb_input_2_remote_alarm_mode.Size = new System.Drawing.Size(472, 21);
            this.cb_input_2_remote_alarm_mode.TabIndex = 70;
            // 
            // label_input_2_remote_alarm_mode
            // 
            this.label_input_2_remote_alarm_mode.AutoSize = true;
            this.label_input_2_remote_alarm_mode.Location = new System.Drawing.Point(43, 142);
            this.label_input_2_remote_alarm_mode.Name = "label_input_2_remote_alarm_mode";
            this.label_input_2_remote_alarm_mode.Size = new System.Drawing.Size(146, 13);
            this.label_input_2_remote_alarm_mode.TabIndex = 69;
            this.label_input_2_remote_alarm_mode.Text = "Function Input 2 Alarm Mode:";
            // 
            // label_input_2_name_description
            // 
            this.label_input_2_name_description.AutoSize = true;
            this.label_input_2_name_description.Location = new System.Drawing.Point(510, 116);
            this.label_input_2_name_description.Name = "label_input_2_name_description";
            this.label_input_2_name_description.Size = new System.Drawing.Size(69, 13);
            this.label_input_2_name_description.TabIndex = 68;
            this.label_input_2_name_description.Text = "(0...32 chars)";
            // 
            // tb_input_2_name
            // 
            this.tb_input_2_name.Location = new System.Drawing.Point(251, 113);
            this.tb_input_2_name.MaxLength = 32;
            this.tb_input_2_name.Name = "tb_input_2_name";
            this.tb_input_2_name.Size = new System.Drawing.Size(253, 20);
            this.tb_input_2_name.TabIndex = 67;
            // 
            // label_Input_2_Name
            // 
            this.label_Input_2_Name.AutoSize = true;
            this.label_Input_2_Name.Location = new System.Drawing.Point(43, 116);
            this.label_Input_2_Name.Name = "label_Input_2_Name";
            this.label_Input_2_Name.Size = new System.Drawing.Size(118, 13);
            this.label_Input_2_Name.TabIndex = 66;
            this.label_Input_2_Name.Text = "Function Input 2 Name:";
            // 
            // panelLine2
            // 
            this.panelLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelLine2.Location = new System.Drawing.Point(13, 197);
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(710, 1);
            this.panelLine2.TabIndex = 65;
            // 
            // label_input_1_alarm_group_description
            // 
            this.label_input_1_alarm_group_description.Location = new System.Drawing.Point(328, 73);
            this.label_input_1_alarm_group_description.Name = "label_input_1_alarm_group_description";
            this.label_input_1_alarm_group_description.Size = new System.Drawing.Size(100, 23);
            this.label_input_1_alarm_group_description.TabIndex = 64;
            this.label_input_1_alarm_group_description.Text = "(0...255)";
            this.label_input_1_alarm_group_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_input_1_remote_alarm_group
            // 
            this.label_input_1_remote_alarm_group.AutoSize = true;
            this.label_input_1_remote_alarm_group.Location = new System.Drawing.Point(44, 78);
            this.label_input_1_remote_alarm_group.Name = "label_input_1_remote_alarm_group";
            this.label_input_1_remote_alarm_group.Size = new System.Drawing.Size(188, 13);
            this.label_input_1_remote_alarm_group.TabIndex = 7;
            this.label_input_1_remote_alarm_group.Text = "Function Input 1 Remote Alarm Group:";
            // 
            // nb_input_1_remote_alarm_group
            // 
            this.nb_input_1_remote_alarm_group.Location = new System.Drawing.Point(251, 75);
            this.nb_input_1_remote_alarm_group.MaxValue = 255;
            this.nb_input_1_remote_alarm_group.MinValue = 0;
            this.nb_input_1_remote_alarm_group.Name = "nb_input_1_remote_alarm_group";
            this.nb_input_1_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_input_1_remote_alarm_group.TabIndex = 6;
            // 
            // cb_input_1_remote_alarm_mode
            // 
            this.cb_input_1_remote_alarm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_input_1_remote_alarm_mode.Location = new System.Drawing.Point(251, 48);
            this.cb_input_1_remote_alarm_mode.Name = "cb_input_1_remote_alarm_mode";
            this.cb_input_1_remote_alarm_mode.Size = new System.Drawing.Size(472, 21);
            this.cb_input_1_remote_alarm_mode.TabIndex = 5;
            // 
            // label_input_1_remote_alarm_mode
            // 
            this.label_input_1_remote_alarm_mode.AutoSize = true;
            this.label_input_1_remote_alarm_mode.Location = new System.Drawing.Point(43, 51);
            this.label_input_1_remote_alarm_mode.Name = "label_input_1_remote_alarm_mode";
            this.label_input_1_remote_alarm_mode.Size = new System.Drawing.Size(146, 13);
            this.label_input_1_remote_alarm_mode.TabIndex = 4;
            this.label_input_1_remote_alarm_mode.Text = "Function Input 1 Alarm Mode:";
            // 
            // label_input_1_name_description
            // 
            this.label_input_1_name_description.AutoSize = true;
            this.label_input_1_name_description.Location = new System.Drawing.Point(510, 25);
            this.label_input_1_name_description.Name = "label_input_1_name_description";
            this.label_input_1_name_description.Size = new System.Drawing.Size(69, 13);
            this.label_input_1_name_description.TabIndex = 3;
            this.label_input_1_name_description.Text = "(0...32 chars)";
            // 
            // tb_input_1_name
            // 
            this.tb_input_1_name.Location = new System.Drawing.Point(251, 22);
            this.tb_input_1_name.MaxLength = 32;
            this.tb_input_1_name.Name = "tb_input_1_name";
            this.tb_input_1_name.Size = new System.Drawing.Size(253, 20);
            this.tb_input_1_name.TabIndex = 2;
            // 
            // label_Input_1_Name
            // 
            this.label_Input_1_Name.AutoSize = true;
            this.label_Input_1_Name.Location = new System.Drawing.Point(43, 25);
            this.label_Input_1_Name.Name = "label_Input_1_Name";
            this.label_Input_1_Name.Size = new System.Drawing.Size(118, 13);
            this.label_Input_1_Name.TabIndex = 1;
            this.label_Input_1_Name.Text = "Function Input 1 Name:";
            // 
            // panelLine1
            // 
            this.panelLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelLine1.Location = new System.Drawing.Point(13, 106);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(710, 1);
            this.panelLine1.TabIndex = 0;
            // 
            // TabPage_IndustrialFunktionInput
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxFunctionInputsSetup);
            this.Controls.Add(this.groupBoxFunctionInputSetup);
            this.Name = "TabPage_IndustrialFunktionInput";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 608);
            this.groupBoxFunctionInputSetup.ResumeLayout(false);
            this.groupBoxFunctionInputSetup.PerformLayout();
            this.groupBoxFunctionInputsSetup.ResumeLayout(false);
            this.groupBoxFunctionInputsSetup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
