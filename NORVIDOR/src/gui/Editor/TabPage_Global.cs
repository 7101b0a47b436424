/*
 * Shows and edits a device's global settings: LED mode, VLAN port mirroring, port monitoring with
 * source and destination ports, address ageing time and flow control mode. On its first display,
 * MyTabPage_Load sets the ageing range, fills each control from cfg according to capability bits,
 * then attaches handlers and, when editing a template, the master checkboxes. SaveValues writes
 * the controls back into cfg behind the same capability checks, so settings a device lacks keep
 * their stored values. Two selection handlers keep port mirroring and port monitoring from being
 * switched on together. The page and its base share the cfg object, which the constructor passes
 * on by reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using NORVIDOR.common;
using NORVIDOR.gui.common;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_Global : MyTabPage
    {
        /// <summary>
        /// Template object used only in master editing. InitMaster uses it to look up the entry
        /// behind each checkbox, and SaveMasterValues copies the checkbox states into it and saves
        /// them.
        /// </summary>
        readonly GlobalMaster Master;
        private readonly System.ComponentModel.Container components;

        /// <summary>
        /// cfg and norvoNia go to the base by reference, and the master template is kept for later
        /// loads and saves.
        /// </summary>
        public TabPage_Global(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref GlobalMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Creates every control, so it must run before the next lines touch
            // label_Flow_Control_Mode2.
            InitializeComponent();
            Master = master;
            // The flow-control note appears only for firmware 359 or newer with these capability
            // bits. It stays hidden when bit 2048 is set, which is the same bit that locks the
            // flow-control combo in InitValues.
            label_Flow_Control_Mode2.Visible = cfg.cfg_Cap.Global_Cap_FW_Version >= 359 && Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 16) && Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 4096) && !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 2048);
        }

        /// <summary>
        /// Returns false when the config values cannot be shown; otherwise it returns the base
        /// load's result. The order InitRules, InitValues, InitEvents, InitMaster is needed, as the
        /// comments on those calls explain.
        /// </summary>
        public override Boolean MyTabPage_Load()
        {
            // Initialisation runs only on the first display. Later loads skip it and only reapply
            // the user rights below, so event handlers are never subscribed twice.
            if (!TabDisplayed)
            {
                // Sets the ageing box range before InitValues writes its text.
                InitRules();
                try
                {
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    // Returning before InitEvents and InitMaster leaves the page without handlers
                    // or master checkboxes when the config values cannot be shown.
                    return false;
                }
                // Handlers are attached only after InitValues has set the selections. Otherwise
                // loading a stored mirror value of 1 would raise the warning dialog and run the
                // monitor locking logic.
                InitEvents();
                // Runs after InitValues because it hides a checkbox whenever the field that
                // checkbox governs was left disabled there.
                InitMaster();
            }
            if (Globals.ClientServer)
            {

                // Full access requires the "Global" editor page to be in the user's page list, or
                // the user to be an admin. Otherwise the controls are switched to read-only.
                Boolean showOnlyControls = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "Global") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!showOnlyControls)
                {
                    // Passing false switches the controls to read-only. When the user has full
                    // access nothing is called, so this load does not re-enable anything.
                    EnableControlsToUser(Controls, showOnlyControls);
                }
            }
            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Fills each settings group from cfg when its capability bit is set. Otherwise it disables
        /// the group's controls and labels, which SaveValues and InitMaster then treat as absent.
        /// Any exception here is caught by MyTabPage_Load. For example, Global_Cap_2 = 0x5000 sets
        /// 0x4000 and 0x1000 and leaves 0x800 and 0x200 clear, so the monitor, an editable flow
        /// control mode and the mirror combo are all offered.
        /// </summary>
        void InitValues()
        {
            // Bit 0x200 means VLAN port mirroring is not available, so the combo is left without a
            // selection and SaveValues skips it.
            if ((cfg.cfg_Cap.Global_Cap_2 & 0x200) == 0x200)
            {
                comboBox_Packet_Flooting.Enabled = false;
                label_Packet_Flooting.Enabled = false;
            }
            else
            {
                // Stored values other than 0 and 1 leave the selection untouched.
                if (cfg.cfg_Ext.Packet_Flooting == 0)
                {
                    comboBox_Packet_Flooting.SelectedIndex = 0;
                }
                else if (cfg.cfg_Ext.Packet_Flooting == 1)
                {
                    comboBox_Packet_Flooting.SelectedIndex = 1;
                }
            }
            // Written as plain decimal text so SaveValues can read it back with ushort.Parse.
            tb_ATU_Ageing.Text = cfg.cfg_All.ATU_Ageing.Time.ToString();

            if ((cfg.cfg_Cap.Global_Cap_8 & 0x100) == 0x100)
            {
                // Entries are added out of value order ("All LEDs On" is 2 and the Mgmt option is
                // 3), so the stored LED value is matched by value, not by list position.
                ComboBoxDataTableObject _cbo = new ComboBoxDataTableObject("led_setup", ref comboBox_LED_Setup);
                _cbo.AddValue("Standard", 0);
                _cbo.AddValue("All LEDs Off", 1);
                _cbo.AddValue("All LEDs Off, except Mgmt LED", 3);
                _cbo.AddValue("All LEDs On", 2);
                // The two blinking modes are offered only when this extra capability bit is set as
                // well.
                if ((cfg.cfg_Cap.Global_Cap_10 & 0x800) == 0x800)
                {
                    _cbo.AddValue("All LEDs green blinking", 4);
                    _cbo.AddValue("Right LEDs red/blue blinking", 5);
                }
                // If the stored LED value is not among the added entries, no entry matches and the
                // combo keeps whatever the binding selected.
                comboBox_LED_Setup.SelectedValue = cfg.cfg_Ext.led_setup;
            }
            else
            {
                // SaveValues skips a disabled LED combo, so led_setup keeps its stored value.
                comboBox_LED_Setup.Enabled = false;
                label_global_led_mode.Enabled = false;
            }
            if ((cfg.cfg_Cap.Global_Cap_2 & 0x4000) == 0x4000)
            {
                // The Value column is typed Byte, so SelectedValue yields a boxed byte. That is
                // why the later (Byte) casts in SaveValues and in the handlers match the stored
                // type.
                DataTable dt = new DataTable("Portmonitor");
                dt.Columns.Add("Text");
                dt.Columns.Add("Value", typeof(Byte));
                dt.Rows.Add("Disabled", 0);
                dt.Rows.Add("Rx and Tx", 1);
                dt.Rows.Add("Rx only", 2);
                dt.Rows.Add("Tx only", 3);
                comboBox_Portmonitor.DataSource = dt;
                comboBox_Portmonitor.DisplayMember = "Text";
                comboBox_Portmonitor.ValueMember = "Value";
                // When no row matches the stored state, the combo stays on the row chosen by data
                // binding, usually the first one (Disabled).
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The Byte cast is valid because the Value column is typed Byte, so the int
                    // literals are converted when the rows are added.
                    if ((Byte)(dt.Rows[i]["Value"]) == cfg.cfg_Ext.Port_Monitor_State)
                    {
                        comboBox_Portmonitor.SelectedIndex = i;
                        break;
                    }
                }

                dt = new DataTable("Port_Monitor_Src_Port");
                dt.Columns.Add("Text");
                dt.Columns.Add("Value", typeof(Byte));

                // Only ports 1 to 19 are considered, and index 0 is never listed. A port appears
                // only when the top bit of its capability word is set. For example, if ports 3 and
                // 5 qualify, the entries are "3 (name)" and "5 (name)".
                for (int i = 1; i < 20; i++)
                {
                    if ((cfg.cfg_Cap.Port_Global_Cap[i] & 0x80000000) == 0x80000000)
                    {
                        string nam = i + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name) + ")";
                        // The port number is stored as a byte to match the Byte column. i stays
                        // below 20, so it always fits.
                        dt.Rows.Add(nam, (byte)(i));
                    }

                }
                comboBox_Port_Monitor_Src_Port.DataSource = dt;
                comboBox_Port_Monitor_Src_Port.DisplayMember = "Text";
                comboBox_Port_Monitor_Src_Port.ValueMember = "Value";

                // The destination list gets its own copy of the table. If both combos shared one
                // DataTable, they would share one binding position, and choosing a source port
                // would also move the destination.
                DataTable des = dt.Copy();
                comboBox_Port_Monitor_Des_Port.DataSource = des;
                comboBox_Port_Monitor_Des_Port.DisplayMember = "Text";
                comboBox_Port_Monitor_Des_Port.ValueMember = "Value";
                // Both tables have the same rows because one is a copy of the other, so one index
                // walks both. A stored port that is not in the list leaves that combo on its
                // default selection.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if ((Byte)(dt.Rows[i]["Value"]) == cfg.cfg_Ext.Port_Monitor_Src_Port) comboBox_Port_Monitor_Src_Port.SelectedIndex = i;
                    if ((Byte)(des.Rows[i]["Value"]) == cfg.cfg_Ext.Port_Monitor_Des_Port) comboBox_Port_Monitor_Des_Port.SelectedIndex = i;
                }

                //если Отладка отключена - необходимо выключить контролы источника/порта отладки
                if ((Byte)(comboBox_Portmonitor.SelectedValue) == 0)
                {
                    comboBox_Port_Monitor_Des_Port.Enabled = false;
                    comboBox_Port_Monitor_Src_Port.Enabled = false;
                    label_Port_Monitor_Des_Port.Enabled = false;
                    label_Port_Monitor_Src_Port.Enabled = false;
                }
            }
            else
            {
                // Without bit 0x4000 the whole monitor group is disabled. SaveValues tests the
                // same bit and leaves the three monitor fields unchanged.
                comboBox_Portmonitor.Enabled = false;
                comboBox_Port_Monitor_Src_Port.Enabled = false;
                comboBox_Port_Monitor_Des_Port.Enabled = false;
                label_Port_Monitor_Mode.Enabled = false;
                label_Port_Monitor_Src_Port.Enabled = false;
                label_Port_Monitor_Des_Port.Enabled = false;
                label_Portmonitor.Enabled = false;
            }
            if ((cfg.cfg_Cap.Global_Cap_2 & 0x1000) == 0x1000)
            {
                // Auto is stored as 0 and Disabled as 1. A stored value outside these leaves the
                // combo on its bound default row.
                DataTable dt = new DataTable("Flow_Control_Mode");
                dt.Columns.Add("Text");
                dt.Columns.Add("Value", typeof(Byte));
                dt.Rows.Add("Auto", 0);
                dt.Rows.Add("Disabled", 1);

                comboBox_Flow_Control_Mode.DataSource = dt;
                comboBox_Flow_Control_Mode.DisplayMember = "Text";
                comboBox_Flow_Control_Mode.ValueMember = "Value";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if ((Byte)(dt.Rows[i]["Value"]) == cfg.cfg_Ext.Flow_Control_Mode)
                    {
                        comboBox_Flow_Control_Mode.SelectedIndex = i;
                        break;
                    }
                }
                // With bit 0x800 the mode is shown but locked. SaveValues checks the same two
                // bits, so a locked value is never written back.
                if ((cfg.cfg_Cap.Global_Cap_2 & 0x800) == 0x800)
                {
                    comboBox_Flow_Control_Mode.Enabled = false;
                }
            }
            else
            {
                // Without bit 0x1000 the combo is disabled, and SaveValues skips Flow_Control_Mode
                // by testing the same bit.
                comboBox_Flow_Control_Mode.Enabled = false;
                label_Flow_Control_Mode.Enabled = false;

            }
        }

        void InitRules()
        {
            tb_ATU_Ageing.MinValue = 0;
            // The range 0 to 68 matches the hint label, where 0 means fast ageing of 15 seconds.
            // The designer sets both limits to 0, so this must run before the values are shown.
            tb_ATU_Ageing.MaxValue = 68;
        }

        void InitEvents()
        {
            RecursiveAddEvents(Controls);
            // These two handlers are subscribed only here, and InitEvents runs only on the first
            // display, so each is attached once.
            comboBox_Packet_Flooting.SelectedIndexChanged += ComboBoxPacketFlootingSelectedIndexChanged;
            comboBox_Portmonitor.SelectedIndexChanged += ComboBoxPortmonitorSelectedIndexChanged;
        }

        /// <summary>
        /// Walks one level only, covering the page's group boxes and their direct children, so a
        /// master checkbox nested deeper would not be set up. Each checkbox is matched by its Name
        /// to a template entry, and entries that are not found are skipped.
        /// </summary>
        private void InitMaster()
        {
            // Master checkboxes are used only when editing a template that is applied to several
            // devices.
            if (EditorType != Editor.EditorTypeValues.Master) return;

            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is GroupBox)
                {
                    for (int j = 0; j < Controls[i].Controls.Count; j++)
                    {
                        // This checkbox name is always skipped, so its state is neither loaded nor
                        // tracked here.
                        if (Controls[i].Controls[j].Name.Equals("master_global_Port_Security_Failure_Action")) continue;
                        if (Controls[i].Controls[j] is MasterCheckBox)
                        {
                            // The entry found holds the checked state stored in the template and,
                            // in GuiObjectName, the name of the field control the checkbox
                            // governs.
                            MasterObject x = ((Master)Master).getObjectByCheckBoxName(Controls[i].Controls[j].Name) as MasterObject;
                            if (x == null) continue;

                            // When the field a checkbox governs is disabled because of a missing
                            // capability, the checkbox stays hidden, so that field cannot be
                            // marked for the template.
                            if (!this.GetControlByName(x.GuiObjectName).Enabled)
                            {
                                Controls[i].Controls[j].Visible = false;
                                continue;
                            }

                            // The checkbox states come from the stored template. Change tracking
                            // is attached only after the checked state is set, so loading it does
                            // not mark the page as changed.
                            Controls[i].Controls[j].Visible = true;
                            ((MasterCheckBox)Controls[i].Controls[j]).Checked = x.CheckedObject;
                            ((MasterCheckBox)Controls[i].Controls[j]).CheckedChanged += Master_CheckedChanged;
                            ((MasterCheckBox)Controls[i].Controls[j]).CheckedChanged += TabPageChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checkbox states into Master first, then saves the template, so the saved
        /// template holds the states currently shown.
        /// </summary>
        void SaveMasterValues()
        {

            RecursiveSaveMasterValues(Controls, Master);
            ((Master)Master).Save_Values();

        }

        /// <summary>
        /// Reverses InitValues. Each field is written only when its control is enabled or its
        /// capability bit is set, and any other field keeps its value in cfg.
        /// </summary>
        public override void SaveValues()
        {
            // A disabled LED combo means the device lacks the capability, so the stored value is
            // kept as it is.
            if (comboBox_LED_Setup.Enabled) cfg.cfg_Ext.led_setup = (byte)comboBox_LED_Setup.SelectedValue;
            // The mirror combo can also be disabled by the monitor handler while a monitor mode is
            // active. In that case the stored mirror value is left unchanged.
            if (comboBox_Packet_Flooting.Enabled)
            {
                // Index 0 stores 0 and index 1 stores 1. With no selection (index -1), nothing is
                // written.
                if (comboBox_Packet_Flooting.SelectedIndex == 0)
                {
                    cfg.cfg_Ext.Packet_Flooting = 0;
                }
                else if (comboBox_Packet_Flooting.SelectedIndex == 1)
                {
                    cfg.cfg_Ext.Packet_Flooting = 1;
                }
            }
            // Parse throws a FormatException if the text is not a plain number within the ushort
            // range.
            cfg.cfg_All.ATU_Ageing.Time = ushort.Parse(tb_ATU_Ageing.Text);

            // The monitor fields are saved whenever the capability exists, even when monitoring is
            // off and the port combos are disabled.
            if ((cfg.cfg_Cap.Global_Cap_2 & 0x4000) == 0x4000)
            {
                // Each cast unboxes the Byte from the selected row's Value column.
                cfg.cfg_Ext.Port_Monitor_State = (byte)comboBox_Portmonitor.SelectedValue;
                cfg.cfg_Ext.Port_Monitor_Src_Port = (byte)comboBox_Port_Monitor_Src_Port.SelectedValue;
                cfg.cfg_Ext.Port_Monitor_Des_Port = (byte)comboBox_Port_Monitor_Des_Port.SelectedValue;
            }
            // Uses the same two bits as InitValues: the capability must be present and the lock
            // bit 0x800 must be clear.
            if (((cfg.cfg_Cap.Global_Cap_2 & 0x1000) == 0x1000) && ((cfg.cfg_Cap.Global_Cap_2 & 0x800) != 0x800))
            {
                cfg.cfg_Ext.Flow_Control_Mode = (byte)comboBox_Flow_Control_Mode.SelectedValue;
            }

            // Master flags are saved after the device values.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }

        void ComboBoxPortmonitorSelectedIndexChanged(object sender, EventArgs e)
        {
            // Port monitoring and VLAN port mirroring exclude each other. Any monitor mode other
            // than Disabled locks the mirror combo, and the mirror handler does the reverse.
            if ((Byte)comboBox_Portmonitor.SelectedValue == 0)
            {
                // Returning to Disabled re-enables mirroring only when bit 0x200 is clear, so a
                // device without mirroring keeps the combo disabled.
                comboBox_Packet_Flooting.Enabled = (cfg.cfg_Cap.Global_Cap_2 & 0x200) != 0x200;
                comboBox_Port_Monitor_Des_Port.Enabled = false;
                comboBox_Port_Monitor_Src_Port.Enabled = false;
                label_Port_Monitor_Des_Port.Enabled = false;
                label_Port_Monitor_Src_Port.Enabled = false;
            }
            else
            {
                comboBox_Packet_Flooting.Enabled = false;
                comboBox_Port_Monitor_Des_Port.Enabled = true;
                comboBox_Port_Monitor_Src_Port.Enabled = true;
                label_Port_Monitor_Des_Port.Enabled = true;
                label_Port_Monitor_Src_Port.Enabled = true;
            }
        }

        /// <summary>
        /// Index 1 is the Enabled entry of the mirror combo. Turning mirroring on needs the user to
        /// confirm the warning, and confirming locks the monitor mode combo.
        /// </summary>
        void ComboBoxPacketFlootingSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((Byte)comboBox_Packet_Flooting.SelectedIndex == 1)
            {
                // Cancel is the default button. Cancelling resets the index to 0, which fires this
                // handler again and re-enables the port monitor.
                if (MessageBox.Show(ResourcesMessageBox.mbtInfoSpecialMode, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    comboBox_Packet_Flooting.SelectedIndex = 0;
                }
                else
                {
                    // Only the monitor mode combo is locked. Its value is still saved, because
                    // SaveValues checks only the capability bit for the monitor fields.
                    comboBox_Portmonitor.Enabled = false;
                }
            }
            else
            {
                // Any index other than 1 unlocks the monitor mode combo, including the reset to 0
                // after Cancel.
                comboBox_Portmonitor.Enabled = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container when it exists and the call comes from Dispose(), then
        /// lets the base release the rest.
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
        /// Its range is set in InitRules, and its text is parsed into ATU_Ageing.Time in
        /// SaveValues.
        /// </summary>
        public NumberBox tb_ATU_Ageing;
        private Label label9;
        private Label label_Packet_Flooting;
        private ComboBox comboBox_Packet_Flooting;
        private Label label10;
        /// <summary>
        /// Master checkboxes start hidden and are shown by InitMaster only in master editing, and
        /// only when the field they govern is enabled.
        /// </summary>
        private MasterCheckBox master_global_Packet_Flooting;
        private MasterCheckBox master_global_ATU_Ageing;
        private MasterCheckBox master_global_Portmirror;
        private ComboBox comboBox_Port_Monitor_Src_Port;
        private Label label_Port_Monitor_Src_Port;
        private Label label_Port_Monitor_Des_Port;
        private ComboBox comboBox_Port_Monitor_Des_Port;
        private Label label_Portmonitor;
        private ComboBox comboBox_Portmonitor;
        private Label label_Port_Monitor_Mode;
        /// <summary>
        /// Hidden by InitMaster whenever the flow control combo was left disabled by InitValues.
        /// </summary>
        private MasterCheckBox master_global_Flow_Control_Mode;
        private ComboBox comboBox_Flow_Control_Mode;
        private Label label_Flow_Control_Mode;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label_Flow_Control_Mode2;
        private GroupBox groupBox3;
        private ComboBox comboBox_LED_Setup;
        /// <summary>
        /// Lives in the LED group. It is hidden when the LED capability bit is missing, because the
        /// LED combo is then disabled.
        /// </summary>
        private MasterCheckBox master_LED_Setup;
        private Label label_global_led_mode;


        /// <summary>
        /// Creates and lays out the three group boxes: LED setup at the top, then mirror and
        /// monitor, then switch engine settings. The Name strings set here are what InitMaster
        /// matches against the template and what GetControlByName looks up, so renaming a control
        /// breaks those lookups. The two items added to the LED combo here are the same strings as
        /// the mirror combo's items.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_ATU_Ageing = new NORVIDOR.gui.common.NumberBox();
            this.label9 = new System.Windows.Forms.Label();

            this.label_Packet_Flooting = new System.Windows.Forms.Label();
            this.comboBox_Packet_Flooting = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.master_global_Packet_Flooting = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_global_ATU_Ageing = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_global_Portmirror = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_Port_Monitor_Src_Port = new System.Windows.Forms.ComboBox();
            this.label_Port_Monitor_Src_Port = new System.Windows.Forms.Label();
            this.label_Port_Monitor_Des_Port = new System.Windows.Forms.Label();
            this.comboBox_Port_Monitor_Des_Port = new System.Windows.Forms.ComboBox();
            this.label_Portmonitor = new System.Windows.Forms.Label();
            this.comboBox_Portmonitor = new System.Windows.Forms.ComboBox();
            this.label_Port_Monitor_Mode = new System.Windows.Forms.Label();
            this.master_global_Flow_Control_Mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_Flow_Control_Mode = new System.Windows.Forms.ComboBox();
            this.label_Flow_Control_Mode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_Flow_Control_Mode2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_LED_Setup = new System.Windows.Forms.ComboBox();
            this.master_LED_Setup = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_global_led_mode = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_ATU_Ageing
            // 
            this.tb_ATU_Ageing.Location = new System.Drawing.Point(210, 28);
            this.tb_ATU_Ageing.MaxValue = 0;
            this.tb_ATU_Ageing.MinValue = 0;
            this.tb_ATU_Ageing.Name = "tb_ATU_Ageing";
            this.tb_ATU_Ageing.Size = new System.Drawing.Size(40, 20);
            this.tb_ATU_Ageing.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(151, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Address Ageing time (minutes):";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Packet_Flooting
            // 
            this.label_Packet_Flooting.Location = new System.Drawing.Point(44, 26);
            this.label_Packet_Flooting.Name = "label_Packet_Flooting";
            this.label_Packet_Flooting.Size = new System.Drawing.Size(100, 23);
            this.label_Packet_Flooting.TabIndex = 24;
            this.label_Packet_Flooting.Text = "VLAN Portmirror:";
            this.label_Packet_Flooting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Packet_Flooting
            // 
            this.comboBox_Packet_Flooting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Packet_Flooting.Items.AddRange(new object[] {
            "Disabled",
            "Enabled (Disables address learning, port security and bandwidth limiter)"});
            this.comboBox_Packet_Flooting.Location = new System.Drawing.Point(210, 28);
            this.comboBox_Packet_Flooting.Name = "comboBox_Packet_Flooting";
            this.comboBox_Packet_Flooting.Size = new System.Drawing.Size(378, 21);
            this.comboBox_Packet_Flooting.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(265, 32);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label10.Size = new System.Drawing.Size(154, 13);
            this.label10.TabIndex = 31;
            this.label10.Text = "(0...68, 0 = fast ageing 15 sec.)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_global_Packet_Flooting
            // 
            this.master_global_Packet_Flooting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_global_Packet_Flooting.Location = new System.Drawing.Point(12, 25);
            this.master_global_Packet_Flooting.Name = "master_global_Packet_Flooting";
            this.master_global_Packet_Flooting.Size = new System.Drawing.Size(16, 24);
            this.master_global_Packet_Flooting.TabIndex = 2;
            this.master_global_Packet_Flooting.Visible = false;
            // 
            // master_global_ATU_Ageing
            // 
            this.master_global_ATU_Ageing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_global_ATU_Ageing.Location = new System.Drawing.Point(12, 25);
            this.master_global_ATU_Ageing.Name = "master_global_ATU_Ageing";
            this.master_global_ATU_Ageing.Size = new System.Drawing.Size(16, 24);
            this.master_global_ATU_Ageing.TabIndex = 37;
            this.master_global_ATU_Ageing.Visible = false;
            // 
            // master_global_Portmirror
            // 
            this.master_global_Portmirror.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_global_Portmirror.Location = new System.Drawing.Point(12, 56);
            this.master_global_Portmirror.Name = "master_global_Portmirror";
            this.master_global_Portmirror.Size = new System.Drawing.Size(16, 24);
            this.master_global_Portmirror.TabIndex = 4;
            this.master_global_Portmirror.Visible = false;
            // 
            // comboBox_Port_Monitor_Src_Port
            // 
            this.comboBox_Port_Monitor_Src_Port.DropDownHeight = 206;
            this.comboBox_Port_Monitor_Src_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port_Monitor_Src_Port.IntegralHeight = false;
            this.comboBox_Port_Monitor_Src_Port.Location = new System.Drawing.Point(417, 58);
            this.comboBox_Port_Monitor_Src_Port.Name = "comboBox_Port_Monitor_Src_Port";
            this.comboBox_Port_Monitor_Src_Port.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Port_Monitor_Src_Port.TabIndex = 6;
            // 
            // label_Port_Monitor_Src_Port
            // 
            this.label_Port_Monitor_Src_Port.Location = new System.Drawing.Point(343, 62);
            this.label_Port_Monitor_Src_Port.Name = "label_Port_Monitor_Src_Port";
            this.label_Port_Monitor_Src_Port.Size = new System.Drawing.Size(83, 14);
            this.label_Port_Monitor_Src_Port.TabIndex = 48;
            this.label_Port_Monitor_Src_Port.Text = "Source-Port:";
            this.label_Port_Monitor_Src_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Port_Monitor_Des_Port
            // 
            this.label_Port_Monitor_Des_Port.Location = new System.Drawing.Point(505, 62);
            this.label_Port_Monitor_Des_Port.Name = "label_Port_Monitor_Des_Port";
            this.label_Port_Monitor_Des_Port.Size = new System.Drawing.Size(102, 14);
            this.label_Port_Monitor_Des_Port.TabIndex = 50;
            this.label_Port_Monitor_Des_Port.Text = "Destination-Port:";
            this.label_Port_Monitor_Des_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Port_Monitor_Des_Port
            // 
            this.comboBox_Port_Monitor_Des_Port.DropDownHeight = 206;
            this.comboBox_Port_Monitor_Des_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port_Monitor_Des_Port.IntegralHeight = false;
            this.comboBox_Port_Monitor_Des_Port.Location = new System.Drawing.Point(598, 58);
            this.comboBox_Port_Monitor_Des_Port.Name = "comboBox_Port_Monitor_Des_Port";
            this.comboBox_Port_Monitor_Des_Port.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Port_Monitor_Des_Port.TabIndex = 7;
            // 
            // label_Portmonitor
            // 
            this.label_Portmonitor.Location = new System.Drawing.Point(44, 57);
            this.label_Portmonitor.Name = "label_Portmonitor";
            this.label_Portmonitor.Size = new System.Drawing.Size(100, 23);
            this.label_Portmonitor.TabIndex = 51;
            this.label_Portmonitor.Text = "Portmonitor:";
            this.label_Portmonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Portmonitor
            // 
            this.comboBox_Portmonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Portmonitor.Location = new System.Drawing.Point(255, 58);
            this.comboBox_Portmonitor.Name = "comboBox_Portmonitor";
            this.comboBox_Portmonitor.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Portmonitor.TabIndex = 5;
            // 
            // label_Port_Monitor_Mode
            // 
            this.label_Port_Monitor_Mode.AutoSize = true;
            this.label_Port_Monitor_Mode.Location = new System.Drawing.Point(210, 63);
            this.label_Port_Monitor_Mode.Name = "label_Port_Monitor_Mode";
            this.label_Port_Monitor_Mode.Size = new System.Drawing.Size(37, 13);
            this.label_Port_Monitor_Mode.TabIndex = 48;
            this.label_Port_Monitor_Mode.Text = "Mode:";
            this.label_Port_Monitor_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_global_Flow_Control_Mode
            // 
            this.master_global_Flow_Control_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_global_Flow_Control_Mode.Location = new System.Drawing.Point(12, 57);
            this.master_global_Flow_Control_Mode.Name = "master_global_Flow_Control_Mode";
            this.master_global_Flow_Control_Mode.Size = new System.Drawing.Size(16, 24);
            this.master_global_Flow_Control_Mode.TabIndex = 54;
            this.master_global_Flow_Control_Mode.Visible = false;
            // 
            // comboBox_Flow_Control_Mode
            // 
            this.comboBox_Flow_Control_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Flow_Control_Mode.Location = new System.Drawing.Point(210, 60);
            this.comboBox_Flow_Control_Mode.Name = "comboBox_Flow_Control_Mode";
            this.comboBox_Flow_Control_Mode.Size = new System.Drawing.Size(216, 21);
            this.comboBox_Flow_Control_Mode.TabIndex = 1;
            // 
            // label_Flow_Control_Mode
            // 
            this.label_Flow_Control_Mode.Location = new System.Drawing.Point(44, 58);
            this.label_Flow_Control_Mode.Name = "label_Flow_Control_Mode";
            this.label_Flow_Control_Mode.Size = new System.Drawing.Size(112, 23);
            this.label_Flow_Control_Mode.TabIndex = 53;
            this.label_Flow_Control_Mode.Text = "Flow control mode:";
            this.label_Flow_Control_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_Port_Monitor_Des_Port);
            this.groupBox1.Controls.Add(this.comboBox_Portmonitor);
            this.groupBox1.Controls.Add(this.comboBox_Port_Monitor_Src_Port);
            this.groupBox1.Controls.Add(this.comboBox_Packet_Flooting);
            this.groupBox1.Controls.Add(this.label_Port_Monitor_Mode);
            this.groupBox1.Controls.Add(this.label_Portmonitor);
            this.groupBox1.Controls.Add(this.master_global_Portmirror);
            this.groupBox1.Controls.Add(this.master_global_Packet_Flooting);
            this.groupBox1.Controls.Add(this.label_Packet_Flooting);
            this.groupBox1.Controls.Add(this.label_Port_Monitor_Src_Port);
            this.groupBox1.Controls.Add(this.label_Port_Monitor_Des_Port);
            this.groupBox1.Location = new System.Drawing.Point(8, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(772, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Portmirror / Portmonitor Setup";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_Flow_Control_Mode2);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.master_global_ATU_Ageing);
            this.groupBox2.Controls.Add(this.master_global_Flow_Control_Mode);
            this.groupBox2.Controls.Add(this.tb_ATU_Ageing);
            this.groupBox2.Controls.Add(this.comboBox_Flow_Control_Mode);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label_Flow_Control_Mode);
            this.groupBox2.Location = new System.Drawing.Point(8, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(772, 133);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Switch Engine Setup";
            // 
            // label_Flow_Control_Mode2
            // 
            this.label_Flow_Control_Mode2.AutoSize = true;
            this.label_Flow_Control_Mode2.Location = new System.Drawing.Point(442, 63);
            this.label_Flow_Control_Mode2.Name = "label_Flow_Control_Mode2";
            this.label_Flow_Control_Mode2.Size = new System.Drawing.Size(304, 13);
            this.label_Flow_Control_Mode2.TabIndex = 55;
            this.label_Flow_Control_Mode2.Text = "(will automatically disabled if Spanning Tree or MRP is enabled)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_LED_Setup);
            this.groupBox3.Controls.Add(this.master_LED_Setup);
            this.groupBox3.Controls.Add(this.label_global_led_mode);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(772, 62);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LED Setup";
            // 
            // comboBox_LED_Setup
            // 
            this.comboBox_LED_Setup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LED_Setup.Items.AddRange(new object[] {
            "Disabled",
            "Enabled (Disables address learning, port security and bandwidth limiter)"});
            this.comboBox_LED_Setup.Location = new System.Drawing.Point(210, 26);
            this.comboBox_LED_Setup.Name = "comboBox_LED_Setup";
            this.comboBox_LED_Setup.Size = new System.Drawing.Size(378, 21);
            this.comboBox_LED_Setup.TabIndex = 1;
            // 
            // master_LED_Setup
            // 
            this.master_LED_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_LED_Setup.Location = new System.Drawing.Point(12, 25);
            this.master_LED_Setup.Name = "master_LED_Setup";
            this.master_LED_Setup.Size = new System.Drawing.Size(16, 24);
            this.master_LED_Setup.TabIndex = 0;
            this.master_LED_Setup.Visible = false;
            // 
            // label_global_led_mode
            // 
            this.label_global_led_mode.Location = new System.Drawing.Point(44, 26);
            this.label_global_led_mode.Name = "label_global_led_mode";
            this.label_global_led_mode.Size = new System.Drawing.Size(100, 23);
            this.label_global_led_mode.TabIndex = 2;
            this.label_global_led_mode.Text = "Global LED Mode:";
            this.label_global_led_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_Global
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_Global";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(788, 608);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
