/*
 * Loads, edits and saves the device-wide alarm settings: the temperature limits, the total PoE
 * input power limit, the PoE input voltage limits, the overtemperature action and the PoE power
 * source. On first display, MyTabPage_Load sets the NumberBox ranges, fills each control from
 * cfg.cfg_Ext, then wires events and, in the master editor, the master checkboxes. Each group is
 * shown or disabled according to firmware version and capability bits in cfg.cfg_Cap. SaveValues
 * writes back to cfg.cfg_Ext only the groups that InitValues filled, repeating the same checks. In
 * the master editor it also saves the master values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using NORVIDOR.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Domain.Domain.UserDomain;
using NORVIDOR.gui.common;
using RalreTra.Common.MasterConfig;
using CommonServiceLocator;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_GlobalAlarms : MyTabPage
    {
        /// <summary>
        /// Master configuration shared by reference with the caller; InitMaster reads it and
        /// SaveMasterValues writes it back.
        /// </summary>
        private readonly GlobalAlarmsMaster Master;
        public TabPage_GlobalAlarms(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref GlobalAlarmsMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();
            InitLabels();
            Master = master;
        }

        private void InitLabels()
        {
            // Fills the designer placeholders with the ranges that InitRules enforces, e.g. the
            // lower-limit label becomes "(0...54) [5/40]" and the upper one "(49...57) [57]".
            label2_poe_input_voltage_lower_limit.Text = string.Format(label2_poe_input_voltage_lower_limit.Text, 0, 54, "5/40");
            label2_poe_input_voltage_upper_limit.Text = string.Format(label2_poe_input_voltage_upper_limit.Text, 49, 57, 57);
        }

        public override bool MyTabPage_Load()
        {
            // Setup runs only while TabDisplayed is false, so the rules, values, event handlers
            // and master bindings are not applied twice.
            if (!TabDisplayed)
            {
                // Ranges must be in place before InitValues puts text into the boxes.
                InitRules();

                try
                {
                    InitValues();
                }
                catch
                {
                    // A failure while reading the configuration aborts the load, so neither events
                    // nor master bindings are attached.
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                InitEvents();
                InitMaster();
            }

            // In client-server mode the page stays editable only for users who have the
            // "GlobalAlarms" editor page or are admins; otherwise all controls are passed to
            // EnableControlsToUser with false.
            if (Globals.ClientServer)
            {
                var deview = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "GlobalAlarms") ||
                                ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!deview)
                {
                    EnableControlsToUser(Controls, deview);
                }

            }
            return base.MyTabPage_Load();
        }

        private void InitValues()
        {
            // Temperature limits are loaded only for firmware 340 or later when the
            // Temperature_Low_Limit bit is not set; SaveValues tests the identical condition
            // instead of the Enabled state.
            if ((cfg.cfg_Cap.Global_Cap_FW_Version >= 340) && (!Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (uint)eCapBits2.Temperature_Low_Limit)))
            {
                nb_temperature_low_limit.Text = cfg.cfg_Ext.temperature_low_limit.ToString();
                nb_temperature_high_limit.Text = cfg.cfg_Ext.temperature_high_limit.ToString();
            }
            else
            {
                nb_temperature_low_limit.Enabled = false;
                label_temperature_low_limit.Enabled = false;
                label_temperature_low_limit2.Enabled = false;

                nb_temperature_high_limit.Enabled = false;
                label_temperature_high_limit.Enabled = false;
                label_temperature_high_limit2.Enabled = false;
            }

            // Tests the PoE bit of Global_Cap as a mask; without it the power-limit box and both
            // its labels are disabled, and SaveValues then skips the value.
            if ((cfg.cfg_Cap.Global_Cap & (int)eCapBits.PoE) == (int)eCapBits.PoE)
            {
                nb_POE_Power_Limit_Total.Text = cfg.cfg_Ext.POE_Power_Limit_Total.ToString();
            }
            else
            {
                nb_POE_Power_Limit_Total.Enabled = false;
                label_POE_Power_Limit_Total.Enabled = false;
                label4.Enabled = false;
            }
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_4, (uint)eCapBits4.Overtemp_Powersave_Action))
            {
                // The bound table replaces the designer's placeholder items; Value is typed as
                // byte so SaveValues can cast SelectedValue directly.
                var overtemp_action = new DataTable("over_temp_action");
                overtemp_action.Columns.Add("Text");
                overtemp_action.Columns.Add("Value", typeof(byte));
                comboBox_over_temp_action.DataSource = overtemp_action;
                comboBox_over_temp_action.DisplayMember = "Text";
                comboBox_over_temp_action.ValueMember = "Value";

                overtemp_action.Rows.Add(new object[] { "Disabled", (byte)0 });
                overtemp_action.Rows.Add(new object[] { "Set Speed/Duplex of ports with 'Autoneg.' or '1000FDX' to 'ECO 10/100'", (byte)1 });
                overtemp_action.AcceptChanges();
                // Selection is set after the rows exist and matches by value, not by list
                // position.
                comboBox_over_temp_action.SelectedValue = cfg.cfg_Ext.over_temp_action;
            }
            else
            {
                comboBox_over_temp_action.Enabled = false;
                label_over_temp_action.Enabled = false;
            }

            if ((cfg.cfg_Cap.Global_Cap_FW_Version >= 360) && ((cfg.cfg_Cap.Global_Cap & (int)eCapBits.PoE) == (int)eCapBits.PoE))
            {
                // A stored lower limit outside 0…54 is shown as 44, e.g. a stored 60 appears as 44
                // and is written back as 44 on save.
                if ((cfg.cfg_Ext.poe_input_voltage_lower_limit >= 0) && (cfg.cfg_Ext.poe_input_voltage_lower_limit <= 54))
                {
                    nb_poe_input_voltage_lower_limit.Text = cfg.cfg_Ext.poe_input_voltage_lower_limit.ToString();
                }
                else
                {
                    nb_poe_input_voltage_lower_limit.Text = (44).ToString();
                }

                // A stored upper limit outside 49…57 is shown as 57, e.g. a stored 0 appears as
                // 57.
                if ((cfg.cfg_Ext.poe_input_voltage_upper_limit >= 49) && (cfg.cfg_Ext.poe_input_voltage_upper_limit <= 57))
                {
                    nb_poe_input_voltage_upper_limit.Text = cfg.cfg_Ext.poe_input_voltage_upper_limit.ToString();
                }
                else
                {
                    nb_poe_input_voltage_upper_limit.Text = (57).ToString();
                }
            }
            else
            {
                nb_poe_input_voltage_lower_limit.Enabled = false;
                label1_poe_input_voltage_lower_limit.Enabled = false;
                label2_poe_input_voltage_lower_limit.Enabled = false;
                nb_poe_input_voltage_upper_limit.Enabled = false;
                label1_poe_input_voltage_upper_limit.Enabled = false;
                label2_poe_input_voltage_upper_limit.Enabled = false;
            }

            // The Enabled state set here is what SaveValues checks before writing the power
            // source.
            var poe_cap = Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, (uint)eCapBits9.POE_Power_Source_Status);
            master_poe_power_source.Enabled = poe_cap;
            label_poe_power_source.Enabled = poe_cap;
            comboBox_poe_power_source.Enabled = poe_cap;

            if (poe_cap)
            {
                var poe_power_source = new DataTable("poe_power_source");
                poe_power_source.Columns.Add("Text");
                poe_power_source.Columns.Add("Value", typeof(byte));
                comboBox_poe_power_source.DataSource = poe_power_source;
                comboBox_poe_power_source.DisplayMember = "Text";
                comboBox_poe_power_source.ValueMember = "Value";

                // Rows are listed in display order, not code order: 0 and 2 first, then the
                // optional 3 and 4, and code 1 last.
                poe_power_source.Rows.Add(new object[] { "AF Power from TP uplink, max. 2x Class-1 or 1x Class-2 devices allowed (Port power limits forced to max. 7 W)", (byte)0 });
                poe_power_source.Rows.Add(new object[] { "AF Power from TP uplink, max. 2x Class-1 or 2x Class-2 devices allowed (Port power limits forced to max. 4 W)", (byte)2 });
                // Codes 3 and 4 are offered only with the PoE_AT bit. If a stored source is
                // missing from the list, no row is selected, and SaveValues keeps the stored
                // source.
                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (uint)eCapBits2.PoE_AT))
                {
                    poe_power_source.Rows.Add(new object[] { "AT Power from TP uplink, max. 20 W allowed (Port power limits not forced)", (byte)3 });
                    poe_power_source.Rows.Add(new object[] { "AT Power from TP uplink, max. 20 W or 1x Class-4 allowed (Port power limits not forced)", (byte)4 });
                }
                poe_power_source.Rows.Add(new object[] { "External power supply, no class limit", (byte)1 });
                poe_power_source.AcceptChanges();
                comboBox_poe_power_source.SelectedValue = cfg.cfg_Ext.poe_power_source;
            }
        }

        private void InitRules()
        {
            // Limits are kept within these ranges by the NumberBox controls; the power and voltage
            // maxima all fit in a byte, which SaveValues parses with byte.Parse.
            nb_temperature_low_limit.MinValue = -40;
            nb_temperature_low_limit.MaxValue = 20;
            nb_temperature_high_limit.MinValue = 30;
            nb_temperature_high_limit.MaxValue = 100;
            nb_POE_Power_Limit_Total.MinValue = 0;
            nb_POE_Power_Limit_Total.MaxValue = 250;
            nb_poe_input_voltage_lower_limit.MinValue = 0;
            nb_poe_input_voltage_lower_limit.MaxValue = 54;
            nb_poe_input_voltage_upper_limit.MinValue = 49;
            nb_poe_input_voltage_upper_limit.MaxValue = 57;
        }

        private void InitEvents()
        {
            RecursiveAddEvents(Controls);
            // Attached only after InitValues has set the initial selection, so loading the stored
            // source raises no warning.
            comboBox_poe_power_source.SelectedIndexChanged += poe_power_source_changed;
        }

        private void InitMaster()
        {
            // Master checkboxes are bound only when the editor runs in master mode.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls, Master);
            }
        }

        private void SaveMasterValues()
        {
            // Collects the checkbox states into Master, then persists them through the base Master
            // type.
            RecursiveSaveMasterValues(Controls, Master);
            ((RalreTra.Common.MasterConfig.Master)Master).Save_Values();
        }

        public override void SaveValues()
        {
            // Same gate as in InitValues; the boxes hold parsable numbers only when that branch
            // filled them.
            if ((cfg.cfg_Cap.Global_Cap_FW_Version >= 340) && (!Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, (uint)eCapBits2.Temperature_Low_Limit)))
            {
                cfg.cfg_Ext.temperature_low_limit = short.Parse(nb_temperature_low_limit.Text);
                cfg.cfg_Ext.temperature_high_limit = short.Parse(nb_temperature_high_limit.Text);
            }

            // Enabled here reflects the capability checks made by InitValues, so values of
            // unsupported features stay as stored.
            if (nb_POE_Power_Limit_Total.Enabled)
            {
                cfg.cfg_Ext.POE_Power_Limit_Total = byte.Parse(nb_POE_Power_Limit_Total.Text);
            }

            if (nb_poe_input_voltage_lower_limit.Enabled)
            {
                cfg.cfg_Ext.poe_input_voltage_lower_limit = byte.Parse(nb_poe_input_voltage_lower_limit.Text);
            }

            if (nb_poe_input_voltage_upper_limit.Enabled)
            {
                cfg.cfg_Ext.poe_input_voltage_upper_limit = byte.Parse(nb_poe_input_voltage_upper_limit.Text);
            }

            if (comboBox_over_temp_action.Enabled)
            {
                // SelectedValue is the byte from the bound table's Value column.
                cfg.cfg_Ext.over_temp_action = (byte)comboBox_over_temp_action.SelectedValue;
            }

            // The null check keeps the stored source when no row matched it, e.g. a stored code 3
            // on a device without the PoE_AT bit.
            if (comboBox_poe_power_source.Enabled && comboBox_poe_power_source.SelectedValue != null)
            {
                cfg.cfg_Ext.poe_power_source = (byte)comboBox_poe_power_source.SelectedValue;
            }

            // Master values are saved after the cfg fields, only in the master editor.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }

        private void poe_power_source_changed(object sender, EventArgs e)
        {
            // Codes 2 and 4 each show their own warning when the user picks them; the other codes
            // show none.
            if ((byte)comboBox_poe_power_source.SelectedValue == 2)
            {
                MessageBox.Show(ResourcesMessageBox.mbtWarningPOEInterface, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((byte)comboBox_poe_power_source.SelectedValue == 4)
            {
                MessageBox.Show(ResourcesMessageBox.mbtWarningPOEInterface2, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
