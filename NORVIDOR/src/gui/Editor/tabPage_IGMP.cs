/*
 * Edits the multicast snooping (IGMP and MLD) and IGMP querier settings of a device configuration
 * on a tab page. On first load, MyTabPage_Load sets the number ranges, copies values from
 * cfg.cfg_Ext into the controls, passes the controls to RecursiveAddEvents and, in the master
 * editor, binds the hidden master checkboxes to the shared IGMPMaster. SaveValues later writes the
 * controls back into cfg.cfg_Ext. Capability bits in cfg.cfg_Cap and the firmware version decide
 * whether the tab is usable and which controls are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Globals;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_IGMP : common.MyTabPage
    {
        /// <summary>
        /// Stays true unless the constructor finds the capability bit. While true, the group boxes
        /// and the button are disabled and SaveValues returns before writing any cfg_Ext field.
        /// </summary>
        private readonly bool TabDisabled = true;

        #region  --- private vars ---
        private readonly System.ComponentModel.Container Components; //required by Designer
        /// <summary>
        /// IGMPMaster instance passed in by reference. It receives master-checkbox selections in
        /// the master editor and is reset when the tab is disabled.
        /// </summary>
        private readonly IGMPMaster Master;

        private System.Windows.Forms.Button BtnShowIGMPState;
        private System.Windows.Forms.CheckBox cb_IGMP_Querier_mode;
        private System.Windows.Forms.CheckBox cb_IGMP_Snooping_mode;
        private System.Windows.Forms.CheckBox cb_IGMP_accept_V1;
        private System.Windows.Forms.CheckBox cb_IGMP_accept_V2;
        private System.Windows.Forms.CheckBox cb_IGMP_accept_V3;
        private System.Windows.Forms.ComboBox comboBox_IGMP_leave_msg_mode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_IGMP_leave_msg_mode;
        private common.MasterCheckBox master_IGMP_leave_msg_mode;
        private common.MasterCheckBox master_IGMP_Querier_mode;
        private common.MasterCheckBox master_IGMP_Query_Interval;
        private common.MasterCheckBox master_IGMP_Snooping_mode;
        private common.MasterCheckBox master_IGMP_accept_V1;
        private common.MasterCheckBox master_IGMP_accept_V2;
        private common.MasterCheckBox master_IGMP_accept_V3;
        private common.MasterCheckBox master_IGMP_ageing_timeout;
        private common.NumberBox nb_IGMP_Query_Interval;
        private System.Windows.Forms.CheckBox cb_MLD_accept_V2;
        private common.MasterCheckBox master_MLD_accept_V2;
        private System.Windows.Forms.CheckBox cb_MLD_accept_V1;
        private common.MasterCheckBox master_MLD_accept_V1;
        private common.NumberBox nb_IGMP_ageing_timeout;
        #endregion

        #region --- init ---
        /// <summary>
        /// InitializeComponent must run first so the controls exist before any other method touches
        /// them.
        /// </summary>
        public TabPage_IGMP(ref Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref IGMPMaster master) : base(editorForm, ref cfg,ref norvoNia)
        {
            //This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
            this.Master = master;
            // 2 << 1 is 4, so this tests bit value 4 of Global_Cap_2. For example, 6 & 4 = 4
            // enables the tab, while 3 & 4 = 0 leaves it disabled.
            if ((cfg.cfg_Cap.Global_Cap_2 & 2 << 1) == 2 << 1) TabDisabled = false;
            if (this.TabDisabled) this.Master.Reset_Values();
        }

        public override bool MyTabPage_Load()
        {
            this.groupBox1.Enabled = !this.TabDisabled;
            this.groupBox2.Enabled = !this.TabDisabled;
            this.BtnShowIGMPState.Enabled = !this.TabDisabled;
            // The state button is only visible in the Normal editor type, even when it is enabled.
            this.BtnShowIGMPState.Visible = (EditorType == Editor.EditorTypeValues.Normal);
            // Initialization runs only while TabDisplayed is false. InitValues runs before
            // InitEvents, so the initial assignments happen before RecursiveAddEvents attaches
            // anything.
            if (this.TabDisplayed == false)
            {
                //---Range Values
                this.InitRules();
                //---Values---
                try
                {
                    this.InitValues();
                }
                catch
                {
                    common.MessageBoxes.ShowError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorCatchSaveInit);
                    // Any exception from InitValues shows the error and returns false, which skips
                    // events, master binding and the base load.
                    return false;
                }
                //---Events---
                this.InitEvents();
                //---Master---
                this.InitMaster();
            }
            //---Tab Access---
            if (Globals.ClientServer)
            {
                // In client/server mode, access requires an editor page with code "Multicasts" or
                // an admin user. Otherwise every control is passed to EnableControlsToUser with
                // false.
                var TabAccess = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "Multicasts") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!TabAccess)
                    EnableControlsToUser(this.Controls, TabAccess);
            }
            return base.MyTabPage_Load();
        }
        #endregion

        #region --- private methods ---
        /// <summary>
        /// These ranges match the hint labels. The designer leaves both number boxes at 0..0 until
        /// this runs.
        /// </summary>
        private void InitRules()
        {
            this.nb_IGMP_ageing_timeout.MinValue = 10;
            this.nb_IGMP_ageing_timeout.MaxValue = 65535;
            this.nb_IGMP_Query_Interval.MinValue = 10;
            this.nb_IGMP_Query_Interval.MaxValue = 3600;
        }

        private void InitValues()
        {
            // Only a stored value of exactly 1 checks a box; any other byte leaves it unchecked.
            this.cb_IGMP_Snooping_mode.Checked = (cfg.cfg_Ext.IGMP_Snooping_mode == 1 ? true : false);
            this.nb_IGMP_ageing_timeout.Text = cfg.cfg_Ext.IGMP_ageing_timeout.ToString();
            this.cb_IGMP_accept_V1.Checked = (cfg.cfg_Ext.IGMP_accept_V1 == 1 ? true : false);
            this.cb_IGMP_accept_V2.Checked = (cfg.cfg_Ext.IGMP_accept_V2 == 1 ? true : false);
            this.cb_IGMP_accept_V3.Checked = (cfg.cfg_Ext.IGMP_accept_V3 == 1 ? true : false);
            // Firmware 362 or later gets the three leave modes 0, 1 and 2. Older firmware disables
            // the combo and its label, and SaveValues then leaves IGMP_leave_msg_mode unchanged
            // because it checks Enabled.
            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 362)
            {
                var object01 = new common.ComboBoxDataTableObject
                    ("IGMP_leave_msg_mode", ref this.comboBox_IGMP_leave_msg_mode);
                object01.AddValue("Accept Leave messages from User Ports only", 0);
                object01.AddValue("Accept all Leave messages", 1);
                object01.AddValue("Ignore all Leave messages", 2);
                this.comboBox_IGMP_leave_msg_mode.SelectedValue = (byte)cfg.cfg_Ext.IGMP_leave_msg_mode;
            }
            else
            {
                this.comboBox_IGMP_leave_msg_mode.Enabled = false;
                this.label_IGMP_leave_msg_mode.Enabled = false;
            }
            this.cb_IGMP_Querier_mode.Checked = (cfg.cfg_Ext.IGMP_Querier_mode == 1 ? true : false);
            // An interval outside 10..3600 is shown as 20, the labelled default. For example, a
            // stored 5 displays "20" and a stored 125 displays "125". The ageing timeout gets no
            // such check.
            if (cfg.cfg_Ext.IGMP_Query_Interval < 10 || cfg.cfg_Ext.IGMP_Query_Interval > 3600)
                this.nb_IGMP_Query_Interval.Text = 20.ToString();
            else
                this.nb_IGMP_Query_Interval.Text = cfg.cfg_Ext.IGMP_Query_Interval.ToString();
            // Bit 0x1000 of Global_Cap_9 enables both MLD checkboxes and loads their values.
            // Without it they stay disabled and unchecked, so SaveValues writes 0 to both MLD
            // fields.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 0x1000)) //MLD V1
            {
                this.cb_MLD_accept_V1.Enabled = true;
                this.cb_MLD_accept_V2.Enabled = true;

                this.cb_MLD_accept_V1.Checked = (cfg.cfg_Ext.MLD_accept_V1 == 1 ? true : false);
                this.cb_MLD_accept_V2.Checked = (cfg.cfg_Ext.MLD_accept_V2 == 1 ? true : false);
            }

            // Bit 0x2000 only enables the V3 checkbox; its checked state was already loaded above
            // regardless of the bit.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 0x2000)) //IGMP V3
            {
                this.cb_IGMP_accept_V3.Enabled = true;
            }
        }

        private void InitEvents()
        {
            this.RecursiveAddEvents(this.Controls);
        }

        /// <summary>
        /// In the master editor, master values are saved first, even when the tab is disabled.
        /// ushort.Parse throws if a number box holds text that is not an integer in 0..65535, and
        /// nothing here catches it.
        /// </summary>
        public override void SaveValues()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                this.SaveMasterValues();

            if (this.TabDisabled) 
                return;

            cfg.cfg_Ext.IGMP_Snooping_mode = (byte)(this.cb_IGMP_Snooping_mode.Checked == true ? 1 : 0);
            cfg.cfg_Ext.IGMP_ageing_timeout = ushort.Parse(this.nb_IGMP_ageing_timeout.Text);
            cfg.cfg_Ext.IGMP_accept_V1 = (byte)(this.cb_IGMP_accept_V1.Checked == true ? 1 : 0);
            cfg.cfg_Ext.IGMP_accept_V2 = (byte)(this.cb_IGMP_accept_V2.Checked == true ? 1 : 0);
            cfg.cfg_Ext.IGMP_accept_V3 = (byte)(this.cb_IGMP_accept_V3.Checked == true ? 1 : 0);
            cfg.cfg_Ext.MLD_accept_V1 = (byte)(this.cb_MLD_accept_V1.Checked == true ? 1 : 0);
            cfg.cfg_Ext.MLD_accept_V2 = (byte)(this.cb_MLD_accept_V2.Checked == true ? 1 : 0);
            if (this.comboBox_IGMP_leave_msg_mode.Enabled) cfg.cfg_Ext.IGMP_leave_msg_mode =
                (byte)this.comboBox_IGMP_leave_msg_mode.SelectedValue;
            cfg.cfg_Ext.IGMP_Query_Interval = ushort.Parse(this.nb_IGMP_Query_Interval.Text);
            cfg.cfg_Ext.IGMP_Querier_mode = (byte)(this.cb_IGMP_Querier_mode.Checked == true ? 1 : 0);
        }

        /// <summary>
        /// Copies the master checkbox states into Master through RecursiveSaveMasterValues, then
        /// calls Save_Values on it.
        /// </summary>
        private void SaveMasterValues()
        {
            this.RecursiveSaveMasterValues(this.Controls, this.Master);
            this.Master.Save_Values();
        }

        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                this.RecursiveInitMaster(this.Controls, this.Master);

            // Runs after RecursiveInitMaster, so the V3 master checkbox stays hidden whatever that
            // call set.
            this.master_IGMP_accept_V3.Visible = false;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Components != null)
                {
                    this.Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region --- form functions ---
        /// <summary>
        /// Opens the IGMP state dialog modally with the current configuration, ipAddress4Net and
        /// norvoNia.
        /// </summary>
        void BtnShowIgmpStateClick(object sender, System.EventArgs e)
        {
            var StateIGMP01 = new subs.StateIGMP(ref cfg, ipAddress4Net, ref norvoNia);
            StateIGMP01.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Designer layout. All master checkboxes start hidden, the number boxes start with range
        /// 0..0, and the MLD and V3 checkboxes start disabled until InitValues enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.master_IGMP_Snooping_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_IGMP_Snooping_mode = new System.Windows.Forms.CheckBox();
            this.master_IGMP_ageing_timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nb_IGMP_ageing_timeout = new NORVIDOR.gui.common.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.master_IGMP_accept_V1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_IGMP_accept_V2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_IGMP_accept_V3 = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_IGMP_accept_V1 = new System.Windows.Forms.CheckBox();
            this.cb_IGMP_accept_V2 = new System.Windows.Forms.CheckBox();
            this.cb_IGMP_accept_V3 = new System.Windows.Forms.CheckBox();
            this.BtnShowIGMPState = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_MLD_accept_V2 = new System.Windows.Forms.CheckBox();
            this.master_MLD_accept_V2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_MLD_accept_V1 = new System.Windows.Forms.CheckBox();
            this.master_MLD_accept_V1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_IGMP_leave_msg_mode = new System.Windows.Forms.ComboBox();
            this.label_IGMP_leave_msg_mode = new System.Windows.Forms.Label();
            this.master_IGMP_leave_msg_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_IGMP_Querier_mode = new System.Windows.Forms.CheckBox();
            this.master_IGMP_Querier_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.master_IGMP_Query_Interval = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_IGMP_Query_Interval = new NORVIDOR.gui.common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // master_IGMP_Snooping_mode
            // 
            this.master_IGMP_Snooping_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_Snooping_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_Snooping_mode.Location = new System.Drawing.Point(10, 19);
            this.master_IGMP_Snooping_mode.Name = "master_IGMP_Snooping_mode";
            this.master_IGMP_Snooping_mode.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_Snooping_mode.TabIndex = 0;
            this.master_IGMP_Snooping_mode.UseVisualStyleBackColor = false;
            this.master_IGMP_Snooping_mode.Visible = false;
            // 
            // cb_IGMP_Snooping_mode
            // 
            this.cb_IGMP_Snooping_mode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IGMP_Snooping_mode.Location = new System.Drawing.Point(42, 19);
            this.cb_IGMP_Snooping_mode.Name = "cb_IGMP_Snooping_mode";
            this.cb_IGMP_Snooping_mode.Size = new System.Drawing.Size(206, 24);
            this.cb_IGMP_Snooping_mode.TabIndex = 1;
            this.cb_IGMP_Snooping_mode.Text = "Snooping enable:";
            // 
            // master_IGMP_ageing_timeout
            // 
            this.master_IGMP_ageing_timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_ageing_timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_ageing_timeout.Location = new System.Drawing.Point(10, 48);
            this.master_IGMP_ageing_timeout.Name = "master_IGMP_ageing_timeout";
            this.master_IGMP_ageing_timeout.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_ageing_timeout.TabIndex = 2;
            this.master_IGMP_ageing_timeout.UseVisualStyleBackColor = false;
            this.master_IGMP_ageing_timeout.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(42, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 23);
            this.label2.TabIndex = 60;
            this.label2.Text = "Snoop Table Ageing Time (seconds):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_IGMP_ageing_timeout
            // 
            this.nb_IGMP_ageing_timeout.Location = new System.Drawing.Point(234, 50);
            this.nb_IGMP_ageing_timeout.MaxValue = 0;
            this.nb_IGMP_ageing_timeout.MinValue = 0;
            this.nb_IGMP_ageing_timeout.Name = "nb_IGMP_ageing_timeout";
            this.nb_IGMP_ageing_timeout.Size = new System.Drawing.Size(56, 20);
            this.nb_IGMP_ageing_timeout.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(306, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 23);
            this.label3.TabIndex = 63;
            this.label3.Text = "(10...65535) [Default = 60]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_IGMP_accept_V1
            // 
            this.master_IGMP_accept_V1.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_accept_V1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_accept_V1.Location = new System.Drawing.Point(10, 78);
            this.master_IGMP_accept_V1.Name = "master_IGMP_accept_V1";
            this.master_IGMP_accept_V1.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_accept_V1.TabIndex = 4;
            this.master_IGMP_accept_V1.UseVisualStyleBackColor = false;
            this.master_IGMP_accept_V1.Visible = false;
            // 
            // master_IGMP_accept_V2
            // 
            this.master_IGMP_accept_V2.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_accept_V2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_accept_V2.Location = new System.Drawing.Point(10, 108);
            this.master_IGMP_accept_V2.Name = "master_IGMP_accept_V2";
            this.master_IGMP_accept_V2.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_accept_V2.TabIndex = 6;
            this.master_IGMP_accept_V2.UseVisualStyleBackColor = false;
            this.master_IGMP_accept_V2.Visible = false;
            // 
            // master_IGMP_accept_V3
            // 
            this.master_IGMP_accept_V3.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_accept_V3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_accept_V3.Location = new System.Drawing.Point(10, 138);
            this.master_IGMP_accept_V3.Name = "master_IGMP_accept_V3";
            this.master_IGMP_accept_V3.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_accept_V3.TabIndex = 8;
            this.master_IGMP_accept_V3.UseVisualStyleBackColor = false;
            this.master_IGMP_accept_V3.Visible = false;
            // 
            // cb_IGMP_accept_V1
            // 
            this.cb_IGMP_accept_V1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IGMP_accept_V1.Location = new System.Drawing.Point(42, 78);
            this.cb_IGMP_accept_V1.Name = "cb_IGMP_accept_V1";
            this.cb_IGMP_accept_V1.Size = new System.Drawing.Size(206, 24);
            this.cb_IGMP_accept_V1.TabIndex = 5;
            this.cb_IGMP_accept_V1.Text = "Accept  IGMP Version 1:";
            // 
            // cb_IGMP_accept_V2
            // 
            this.cb_IGMP_accept_V2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IGMP_accept_V2.Location = new System.Drawing.Point(42, 108);
            this.cb_IGMP_accept_V2.Name = "cb_IGMP_accept_V2";
            this.cb_IGMP_accept_V2.Size = new System.Drawing.Size(206, 24);
            this.cb_IGMP_accept_V2.TabIndex = 7;
            this.cb_IGMP_accept_V2.Text = "Accept  IGMP Version 2:";
            // 
            // cb_IGMP_accept_V3
            // 
            this.cb_IGMP_accept_V3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IGMP_accept_V3.Enabled = false;
            this.cb_IGMP_accept_V3.Location = new System.Drawing.Point(42, 138);
            this.cb_IGMP_accept_V3.Name = "cb_IGMP_accept_V3";
            this.cb_IGMP_accept_V3.Size = new System.Drawing.Size(206, 24);
            this.cb_IGMP_accept_V3.TabIndex = 9;
            this.cb_IGMP_accept_V3.Text = "Accept  IGMP Version 3:";
            // 
            // BtnShowIGMPState
            // 
            this.BtnShowIGMPState.Location = new System.Drawing.Point(50, 365);
            this.BtnShowIGMPState.Name = "BtnShowIGMPState";
            this.BtnShowIGMPState.Size = new System.Drawing.Size(113, 23);
            this.BtnShowIGMPState.TabIndex = 2;
            this.BtnShowIGMPState.Text = "Show IGMP State";
            this.BtnShowIGMPState.UseVisualStyleBackColor = true;
            this.BtnShowIGMPState.Click += new System.EventHandler(this.BtnShowIgmpStateClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_MLD_accept_V2);
            this.groupBox1.Controls.Add(this.master_MLD_accept_V2);
            this.groupBox1.Controls.Add(this.cb_MLD_accept_V1);
            this.groupBox1.Controls.Add(this.master_MLD_accept_V1);
            this.groupBox1.Controls.Add(this.comboBox_IGMP_leave_msg_mode);
            this.groupBox1.Controls.Add(this.label_IGMP_leave_msg_mode);
            this.groupBox1.Controls.Add(this.master_IGMP_leave_msg_mode);
            this.groupBox1.Controls.Add(this.cb_IGMP_Snooping_mode);
            this.groupBox1.Controls.Add(this.cb_IGMP_accept_V3);
            this.groupBox1.Controls.Add(this.master_IGMP_accept_V3);
            this.groupBox1.Controls.Add(this.cb_IGMP_accept_V2);
            this.groupBox1.Controls.Add(this.master_IGMP_accept_V2);
            this.groupBox1.Controls.Add(this.cb_IGMP_accept_V1);
            this.groupBox1.Controls.Add(this.master_IGMP_accept_V1);
            this.groupBox1.Controls.Add(this.master_IGMP_Snooping_mode);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nb_IGMP_ageing_timeout);
            this.groupBox1.Controls.Add(this.master_IGMP_ageing_timeout);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(672, 263);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multicast Snooping Setup";
            // 
            // cb_MLD_accept_V2
            // 
            this.cb_MLD_accept_V2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_MLD_accept_V2.Enabled = false;
            this.cb_MLD_accept_V2.Location = new System.Drawing.Point(42, 196);
            this.cb_MLD_accept_V2.Name = "cb_MLD_accept_V2";
            this.cb_MLD_accept_V2.Size = new System.Drawing.Size(206, 24);
            this.cb_MLD_accept_V2.TabIndex = 78;
            this.cb_MLD_accept_V2.Text = "Accept  MLD Version 2:";
            // 
            // master_MLD_accept_V2
            // 
            this.master_MLD_accept_V2.BackColor = System.Drawing.SystemColors.Control;
            this.master_MLD_accept_V2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_MLD_accept_V2.Location = new System.Drawing.Point(10, 196);
            this.master_MLD_accept_V2.Name = "master_MLD_accept_V2";
            this.master_MLD_accept_V2.Size = new System.Drawing.Size(16, 24);
            this.master_MLD_accept_V2.TabIndex = 77;
            this.master_MLD_accept_V2.UseVisualStyleBackColor = false;
            this.master_MLD_accept_V2.Visible = false;
            // 
            // cb_MLD_accept_V1
            // 
            this.cb_MLD_accept_V1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_MLD_accept_V1.Enabled = false;
            this.cb_MLD_accept_V1.Location = new System.Drawing.Point(42, 168);
            this.cb_MLD_accept_V1.Name = "cb_MLD_accept_V1";
            this.cb_MLD_accept_V1.Size = new System.Drawing.Size(206, 24);
            this.cb_MLD_accept_V1.TabIndex = 76;
            this.cb_MLD_accept_V1.Text = "Accept  MLD Version 1:";
            // 
            // master_MLD_accept_V1
            // 
            this.master_MLD_accept_V1.BackColor = System.Drawing.SystemColors.Control;
            this.master_MLD_accept_V1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_MLD_accept_V1.Location = new System.Drawing.Point(10, 168);
            this.master_MLD_accept_V1.Name = "master_MLD_accept_V1";
            this.master_MLD_accept_V1.Size = new System.Drawing.Size(16, 24);
            this.master_MLD_accept_V1.TabIndex = 75;
            this.master_MLD_accept_V1.UseVisualStyleBackColor = false;
            this.master_MLD_accept_V1.Visible = false;
            // 
            // comboBox_IGMP_leave_msg_mode
            // 
            this.comboBox_IGMP_leave_msg_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IGMP_leave_msg_mode.FormattingEnabled = true;
            this.comboBox_IGMP_leave_msg_mode.Location = new System.Drawing.Point(234, 226);
            this.comboBox_IGMP_leave_msg_mode.Name = "comboBox_IGMP_leave_msg_mode";
            this.comboBox_IGMP_leave_msg_mode.Size = new System.Drawing.Size(248, 21);
            this.comboBox_IGMP_leave_msg_mode.TabIndex = 11;
            // 
            // label_IGMP_leave_msg_mode
            // 
            this.label_IGMP_leave_msg_mode.Location = new System.Drawing.Point(42, 224);
            this.label_IGMP_leave_msg_mode.Name = "label_IGMP_leave_msg_mode";
            this.label_IGMP_leave_msg_mode.Size = new System.Drawing.Size(171, 23);
            this.label_IGMP_leave_msg_mode.TabIndex = 74;
            this.label_IGMP_leave_msg_mode.Text = "Immediate Leave Mode:";
            this.label_IGMP_leave_msg_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_IGMP_leave_msg_mode
            // 
            this.master_IGMP_leave_msg_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_leave_msg_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_leave_msg_mode.Location = new System.Drawing.Point(10, 223);
            this.master_IGMP_leave_msg_mode.Name = "master_IGMP_leave_msg_mode";
            this.master_IGMP_leave_msg_mode.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_leave_msg_mode.TabIndex = 10;
            this.master_IGMP_leave_msg_mode.UseVisualStyleBackColor = false;
            this.master_IGMP_leave_msg_mode.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_IGMP_Querier_mode);
            this.groupBox2.Controls.Add(this.master_IGMP_Querier_mode);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.master_IGMP_Query_Interval);
            this.groupBox2.Controls.Add(this.nb_IGMP_Query_Interval);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(8, 277);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(672, 82);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "IGMP Querier Setup";
            // 
            // cb_IGMP_Querier_mode
            // 
            this.cb_IGMP_Querier_mode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IGMP_Querier_mode.Location = new System.Drawing.Point(42, 19);
            this.cb_IGMP_Querier_mode.Name = "cb_IGMP_Querier_mode";
            this.cb_IGMP_Querier_mode.Size = new System.Drawing.Size(206, 24);
            this.cb_IGMP_Querier_mode.TabIndex = 1;
            this.cb_IGMP_Querier_mode.Text = "IGMP Querier enable:";
            // 
            // master_IGMP_Querier_mode
            // 
            this.master_IGMP_Querier_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_Querier_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_Querier_mode.Location = new System.Drawing.Point(10, 19);
            this.master_IGMP_Querier_mode.Name = "master_IGMP_Querier_mode";
            this.master_IGMP_Querier_mode.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_Querier_mode.TabIndex = 0;
            this.master_IGMP_Querier_mode.UseVisualStyleBackColor = false;
            this.master_IGMP_Querier_mode.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 23);
            this.label1.TabIndex = 60;
            this.label1.Text = "Query Interval (seconds):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_IGMP_Query_Interval
            // 
            this.master_IGMP_Query_Interval.BackColor = System.Drawing.SystemColors.Control;
            this.master_IGMP_Query_Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_IGMP_Query_Interval.Location = new System.Drawing.Point(10, 45);
            this.master_IGMP_Query_Interval.Name = "master_IGMP_Query_Interval";
            this.master_IGMP_Query_Interval.Size = new System.Drawing.Size(16, 24);
            this.master_IGMP_Query_Interval.TabIndex = 2;
            this.master_IGMP_Query_Interval.UseVisualStyleBackColor = false;
            this.master_IGMP_Query_Interval.Visible = false;
            // 
            // nb_IGMP_Query_Interval
            // 
            this.nb_IGMP_Query_Interval.Location = new System.Drawing.Point(234, 47);
            this.nb_IGMP_Query_Interval.MaxValue = 0;
            this.nb_IGMP_Query_Interval.MinValue = 0;
            this.nb_IGMP_Query_Interval.Name = "nb_IGMP_Query_Interval";
            this.nb_IGMP_Query_Interval.Size = new System.Drawing.Size(56, 20);
            this.nb_IGMP_Query_Interval.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(306, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 23);
            this.label4.TabIndex = 63;
            this.label4.Text = "(10…3600) [Default = 20]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_IGMP
            // 
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.BtnShowIGMPState);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_IGMP";
            this.Size = new System.Drawing.Size(688, 622);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
