/*
 * Shows and edits a device's SNTP client settings, which are held in cfg.cfg_Ext and gated by
 * capability bits in cfg.cfg_Cap. The constructor decides whether the tab is editable. On the
 * first display only, MyTabPage_Load sets the input limits, copies config values into the
 * controls, wires the events and, in master mode, sets up the template check boxes. SaveValues
 * writes the control values back into the shared cfg. In master editor mode it first stores the
 * template selections in sntpSetupMaster. The two server address boxes are read-only and change
 * only through the Edit buttons, which open an IPv4/IPv6 address dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;

using Cfg = RalreTra.Controller.Configuration.Cfg;
using Config = RalreTra.Controller.Configuration;
using NorvoNia = NORVIDOR.common.NorvoNia;
using NORVIDOR.common;
using MyMessageBox = NORVIDOR.gui.common.MessageBoxes;
using Resources = RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using MasterConfig = RalreTra.Common.MasterConfig;

using NORVIDOR.gui.Editor.subs;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Uses cfg, EditorType, TabDisplayed and the Recursive helpers from the base class, which
    /// receives cfg and norvoNia in the constructor.
    /// </summary>
    public class TabPage_SNTPSetup : gui.common.MyTabPage
    {
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;

        /// <summary>
        /// Template values for master editing. The constructor resets them when the tab is
        /// disabled, InitMaster binds them to the master check boxes, and SaveMasterValues fills
        /// and stores them.
        /// </summary>
        private MasterConfig.SNTPSetupMaster sntpSetupMaster;

        /// <summary>
        /// Starts true and is cleared only in the constructor. InitRules, MyTabPage_Load and
        /// SaveValues all read it.
        /// </summary>
        private bool bTabDisabled = true;
        private System.Windows.Forms.CheckBox cb_SNTP_Client_State;
        private NORVIDOR.gui.common.NumberBox nb_SNTP_Client_request_interval;
        private NORVIDOR.gui.common.NumberBox nb_SNTP_Protocol_Version;
        private NORVIDOR.gui.common.NumberBox nb_SNTP_Local_Offset;
        private System.Windows.Forms.CheckBox cb_SNTP_Accept_Broadcast;
        /// <summary>
        /// Hidden by the designer. Each sits to the left of the setting it marks and is handed to
        /// RecursiveInitMaster only in master mode.
        /// </summary>
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Client_State;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Server_IP_Addr;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Client_request_interval;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Protocol_Version;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Accept_Broadcast;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Local_Offset;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_summertime_correction;
        private System.Windows.Forms.Label labelSNTP_summertime_correction;
        private System.Windows.Forms.ComboBox comboBox_SNTP_summertime_correction;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Despite its name this is a plain read-only TextBox. InitValues or the Edit dialog set
        /// its text, and SaveValues hands it to Ipv6Helper.
        /// </summary>
        private System.Windows.Forms.TextBox ipAddressControl_SNTP_Server_IP_Addr;
        private System.Windows.Forms.Button btn_edit_server;
        private System.Windows.Forms.TextBox ipAddressControl_SNTP_Server_2_IP_Addr;
        private System.Windows.Forms.Button btn_edit_server_2;

        private System.Windows.Forms.Label lb_time_server_2;
        private NORVIDOR.gui.common.MasterCheckBox master_SNTP_Server_IP_Addr_2;
        private System.ComponentModel.Container components;
        
        public TabPage_SNTPSetup(ref Cfg cfg,
            ref NorvoNia norvoNia,
            Editor editorForm,
            ref MasterConfig.SNTPSetupMaster sntpSetupMaster)
            : base(editorForm, ref cfg, ref norvoNia)
        {

            // Must run first, because every control field is null until it has created them.
            InitializeComponent();

            this.sntpSetupMaster = sntpSetupMaster;
            // The tab is editable only when bit 1024 of Global_Cap_2 is set; otherwise every
            // control stays locked and nothing is written back to the device config.
            if ((cfg.cfg_Cap.Global_Cap_2 & 1024) == 1024)
            {
                bTabDisabled = false;
            }

            if (bTabDisabled)
            {
                // When the tab is disabled, the template values are reset so a bulk edit carries
                // no time-server settings for this device.
                sntpSetupMaster.Reset_Values();
            }
        }

        /// <summary>
        /// Returns false if reading the config throws. That early return also skips the
        /// client-server permission check and base.MyTabPage_Load.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // Rules, values, events and template state are set up only on the first display, so
            // repeated loads do not register the event handlers twice.
            if (!TabDisplayed)
            {
                // Runs even when the tab is disabled, since InitRules is where the group box gets
                // locked.
                InitRules();

                if (!bTabDisabled)
                {
                    try
                    {
                        // Any exception while reading the config aborts loading, and the events
                        // and template setup below are skipped.
                        InitValues();
                    }
                    catch
                    {
                        MyMessageBox.ShowError(Resources.ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                    InitEvents();
                    InitMaster();
                }
            }


            // Unlike the block above, this permission check runs on every load, not only the
            // first.
            if (RalreTra.Controller.Globals.Globals.ClientServer)
            {

                // Users without the SNTPSetup page right lose control access unless they are
                // admins. Permitted users keep the state left by InitRules.
                bool bEnabled = CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Common.Interfaces.IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "SNTPSetup") || CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Application.Controls.ViewModel.User.LoginViewModel>().CurrentUserIsAdmin;

                if (!bEnabled)
                {
                    // Only ever called with false here, and it walks the tab's whole control tree.
                    EnableControlsToUser(this.Controls, bEnabled);
                }
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Sets limits on the number boxes and locks the page when the capability bit is missing.
        /// </summary>
        private void InitRules()
        {
            if (bTabDisabled)
            {
                // Every setting control is a child of groupBox1, so this one call disables the
                // whole page.
                groupBox1.Enabled = false;
            }

            // These limits replace the designer's 0/0 defaults and match the parse types in
            // SaveValues: UInt16, a byte of 1..4, and Int16.
            nb_SNTP_Client_request_interval.MinValue = 0;
            nb_SNTP_Client_request_interval.MaxValue = 65535;
            nb_SNTP_Protocol_Version.MinValue = 1;
            nb_SNTP_Protocol_Version.MaxValue = 4;
            nb_SNTP_Local_Offset.MinValue = -720;
            nb_SNTP_Local_Offset.MaxValue = 720;
        }


        /// <summary>
        /// Copies cfg.cfg_Ext into the controls. It is called only for an enabled tab, and
        /// MyTabPage_Load catches anything it throws.
        /// </summary>
        private void InitValues()
        {
            // Only the value 1 counts as on. A stored 2 shows as unchecked, and SaveValues would
            // then write 0.
            if (cfg.cfg_Ext.SNTP_Client_State == 1)
            {
                cb_SNTP_Client_State.Checked = true;
            }
            else
            {
                cb_SNTP_Client_State.Checked = false;
            }

            nb_SNTP_Client_request_interval.Text = cfg.cfg_Ext.SNTP_Client_request_interval.ToString();


            System.Net.IPAddress ip;
            // A nonzero IPv4 field wins. Only when it is 0 is the server read from the IPv6 bytes.
            if(cfg.cfg_Ext.SNTP_Server_IP_Addr!=0)
            {
                ip = new System.Net.IPAddress(cfg.cfg_Ext.SNTP_Server_IP_Addr);
            }
            else
            {
                // Any exception from building the address here ends InitValues, and MyTabPage_Load
                // reports it.
                ip = new System.Net.IPAddress(cfg.cfg_Ext.SNTP_Server_IPv6_Addr.addr);
            }

            // An all-zero IPv6 address prints as "::" and means no server, so the box stays empty
            // instead of showing it.
            if (ip.ToString() != "::")
            {
                ipAddressControl_SNTP_Server_IP_Addr.Text = ip.ToString();
            }

            nb_SNTP_Protocol_Version.Text = cfg.cfg_Ext.SNTP_Protocol_Version.ToString();

            if (cfg.cfg_Ext.SNTP_Accept_Broadcast == 1)
            {
                cb_SNTP_Accept_Broadcast.Checked = true;
            }
            else
            {
                cb_SNTP_Accept_Broadcast.Checked = false;
            }

            // Shown as stored, in signed minutes, for example -300.
            nb_SNTP_Local_Offset.Text = cfg.cfg_Ext.SNTP_Local_Offset.ToString();

            // Summer time correction needs both the tab capability bit and firmware version 357 or
            // later. Otherwise the combo is disabled and SaveValues leaves the stored value
            // untouched.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 1024u)
                && cfg.cfg_Cap.Global_Cap_FW_Version >= 357)
            {
                // Each row pairs a display text with the byte value written to
                // SNTP_summertime_correction.
                var dtbl = new DataTable("SNTP_summertime_correction");
                dtbl.Columns.Add("Text");
                dtbl.Columns.Add("Value", typeof(byte));

                // The DataSource replaces the designer's placeholder items. Rows added after
                // binding show up through the DataTable.
                comboBox_SNTP_summertime_correction.DataSource = dtbl;
                comboBox_SNTP_summertime_correction.DisplayMember = "Text";
                comboBox_SNTP_summertime_correction.ValueMember = "Value";

                dtbl.Rows.Add(new object[] { "Disabled", (byte)0 });
                dtbl.Rows.Add(new object[] { "European summer time (Last Sunday in March to last Sunday in October)", (byte)1 });

                // Commits the two added rows, so the table holds no pending changes.
                dtbl.AcceptChanges();

                // The Value column is typed byte, so a byte SelectedValue matches a row. For
                // example, 1 selects the European entry. A value with no matching row leaves no
                // item selected.
                comboBox_SNTP_summertime_correction.SelectedValue = cfg.cfg_Ext.SNTP_summertime_correction;
            }
            else
            {
                comboBox_SNTP_summertime_correction.Enabled = false;
                // The label is dimmed as well, so the row visibly matches the disabled combo.
                this.labelSNTP_summertime_correction.Enabled = false;
            }

            // Bit 16 of Global_Cap_7 controls the second server. Without it, the server 2 controls
            // stay disabled and empty.
            var bUseSNTPv6 = Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_7, 16u);
            // The master check box for server 2 is disabled too, so no template selection can be
            // made for it.
            master_SNTP_Server_IP_Addr_2.Enabled = bUseSNTPv6;
            this.lb_time_server_2.Enabled = bUseSNTPv6;
            this.ipAddressControl_SNTP_Server_2_IP_Addr.Enabled = bUseSNTPv6;
            this.btn_edit_server_2.Enabled = bUseSNTPv6;

            if (bUseSNTPv6)
            {
                System.Net.IPAddress ip2;
                // Uses the same rule as server 1: a nonzero IPv4 field first, otherwise the IPv6
                // bytes.
                if (cfg.cfg_Ext.SNTP_Server_IP_Addr_2 != 0)
                {
                    ip2 = new System.Net.IPAddress(cfg.cfg_Ext.SNTP_Server_IP_Addr_2);
                }
                else
                {
                    ip2 = new System.Net.IPAddress(cfg.cfg_Ext.SNTP_Server_IPv6_Addr_2.addr);
                }

                if (ip2.ToString() != "::")
                {
                    ipAddressControl_SNTP_Server_2_IP_Addr.Text = ip2.ToString();
                }
            }
        }

        /// <summary>
        /// Runs once because of the TabDisplayed guard in MyTabPage_Load. Running it again would
        /// attach the Validating handlers twice.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
            // The address boxes are read-only and filled by the Edit dialogs, but they are still
            // validated when focus leaves them.
            this.ipAddressControl_SNTP_Server_IP_Addr.Validating += new System.ComponentModel.CancelEventHandler(TabIpAddressControl_Validating);
            this.ipAddressControl_SNTP_Server_2_IP_Addr.Validating += new System.ComponentModel.CancelEventHandler(TabIpAddressControl_Validating);
            
        }

        /// <summary>
        /// Fields are written one after another, so an exception from a later Parse leaves the
        /// earlier fields already changed in cfg.
        /// </summary>
        public override void SaveValues()
        {
            // In template mode the master values are saved first, so this happens even when the
            // tab itself is disabled and the method returns next.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }

            if (bTabDisabled)
            {
                return;
            }

            if (cb_SNTP_Client_State.Checked)
            {
                // Written as 1 or 0, the same encoding InitValues reads.
                cfg.cfg_Ext.SNTP_Client_State = 1;
            }
            else
            {
                cfg.cfg_Ext.SNTP_Client_State = 0;
            }

            // Parse throws on empty or non-numeric text, so the NumberBox limits must keep the
            // text within 0..65535.
            cfg.cfg_Ext.SNTP_Client_request_interval = UInt16.Parse(nb_SNTP_Client_request_interval.Text);

            RalreTra.Controller.Configuration.IPv6_Addr_t ip_1;
            // SetIpAddress fills both the IPv4 field by ref and the IPv6 struct by out, and the
            // IPv6 struct is then copied into the config. An empty box is written as well.
            NORVIDOR.common.Ipv6Helper.SetIpAddress(ipAddressControl_SNTP_Server_IP_Addr.Text.ToString(), ref cfg.cfg_Ext.SNTP_Server_IP_Addr, out ip_1);
            cfg.cfg_Ext.SNTP_Server_IPv6_Addr = ip_1;

            RalreTra.Controller.Configuration.IPv6_Addr_t ip_2;
            // Server 2 is written even when its controls are disabled. In that case the box is
            // empty because InitValues never filled it.
            NORVIDOR.common.Ipv6Helper.SetIpAddress(ipAddressControl_SNTP_Server_2_IP_Addr.Text.ToString(), ref cfg.cfg_Ext.SNTP_Server_IP_Addr_2, out ip_2);
            cfg.cfg_Ext.SNTP_Server_IPv6_Addr_2 = ip_2;

            // InitRules limits this text to 1..4. For example, "4" is stored as byte 4.
            cfg.cfg_Ext.SNTP_Protocol_Version = Byte.Parse(nb_SNTP_Protocol_Version.Text);

            if (cb_SNTP_Accept_Broadcast.Checked)
            {
                cfg.cfg_Ext.SNTP_Accept_Broadcast = 1;
            }
            else
            {
                cfg.cfg_Ext.SNTP_Accept_Broadcast = 0;
            }

            // Stored in minutes. For example, UTC+1 is 60 and UTC-5 is -300, within -720..720.
            cfg.cfg_Ext.SNTP_Local_Offset = Int16.Parse(nb_SNTP_Local_Offset.Text);


            // The enabled state stands for "the combo was populated". Casting SelectedValue to
            // byte needs a selected row.
            if (comboBox_SNTP_summertime_correction.Enabled)
            {
                // For example, the European row gives SelectedValue (byte)1. No row selected would
                // give a null SelectedValue, which this cast cannot unbox.
                cfg.cfg_Ext.SNTP_summertime_correction = (byte)comboBox_SNTP_summertime_correction.SelectedValue;
            }
        }


        /// <summary>
        /// The order matters: RecursiveSaveMasterValues collects the check box state into
        /// sntpSetupMaster before Save_Values stores it.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(this.Controls, sntpSetupMaster);
            sntpSetupMaster.Save_Values();
        }

        /// <summary>
        /// Called only from MyTabPage_Load, after InitEvents, on the first display of an enabled
        /// tab.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                // The template check boxes are wired up only in master editor mode. In other modes
                // they stay hidden as the designer set them.
                RecursiveInitMaster(this.Controls, sntpSetupMaster);
            }
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base class
        /// cleanup.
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
        /// Designer layout. All settings sit inside groupBox1, the master check boxes start hidden,
        /// InitRules overwrites the 0/0 number limits, and the combo's DataSource replaces the
        /// placeholder items. The Edit button Click handlers are wired here, not in InitEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.master_SNTP_Client_State = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_SNTP_Client_State = new System.Windows.Forms.CheckBox();
            this.master_SNTP_Server_IP_Addr = new NORVIDOR.gui.common.MasterCheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.master_SNTP_Client_request_interval = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.master_SNTP_Protocol_Version = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nb_SNTP_Protocol_Version = new NORVIDOR.gui.common.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.master_SNTP_Accept_Broadcast = new NORVIDOR.gui.common.MasterCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nb_SNTP_Local_Offset = new NORVIDOR.gui.common.NumberBox();
            this.master_SNTP_Local_Offset = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nb_SNTP_Client_request_interval = new NORVIDOR.gui.common.NumberBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_SNTP_Accept_Broadcast = new System.Windows.Forms.CheckBox();
            this.comboBox_SNTP_summertime_correction = new System.Windows.Forms.ComboBox();
            this.master_SNTP_summertime_correction = new NORVIDOR.gui.common.MasterCheckBox();
            this.labelSNTP_summertime_correction = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_SNTP_Server_2_IP_Addr = new System.Windows.Forms.TextBox();
            this.btn_edit_server_2 = new System.Windows.Forms.Button();
            this.lb_time_server_2 = new System.Windows.Forms.Label();
            this.master_SNTP_Server_IP_Addr_2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.ipAddressControl_SNTP_Server_IP_Addr = new System.Windows.Forms.TextBox();
            this.btn_edit_server = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // master_SNTP_Client_State
            // 
            this.master_SNTP_Client_State.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Client_State.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Client_State.Location = new System.Drawing.Point(6, 19);
            this.master_SNTP_Client_State.Name = "master_SNTP_Client_State";
            this.master_SNTP_Client_State.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Client_State.TabIndex = 42;
            this.master_SNTP_Client_State.UseVisualStyleBackColor = false;
            this.master_SNTP_Client_State.Visible = false;
            // 
            // cb_SNTP_Client_State
            // 
            this.cb_SNTP_Client_State.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_SNTP_Client_State.Location = new System.Drawing.Point(38, 19);
            this.cb_SNTP_Client_State.Name = "cb_SNTP_Client_State";
            this.cb_SNTP_Client_State.Size = new System.Drawing.Size(219, 24);
            this.cb_SNTP_Client_State.TabIndex = 0;
            this.cb_SNTP_Client_State.Text = "Client enable:";
            // 
            // master_SNTP_Server_IP_Addr
            // 
            this.master_SNTP_Server_IP_Addr.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Server_IP_Addr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Server_IP_Addr.Location = new System.Drawing.Point(6, 51);
            this.master_SNTP_Server_IP_Addr.Name = "master_SNTP_Server_IP_Addr";
            this.master_SNTP_Server_IP_Addr.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Server_IP_Addr.TabIndex = 56;
            this.master_SNTP_Server_IP_Addr.UseVisualStyleBackColor = false;
            this.master_SNTP_Server_IP_Addr.Visible = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(38, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 55;
            this.label14.Text = "Time server IP 1:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_SNTP_Client_request_interval
            // 
            this.master_SNTP_Client_request_interval.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Client_request_interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Client_request_interval.Location = new System.Drawing.Point(4, 135);
            this.master_SNTP_Client_request_interval.Name = "master_SNTP_Client_request_interval";
            this.master_SNTP_Client_request_interval.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Client_request_interval.TabIndex = 59;
            this.master_SNTP_Client_request_interval.UseVisualStyleBackColor = false;
            this.master_SNTP_Client_request_interval.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(36, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 23);
            this.label1.TabIndex = 58;
            this.label1.Text = "Server request interval (seconds):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_SNTP_Protocol_Version
            // 
            this.master_SNTP_Protocol_Version.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Protocol_Version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Protocol_Version.Location = new System.Drawing.Point(4, 167);
            this.master_SNTP_Protocol_Version.Name = "master_SNTP_Protocol_Version";
            this.master_SNTP_Protocol_Version.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Protocol_Version.TabIndex = 61;
            this.master_SNTP_Protocol_Version.UseVisualStyleBackColor = false;
            this.master_SNTP_Protocol_Version.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(36, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 60;
            this.label2.Text = "SNTP protocoll version:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_SNTP_Protocol_Version
            // 
            this.nb_SNTP_Protocol_Version.Location = new System.Drawing.Point(242, 168);
            this.nb_SNTP_Protocol_Version.MaxValue = 0;
            this.nb_SNTP_Protocol_Version.MinValue = 0;
            this.nb_SNTP_Protocol_Version.Name = "nb_SNTP_Protocol_Version";
            this.nb_SNTP_Protocol_Version.Size = new System.Drawing.Size(100, 20);
            this.nb_SNTP_Protocol_Version.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(348, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 23);
            this.label3.TabIndex = 63;
            this.label3.Text = "(1...4)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_SNTP_Accept_Broadcast
            // 
            this.master_SNTP_Accept_Broadcast.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Accept_Broadcast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Accept_Broadcast.Location = new System.Drawing.Point(4, 199);
            this.master_SNTP_Accept_Broadcast.Name = "master_SNTP_Accept_Broadcast";
            this.master_SNTP_Accept_Broadcast.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Accept_Broadcast.TabIndex = 65;
            this.master_SNTP_Accept_Broadcast.UseVisualStyleBackColor = false;
            this.master_SNTP_Accept_Broadcast.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(347, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 23);
            this.label6.TabIndex = 71;
            this.label6.Text = "(-720...720)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_SNTP_Local_Offset
            // 
            this.nb_SNTP_Local_Offset.Location = new System.Drawing.Point(241, 231);
            this.nb_SNTP_Local_Offset.MaxValue = 0;
            this.nb_SNTP_Local_Offset.MinValue = 0;
            this.nb_SNTP_Local_Offset.Name = "nb_SNTP_Local_Offset";
            this.nb_SNTP_Local_Offset.Size = new System.Drawing.Size(100, 20);
            this.nb_SNTP_Local_Offset.TabIndex = 5;
            // 
            // master_SNTP_Local_Offset
            // 
            this.master_SNTP_Local_Offset.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Local_Offset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Local_Offset.Location = new System.Drawing.Point(4, 231);
            this.master_SNTP_Local_Offset.Name = "master_SNTP_Local_Offset";
            this.master_SNTP_Local_Offset.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Local_Offset.TabIndex = 69;
            this.master_SNTP_Local_Offset.UseVisualStyleBackColor = false;
            this.master_SNTP_Local_Offset.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(36, 232);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 23);
            this.label7.TabIndex = 68;
            this.label7.Text = "UTC local offset (minutes):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(240, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(240, 23);
            this.label10.TabIndex = 77;
            this.label10.Text = "(Set to 255.255.255.255 to request any server)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_SNTP_Client_request_interval
            // 
            this.nb_SNTP_Client_request_interval.Location = new System.Drawing.Point(242, 136);
            this.nb_SNTP_Client_request_interval.MaxValue = 0;
            this.nb_SNTP_Client_request_interval.MinValue = 0;
            this.nb_SNTP_Client_request_interval.Name = "nb_SNTP_Client_request_interval";
            this.nb_SNTP_Client_request_interval.Size = new System.Drawing.Size(100, 20);
            this.nb_SNTP_Client_request_interval.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(348, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(262, 23);
            this.label11.TabIndex = 63;
            this.label11.Text = "(0...65535) (Set to 0 to disable active server requests)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_SNTP_Accept_Broadcast
            // 
            this.cb_SNTP_Accept_Broadcast.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_SNTP_Accept_Broadcast.Location = new System.Drawing.Point(36, 199);
            this.cb_SNTP_Accept_Broadcast.Name = "cb_SNTP_Accept_Broadcast";
            this.cb_SNTP_Accept_Broadcast.Size = new System.Drawing.Size(219, 24);
            this.cb_SNTP_Accept_Broadcast.TabIndex = 4;
            this.cb_SNTP_Accept_Broadcast.Text = "Accept SNTP broadcasts:";
            // 
            // comboBox_SNTP_summertime_correction
            // 
            this.comboBox_SNTP_summertime_correction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SNTP_summertime_correction.Items.AddRange(new object[] {
            "Suffix",
            "Prefix"});
            this.comboBox_SNTP_summertime_correction.Location = new System.Drawing.Point(241, 265);
            this.comboBox_SNTP_summertime_correction.Name = "comboBox_SNTP_summertime_correction";
            this.comboBox_SNTP_summertime_correction.Size = new System.Drawing.Size(375, 21);
            this.comboBox_SNTP_summertime_correction.TabIndex = 6;
            // 
            // master_SNTP_summertime_correction
            // 
            this.master_SNTP_summertime_correction.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_summertime_correction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_summertime_correction.Location = new System.Drawing.Point(4, 265);
            this.master_SNTP_summertime_correction.Name = "master_SNTP_summertime_correction";
            this.master_SNTP_summertime_correction.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_summertime_correction.TabIndex = 79;
            this.master_SNTP_summertime_correction.UseVisualStyleBackColor = false;
            this.master_SNTP_summertime_correction.Visible = false;
            // 
            // labelSNTP_summertime_correction
            // 
            this.labelSNTP_summertime_correction.Location = new System.Drawing.Point(36, 266);
            this.labelSNTP_summertime_correction.Name = "labelSNTP_summertime_correction";
            this.labelSNTP_summertime_correction.Size = new System.Drawing.Size(144, 23);
            this.labelSNTP_summertime_correction.TabIndex = 78;
            this.labelSNTP_summertime_correction.Text = "Summer time correction:";
            this.labelSNTP_summertime_correction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ipAddressControl_SNTP_Server_2_IP_Addr);
            this.groupBox1.Controls.Add(this.btn_edit_server_2);
            this.groupBox1.Controls.Add(this.lb_time_server_2);
            this.groupBox1.Controls.Add(this.master_SNTP_Server_IP_Addr_2);
            this.groupBox1.Controls.Add(this.ipAddressControl_SNTP_Server_IP_Addr);
            this.groupBox1.Controls.Add(this.btn_edit_server);
            this.groupBox1.Controls.Add(this.comboBox_SNTP_summertime_correction);
            this.groupBox1.Controls.Add(this.master_SNTP_summertime_correction);
            this.groupBox1.Controls.Add(this.labelSNTP_summertime_correction);
            this.groupBox1.Controls.Add(this.master_SNTP_Client_State);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cb_SNTP_Accept_Broadcast);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nb_SNTP_Client_request_interval);
            this.groupBox1.Controls.Add(this.nb_SNTP_Local_Offset);
            this.groupBox1.Controls.Add(this.cb_SNTP_Client_State);
            this.groupBox1.Controls.Add(this.master_SNTP_Local_Offset);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.master_SNTP_Server_IP_Addr);
            this.groupBox1.Controls.Add(this.master_SNTP_Accept_Broadcast);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.master_SNTP_Client_request_interval);
            this.groupBox1.Controls.Add(this.nb_SNTP_Protocol_Version);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.master_SNTP_Protocol_Version);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 316);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SNTP Client Setup";
            // 
            // ipAddressControl_SNTP_Server_2_IP_Addr
            // 
            this.ipAddressControl_SNTP_Server_2_IP_Addr.Location = new System.Drawing.Point(241, 100);
            this.ipAddressControl_SNTP_Server_2_IP_Addr.Name = "ipAddressControl_SNTP_Server_2_IP_Addr";
            this.ipAddressControl_SNTP_Server_2_IP_Addr.ReadOnly = true;
            this.ipAddressControl_SNTP_Server_2_IP_Addr.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_SNTP_Server_2_IP_Addr.TabIndex = 118;
            // 
            // btn_edit_server_2
            // 
            this.btn_edit_server_2.Location = new System.Drawing.Point(480, 98);
            this.btn_edit_server_2.Name = "btn_edit_server_2";
            this.btn_edit_server_2.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server_2.TabIndex = 117;
            this.btn_edit_server_2.Text = "Edit";
            this.btn_edit_server_2.Click += new System.EventHandler(this.btn_edit_server_2_Click);
            // 
            // lb_time_server_2
            // 
            this.lb_time_server_2.Location = new System.Drawing.Point(36, 101);
            this.lb_time_server_2.Name = "lb_time_server_2";
            this.lb_time_server_2.Size = new System.Drawing.Size(144, 23);
            this.lb_time_server_2.TabIndex = 114;
            this.lb_time_server_2.Text = "Time server IP 2:";
            this.lb_time_server_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_SNTP_Server_IP_Addr_2
            // 
            this.master_SNTP_Server_IP_Addr_2.BackColor = System.Drawing.SystemColors.Control;
            this.master_SNTP_Server_IP_Addr_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_SNTP_Server_IP_Addr_2.Location = new System.Drawing.Point(4, 100);
            this.master_SNTP_Server_IP_Addr_2.Name = "master_SNTP_Server_IP_Addr_2";
            this.master_SNTP_Server_IP_Addr_2.Size = new System.Drawing.Size(16, 24);
            this.master_SNTP_Server_IP_Addr_2.TabIndex = 115;
            this.master_SNTP_Server_IP_Addr_2.UseVisualStyleBackColor = false;
            this.master_SNTP_Server_IP_Addr_2.Visible = false;
            // 
            // ipAddressControl_SNTP_Server_IP_Addr
            // 
            this.ipAddressControl_SNTP_Server_IP_Addr.Location = new System.Drawing.Point(243, 51);
            this.ipAddressControl_SNTP_Server_IP_Addr.Name = "ipAddressControl_SNTP_Server_IP_Addr";
            this.ipAddressControl_SNTP_Server_IP_Addr.ReadOnly = true;
            this.ipAddressControl_SNTP_Server_IP_Addr.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_SNTP_Server_IP_Addr.TabIndex = 113;
            // 
            // btn_edit_server
            // 
            this.btn_edit_server.Location = new System.Drawing.Point(482, 49);
            this.btn_edit_server.Name = "btn_edit_server";
            this.btn_edit_server.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server.TabIndex = 112;
            this.btn_edit_server.Text = "Edit";
            this.btn_edit_server.Click += new System.EventHandler(this.btn_edit_server_Click);
            // 
            // TabPage_SNTPSetup
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_SNTPSetup";
            this.Size = new System.Drawing.Size(632, 512);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Opens the address dialog for server 1. It passes cfg by ref and the current text as the
        /// starting value.
        /// </summary>
        private void btn_edit_server_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current text. Its ip_address result always replaces the
            // box, whatever button closed the dialog.
            subs.IP_v4_v6_Address_Form ip_address_form = new subs.IP_v4_v6_Address_Form(ref cfg, ipAddressControl_SNTP_Server_IP_Addr.Text);
            // ShowDialog blocks until the dialog closes, so ip_address is read only after the user
            // is done.
            ip_address_form.ShowDialog();
            ipAddressControl_SNTP_Server_IP_Addr.Clear();
            // If ip_address is null, the TextBox shows empty text, and SaveValues then passes an
            // empty string to Ipv6Helper.
            ipAddressControl_SNTP_Server_IP_Addr.Text = ip_address_form.ip_address;
        }

        private void btn_edit_server_2_Click(object sender, EventArgs e)
        {
            // Same flow as server 1, but for the second server box.
            subs.IP_v4_v6_Address_Form ip_address_form = new subs.IP_v4_v6_Address_Form(ref cfg, ipAddressControl_SNTP_Server_2_IP_Addr.Text);
            // Blocks until the dialog closes, as for server 1.
            ip_address_form.ShowDialog();
            ipAddressControl_SNTP_Server_2_IP_Addr.Clear();
            // Replaces the server 2 text, which SaveValues writes into SNTP_Server_IP_Addr_2 and
            // SNTP_Server_IPv6_Addr_2.
            ipAddressControl_SNTP_Server_2_IP_Addr.Text = ip_address_form.ip_address;
        }
    }
}
