/*
 * Builds the device editor tab for the LLDP, CDP and LLDP-MED settings, moving values between the
 * controls and cfg.cfg_Ext. The first call to MyTabPage_Load enables each group from capability
 * bits, then sets the input ranges, fills the controls, attaches change events and, in the Master
 * editor, binds the master checkboxes. The user's rights are checked on every load. SaveValues
 * writes the controls back under the same capability bits as InitValues, and in Master mode it
 * also stores the master selections.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using NORVIDOR.gui.common;
using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.ViewModel.User;
using CommonServiceLocator;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_Discovery : MyTabPage
    {
        /// <summary>
        /// Master-configuration object from the constructor, read only when EditorType is Master.
        /// </summary>
        private RalreTra.Common.MasterConfig.DiscoveryMaster discoveryMaster;

        public TabPage_Discovery(ref Cfg cfg,
            ref NORVIDOR.common.NorvoNia norvoNia,
            Editor editorForm,
            ref RalreTra.Common.MasterConfig.DiscoveryMaster discoveryMaster)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            this.discoveryMaster = discoveryMaster;
        }

        /// <summary>
        /// The setup block runs only while TabDisplayed is false. The rights check after it runs on
        /// every call, so clicking the tab again repeats only that check.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            if (!this.TabDisplayed)
            {
                // enable the panels only if they are supported
                this.groupBox1.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000100); // LLDP
                this.groupBox2.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000200); // CDP

                // Both LLDP-MED network policy groups, voice and voice signaling, depend on the
                // same capability bit, and InitValues and SaveValues handle all four of their
                // values together.
                this.gb_lldp_med.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_10, 0x000020); // Dot1q Prio set, DSCP Priority set
                this.groupBox3.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_10, 0x000020); // Dot1q Prio signalling, DSCP Priority signalling
                this.groupBox4.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x000040); // lldp_med_location_id_building, lldp_med_location_id_unit, lldp_med_location_id_place_type

                // enable the "Show Neighbors" button if LLDP is supported
                this.btn_ShowNeighbors.Enabled = Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000100); // LLDP
                // The neighbor dialog is only offered in the Normal editor, even when LLDP is
                // supported.
                if (this.EditorType != Editor.EditorTypeValues.Normal)
                    this.btn_ShowNeighbors.Visible = false;

                // init the value spaces
                InitRules();

                // init the values for the checkboxes
                try { InitValues(); }
                catch { MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit); return false; }

                // register events
                InitEvents();

                // init master
                InitMaster();
            }

            // afterwards (also if the tab is clicked again) enable/disable the values depending on the rights
            if (RalreTra.Controller.Globals.Globals.ClientServer)
            {
                // Access is granted if any of the user's editor-page codes equals "Discovery", or
                // if the user is an admin. A denied user has every control on the page disabled;
                // this method never enables them again.
                bool isEnabled = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "Discovery") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!isEnabled)
                    EnableControlsToUser(this.Controls, isEnabled);
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Each section is filled only when its capability bit is set. Groups that are not
        /// supported keep their designer state and were already disabled by the load method. An
        /// exception here aborts the load before the events and master bindings are attached.
        /// </summary>
        private void InitValues()
        {
            DataTable tableLLDP, tableMode;

            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000100)) // LLDP
            {
                tableLLDP = new DataTable("LLDP_mode");
                tableLLDP.Columns.Add("Text");
                // Declaring the Value column as byte makes SelectedValue a boxed byte, which the
                // (byte) unboxing cast in SaveValues needs.
                tableLLDP.Columns.Add("Value", typeof(byte));
                // The row order is only for display. SelectedValue matches on Value, so stored
                // mode 0 selects "Enabled" even though it sits below one or two "Disabled" rows.
                tableLLDP.Rows.Add("Disabled without LLDP filter", (byte)1);

                if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x00000004)) // lldp filter supported
                    tableLLDP.Rows.Add("Disabled with LLDP filter", (byte)3);

                tableLLDP.Rows.Add("Enabled", (byte)0);
                tableLLDP.Rows.Add("Enabled with LLDP forwarding to Uplink", (byte)2);

                this.comboBox_lldp_mode.DataSource = tableLLDP;
                this.comboBox_lldp_mode.DisplayMember = "Text";
                this.comboBox_lldp_mode.ValueMember = "Value";
                this.comboBox_lldp_mode.SelectedValue = this.cfg.cfg_Ext.lldp_mode;
                // Stored values outside the allowed range are replaced by the default. For
                // example, an interval of 3 shows "30" and 120 shows "120".
                this.nb_lldp_Message_Tx_Interval.Text = (this.cfg.cfg_Ext.lldp_Message_Tx_Interval >= 5 && this.cfg.cfg_Ext.lldp_Message_Tx_Interval <= 32768) ? this.cfg.cfg_Ext.lldp_Message_Tx_Interval.ToString() : "30";
                // A stored multiplier of 0 lies outside 2..10, so the box shows "4".
                this.nb_lldp_Message_Tx_Holdtime_Multiplier.Text = (this.cfg.cfg_Ext.lldp_Message_Tx_Holdtime_Multiplier >= 2 && this.cfg.cfg_Ext.lldp_Message_Tx_Holdtime_Multiplier <= 10) ? this.cfg.cfg_Ext.lldp_Message_Tx_Holdtime_Multiplier.ToString() : "4";
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000200)) // CDP
            {
                tableMode = new DataTable("cdp_mode");
                tableMode.Columns.Add("Text");
                tableMode.Columns.Add("Value", typeof(byte));

                // The CDP codes differ from the LLDP ones: here 0 means disabled and 1 means
                // enabled.
                tableMode.Rows.Add("Disabled without CDP filter", 0);

                if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x00000008)) // cdp filter supported
                    tableMode.Rows.Add("Disabled with CDP filter", 4);

                tableMode.Rows.Add("Enabled", 1);
                tableMode.Rows.Add("Enabled with CDP forwarding to Uplink", 2);

                // The LLDP-MIB option depends on the same bit as the CDP filter option, so both
                // extra rows appear together or not at all.
                if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x00000008))
                    tableMode.Rows.Add("Enabled with entry in LLDP-MIB", 3);

                this.comboBox_cdp_mode.DataSource = tableMode;
                this.comboBox_cdp_mode.DisplayMember = "Text";
                this.comboBox_cdp_mode.ValueMember = "Value";
                this.comboBox_cdp_mode.SelectedValue = this.cfg.cfg_Ext.cdp_mode;
                // The CDP interval falls back to "60" and the holdtime to "180". For example, a
                // stored holdtime of 5 is below 10 and is replaced.
                this.nb_cdp_Message_Tx_Interval.Text = (this.cfg.cfg_Ext.cdp_Message_Tx_Interval >= 5 && this.cfg.cfg_Ext.cdp_Message_Tx_Interval <= 255) ? this.cfg.cfg_Ext.cdp_Message_Tx_Interval.ToString() : "60";
                this.nb_cdp_Message_Tx_Holdtime.Text = (this.cfg.cfg_Ext.cdp_Message_Tx_Holdtime >= 10 && this.cfg.cfg_Ext.cdp_Message_Tx_Holdtime <= 255) ? this.cfg.cfg_Ext.cdp_Message_Tx_Holdtime.ToString() : "180";
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_10, 0x000020)) // Dot1q Prio set, DSCP Priority set, Dot1q Prio signalling, DSCP Priority signalling
            {
                // The designer lists priorities 0 to 7 in order, so the stored priority is used
                // directly as the list index. Priority 5 selects "5:video", and SaveValues writes
                // the index back unchanged.
                this.comboBox_Prio_Dot1q.SelectedIndex = this.cfg.cfg_Ext.lldp_med_l2_priority;
                this.nb_dscp_value.Text = this.cfg.cfg_Ext.lldp_med_dscp_priority.ToString();
                this.comboBox_Prio_Dot1q_sig.SelectedIndex = this.cfg.cfg_Ext.lldp_med_l2_priority_signaling;
                this.nb_dscp_value_sig.Text = this.cfg.cfg_Ext.lldp_med_dscp_priority_signaling.ToString();
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x000040)) // lldp_med_location_id_building, lldp_med_location_id_unit, lldp_med_location_id_place_type
            {
                // These strings come from the LldpMedLocationId properties. SaveValues writes them
                // through String2Char into the lldp_med_location_id fields instead.
                this.tb_lldp_med_location_building.Text = this.cfg.cfg_Ext.LldpMedLocationIdBuilding;
                this.tb_lldp_med_location_unit.Text = this.cfg.cfg_Ext.LldpMedLocationIdUnit;
                this.tb_lldp_med_location_place_type.Text = this.cfg.cfg_Ext.LldpMedLocationIdPlaceType;
            }
        }

        /// <summary>
        /// The designer leaves every NumberBox with MinValue and MaxValue at 0. The ranges set here
        /// match the hint labels on the page, such as "(5…32768)".
        /// </summary>
        private void InitRules()
        {
            this.nb_lldp_Message_Tx_Interval.MinValue = 5;
            this.nb_lldp_Message_Tx_Interval.MaxValue = 32768;
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.MinValue = 2;
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.MaxValue = 10;

            this.nb_cdp_Message_Tx_Interval.MinValue = 5;
            this.nb_cdp_Message_Tx_Interval.MaxValue = 255;
            this.nb_cdp_Message_Tx_Holdtime.MinValue = 10;
            this.nb_cdp_Message_Tx_Holdtime.MaxValue = 255;

            this.nb_dscp_value.MinValue = 0;
            this.nb_dscp_value.MaxValue = 63;
            this.nb_dscp_value_sig.MinValue = 0;
            this.nb_dscp_value_sig.MaxValue = 63;

            // lldp_med_location_id_building, lldp_med_location_id_unit, lldp_med_location_id_place_type - 50 chars
            this.nb_dscp_value_sig.MaxValue = 63;
            // A limit of 50 characters matches the "(max 50 chars)" labels and the length of 50
            // that SaveValues passes to String2Char.
            this.tb_lldp_med_location_building.MaxLength = 50;
            this.tb_lldp_med_location_unit.MaxLength = 50;
            this.tb_lldp_med_location_place_type.MaxLength = 50;
        }

        /// <summary>
        /// This runs after InitValues, so the initial assignments to the controls happen before
        /// these handlers are attached.
        /// </summary>
        private void InitEvents()
        {
            this.RecursiveAddEvents(this.Controls);

            this.comboBox_lldp_mode.SelectedIndexChanged += new EventHandler(TabPageChanged);
            this.comboBox_cdp_mode.SelectedIndexChanged += new EventHandler(TabPageChanged);
        }

        private void InitMaster()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                // This binds the master checkboxes in this page's control tree to discoveryMaster.
                this.RecursiveInitMaster(this.Controls, this.discoveryMaster);
            }
        }

        private void SaveMasterValues()
        {
            // The controls' master state is copied into discoveryMaster before Save_Values
            // persists it, so this order is required.
            this.RecursiveSaveMasterValues(this.Controls, this.discoveryMaster);

            this.discoveryMaster.Save_Values();
        }

        /// <summary>
        /// The texts are parsed to the field widths. The LLDP interval allows up to 32768, which
        /// fits in a ushort (maximum 65535), while the CDP values allow up to 255 and DSCP up to
        /// 63, which fit in a byte.
        /// </summary>
        public override void SaveValues()
        {
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000100)) // LLDP
            {
                // The value comes from the byte-typed Value column, so the result is the mode
                // code, not the row position.
                this.cfg.cfg_Ext.lldp_mode = (byte)this.comboBox_lldp_mode.SelectedValue;
                this.cfg.cfg_Ext.lldp_Message_Tx_Interval = ushort.Parse(this.nb_lldp_Message_Tx_Interval.Text);
                this.cfg.cfg_Ext.lldp_Message_Tx_Holdtime_Multiplier = byte.Parse(this.nb_lldp_Message_Tx_Holdtime_Multiplier.Text);
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_3, 0x00000200)) // CDP
            {
                this.cfg.cfg_Ext.cdp_mode = (byte)this.comboBox_cdp_mode.SelectedValue;
                this.cfg.cfg_Ext.cdp_Message_Tx_Interval = byte.Parse(this.nb_cdp_Message_Tx_Interval.Text);
                this.cfg.cfg_Ext.cdp_Message_Tx_Holdtime = byte.Parse(this.nb_cdp_Message_Tx_Holdtime.Text);
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_10, 0x000020)) // Dot1q Prio set, DSCP Priority set, Dot1q Prio signalling, DSCP Priority signalling
            {
                this.cfg.cfg_Ext.lldp_med_l2_priority = (byte)this.comboBox_Prio_Dot1q.SelectedIndex;
                this.cfg.cfg_Ext.lldp_med_dscp_priority = byte.Parse(this.nb_dscp_value.Text);
                this.cfg.cfg_Ext.lldp_med_l2_priority_signaling = (byte)this.comboBox_Prio_Dot1q_sig.SelectedIndex;
                this.cfg.cfg_Ext.lldp_med_dscp_priority_signaling = byte.Parse(this.nb_dscp_value_sig.Text);
            }
            if (Checks.IsInBit(this.cfg.cfg_Cap.Global_Cap_11, 0x000040)) // lldp_med_location_id_building, lldp_med_location_id_unit, lldp_med_location_id_place_type
            {
                // Each location text is converted with a length of 50, the same limit as the text
                // boxes' MaxLength.
                this.cfg.cfg_Ext.lldp_med_location_id_building = Converter.String2Char(this.tb_lldp_med_location_building.Text, 50);
                this.cfg.cfg_Ext.lldp_med_location_id_unit = Converter.String2Char(this.tb_lldp_med_location_unit.Text, 50);
                this.cfg.cfg_Ext.lldp_med_location_id_place_type = Converter.String2Char(this.tb_lldp_med_location_place_type.Text, 50);
            }

            // Master data is saved only in the Master editor, after the device fields have been
            // written.
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                this.SaveMasterValues();
            }
        }

        /// <summary>
        /// Opens the modal neighbor list for this device's configuration and IPv4 address. The
        /// button is enabled only when LLDP is supported and is hidden outside the Normal editor.
        /// </summary>
        void btn_btn_ShowNeighbors_Click(object sender, EventArgs e)
        {
            subs.Neighbors nb = new subs.Neighbors(ref this.cfg, this.ipAddress4Net, ref norvoNia);
            nb.ShowDialog();
        }
    }
}
