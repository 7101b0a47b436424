/*
 * Shows a device's access-control settings in an editor tab and writes them back. The command text
 * and the two mode flags in cfg.cfg_Ext_2 are loaded and saved only when bit 256 of
 * cfg.cfg_Cap.Global_Cap_12 is set. The first load sets group enabling, fills the controls, hooks
 * events and, in the Master editor, links the master checkboxes to the shared ACL_Master.
 * SaveValues later copies the control state back into cfg and, in that editor, into ACL_Master. A
 * button opens a dialog that asks the device for its live ACL state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.common;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Application.Controls.ViewModel.User;
using CommonServiceLocator;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Editor tab for the ACL command text and the static and dynamic mode bits stored in
    /// cfg.cfg_Ext_2, plus the matching master-template checkboxes.
    /// </summary>
    public class TabPage_ACL : MyTabPage
    {
        #region Members
        /// <summary>
        /// Receives the master checkbox states in SaveMasterValues, which then saves them; it is
        /// used only when EditorType is Master.
        /// </summary>
        private readonly ACL_Master Master;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gb_ACL_Command;
        private NORVIDOR.gui.common.UnifiedTextbox tb_acl_cmdText;
        private NORVIDOR.gui.common.MasterCheckBox master_acl_cmdText;
        private System.Windows.Forms.GroupBox gb_ACL_Mode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Request_ACL_State;
        private NORVIDOR.gui.common.MasterCheckBox master_acl_EnableDynamic;
        private NORVIDOR.gui.common.MasterCheckBox master_acl_EnableStatic;
        private System.Windows.Forms.CheckBox chk_Enable_Dynamic;
        private System.Windows.Forms.CheckBox chk_Enable_Static;
        #endregion

        #region Constructor

        public TabPage_ACL(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref ACL_Master master) : base(editorForm, ref cfg, ref norvoNia)
        {
            // Builds every control, so the fields used by the Init methods and SaveValues exist
            // before any load or save runs.
            InitializeComponent();

            Master = master;
        }

        #endregion

        #region Events
        #region MyTabPage_Load
        public override bool MyTabPage_Load()
        {
            // Rules, values, events and master setup run only on the first display; later loads
            // only repeat the permission check.
            if (!TabDisplayed) //init only once
            {
                // Group enabling is decided before the values are loaded. If loading values
                // throws, the tab reports an error and returns false before events or master
                // controls are set up.
                InitRules();
                try
                {
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                // Events are added only after the controls have been filled with the stored
                // values.
                InitEvents();
                InitMaster();
            }

            // Runs on every load, so a user without the "ACL" editor page and without admin rights
            // gets the controls disabled each time.
            if (Globals.ClientServer)
            {
                var hasPermission = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "ACL") ||
                                    ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!hasPermission)
                {
                    // Controls are only ever disabled here and are never re-enabled when
                    // permission is present.
                    EnableControlsToUser(Controls, hasPermission);
                }
            }

            // Reached on every load except when InitValues throws, so the base result is returned
            // only after setup succeeded or was skipped.
            return base.MyTabPage_Load();
        }
        #endregion
        #endregion

        #region Helpingmethods
        #region InitValues
        private void InitValues()
        {
            // Values are read only when bit 256 of Global_Cap_12 is set; otherwise the controls
            // keep their designer defaults.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 256u))
            {
                // The text box allows empty text and spaces, so an empty region string is shown as
                // it is and can be saved back empty.
                tb_acl_cmdText.Text = cfg.cfg_Ext_2.ACL_Region;
                // acl_mode bit 1 maps to Static and bit 2 to Dynamic.
                chk_Enable_Static.Checked = (cfg.cfg_Ext_2.acl_mode & 1u) != 0;
                // Worked example: acl_mode 3 checks both boxes, 2 checks only Dynamic, and 0
                // checks neither; other bits of acl_mode are not shown on this tab.
                chk_Enable_Dynamic.Checked = (cfg.cfg_Ext_2.acl_mode & 2u) != 0;
            }
        }
        #endregion

        #region InitRules
        private void InitRules()
        {
            // The same capability bit gates both loading and saving, so both groups are greyed out
            // whenever the stored values are not loaded.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 256u))
            {
                gb_ACL_Command.Enabled = true;
                gb_ACL_Mode.Enabled = true;
            }
            else
            {
                gb_ACL_Command.Enabled = false;
                gb_ACL_Mode.Enabled = false;
            }
        }
        #endregion

        #region InitEvents
        private void InitEvents()
        {
            // Must stay after InitValues, as the existing order requires, so filling the controls
            // is not seen as a user edit.
            RecursiveAddEvents(Controls);
        }
        #endregion
        #region InitMaster
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                // The master checkboxes are created invisible by the designer; this call runs only
                // in the Master editor.
                RecursiveInitMaster(Controls, Master);
            }
        }
        #endregion

        #region SaveMasterValues
        /// <summary>
        /// Reached only from SaveValues and only in the Master editor.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);

            // Save_Values is called only after all master checkbox states have been copied into
            // Master.
            Master.Save_Values();
        }
        #endregion

        #endregion
        #region Methods
        #region SaveValues
        /// <summary>
        /// Reads whatever the controls hold at call time; the stored values are put into them only
        /// by InitValues during the first load.
        /// </summary>
        public override void SaveValues()
        {
            // Without the capability bit, ACL_Region and acl_mode are left untouched on save.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 256u))
            {
                cfg.cfg_Ext_2.ACL_Region = tb_acl_cmdText.Text;
                // Each call updates one bit of acl_mode from its checkbox, so the Static and
                // Dynamic settings are written independently.
                cfg.cfg_Ext_2.acl_mode = RalreTra.Controller.Utils.Converter.SetBitInValueByCondition(chk_Enable_Static.Checked, cfg.cfg_Ext_2.acl_mode, 1u);
                // Takes the result of the Static update as its input, so both changes accumulate
                // in acl_mode instead of the second overwriting the first.
                cfg.cfg_Ext_2.acl_mode = RalreTra.Controller.Utils.Converter.SetBitInValueByCondition(chk_Enable_Dynamic.Checked, cfg.cfg_Ext_2.acl_mode, 2u);
            }

            // Master-template values are saved after the device values, and only in the Master
            // editor.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }
        #endregion
        #endregion

        #region SpecificEvents

        /// <summary>
        /// The dialog works on the current cfg and norvoNia and the device address ipAddress4Net
        /// held by the tab.
        /// </summary>
        private void btn_Request_ACL_State_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog that queries the device at ipAddress4Net using the ACL request
            // and response types.
            var FUR = new State(ref cfg, ipAddress4Net, ref norvoNia)
            {
                Title = @"Access Control List",
                RequestType = UDP_Request.request_type_Type.REQUEST_TYPE_ACL,
                ResponseType = UDP_Request.response_type_Type.RESPONSE_TYPE_ACL,
            };
            // Blocks until the dialog is closed; its result is not used and nothing from it is
            // written into cfg here.
            FUR.ShowDialog();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and holds the UnifiedTextbox's
            // components; the base call disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The mode group sits at the top and the command group below it, anchored on all four
        /// sides so the multiline text box grows with the tab. Each master checkbox sits at x 6,
        /// left of the field it belongs to. The button's Click handler is the only event wired
        /// here; other events are added later by InitEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_ACL_Command = new System.Windows.Forms.GroupBox();
            this.master_acl_cmdText = new NORVIDOR.gui.common.MasterCheckBox();
            this.tb_acl_cmdText = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.gb_ACL_Mode = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Request_ACL_State = new System.Windows.Forms.Button();
            this.master_acl_EnableDynamic = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_acl_EnableStatic = new NORVIDOR.gui.common.MasterCheckBox();
            this.chk_Enable_Dynamic = new System.Windows.Forms.CheckBox();
            this.chk_Enable_Static = new System.Windows.Forms.CheckBox();
            this.gb_ACL_Command.SuspendLayout();
            this.gb_ACL_Mode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_ACL_Command
            // 
            this.gb_ACL_Command.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_ACL_Command.Controls.Add(this.master_acl_cmdText);
            this.gb_ACL_Command.Controls.Add(this.tb_acl_cmdText);
            this.gb_ACL_Command.Location = new System.Drawing.Point(8, 127);
            this.gb_ACL_Command.Name = "gb_ACL_Command";
            this.gb_ACL_Command.Size = new System.Drawing.Size(656, 419);
            this.gb_ACL_Command.TabIndex = 0;
            this.gb_ACL_Command.TabStop = false;
            this.gb_ACL_Command.Text = "Access Control List Commands";
            // 
            // master_acl_cmdText
            // 
            this.master_acl_cmdText.AutoSize = true;
            this.master_acl_cmdText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_acl_cmdText.Location = new System.Drawing.Point(6, 19);
            this.master_acl_cmdText.Name = "master_acl_cmdText";
            this.master_acl_cmdText.Size = new System.Drawing.Size(12, 11);
            this.master_acl_cmdText.TabIndex = 15;
            this.master_acl_cmdText.UseVisualStyleBackColor = true;
            this.master_acl_cmdText.Visible = false;
            // 
            // tb_acl_cmdText
            // 
            this.tb_acl_cmdText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_acl_cmdText.HEXonly = false;
            this.tb_acl_cmdText.IsEmptyAllowed = true;
            this.tb_acl_cmdText.IsPassword = false;
            this.tb_acl_cmdText.IsSpaceAllowed = true;
            this.tb_acl_cmdText.Location = new System.Drawing.Point(24, 16);
            this.tb_acl_cmdText.Multiline = true;
            this.tb_acl_cmdText.Name = "tb_acl_cmdText";
            this.tb_acl_cmdText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_acl_cmdText.ShowToolTip = false;
            this.tb_acl_cmdText.Size = new System.Drawing.Size(629, 400);
            this.tb_acl_cmdText.TabIndex = 20;
            this.tb_acl_cmdText.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_acl_cmdText.ValidateOnTextChanged = false;
            // 
            // gb_ACL_Mode
            // 
            this.gb_ACL_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_ACL_Mode.Controls.Add(this.label2);
            this.gb_ACL_Mode.Controls.Add(this.label1);
            this.gb_ACL_Mode.Controls.Add(this.btn_Request_ACL_State);
            this.gb_ACL_Mode.Controls.Add(this.master_acl_EnableDynamic);
            this.gb_ACL_Mode.Controls.Add(this.master_acl_EnableStatic);
            this.gb_ACL_Mode.Controls.Add(this.chk_Enable_Dynamic);
            this.gb_ACL_Mode.Controls.Add(this.chk_Enable_Static);
            this.gb_ACL_Mode.Location = new System.Drawing.Point(8, 8);
            this.gb_ACL_Mode.Name = "gb_ACL_Mode";
            this.gb_ACL_Mode.Size = new System.Drawing.Size(656, 113);
            this.gb_ACL_Mode.TabIndex = 1;
            this.gb_ACL_Mode.TabStop = false;
            this.gb_ACL_Mode.Text = "Access Control List Mode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Enable Dynamic:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Enable Static:";
            // 
            // btn_Request_ACL_State
            // 
            this.btn_Request_ACL_State.Location = new System.Drawing.Point(24, 78);
            this.btn_Request_ACL_State.Name = "btn_Request_ACL_State";
            this.btn_Request_ACL_State.Size = new System.Drawing.Size(123, 25);
            this.btn_Request_ACL_State.TabIndex = 5;
            this.btn_Request_ACL_State.Text = "Show ACL State";
            this.btn_Request_ACL_State.UseVisualStyleBackColor = true;
            this.btn_Request_ACL_State.Click += new System.EventHandler(this.btn_Request_ACL_State_Click);
            // 
            // master_acl_EnableDynamic
            // 
            this.master_acl_EnableDynamic.AutoSize = true;
            this.master_acl_EnableDynamic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_acl_EnableDynamic.Location = new System.Drawing.Point(6, 48);
            this.master_acl_EnableDynamic.Name = "master_acl_EnableDynamic";
            this.master_acl_EnableDynamic.Size = new System.Drawing.Size(12, 11);
            this.master_acl_EnableDynamic.TabIndex = 5;
            this.master_acl_EnableDynamic.UseVisualStyleBackColor = true;
            this.master_acl_EnableDynamic.Visible = false;
            // 
            // master_acl_EnableStatic
            // 
            this.master_acl_EnableStatic.AutoSize = true;
            this.master_acl_EnableStatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_acl_EnableStatic.Location = new System.Drawing.Point(6, 19);
            this.master_acl_EnableStatic.Name = "master_acl_EnableStatic";
            this.master_acl_EnableStatic.Size = new System.Drawing.Size(12, 11);
            this.master_acl_EnableStatic.TabIndex = 0;
            this.master_acl_EnableStatic.UseVisualStyleBackColor = true;
            this.master_acl_EnableStatic.Visible = false;
            // 
            // chk_Enable_Dynamic
            // 
            this.chk_Enable_Dynamic.AutoSize = true;
            this.chk_Enable_Dynamic.Location = new System.Drawing.Point(132, 47);
            this.chk_Enable_Dynamic.Name = "chk_Enable_Dynamic";
            this.chk_Enable_Dynamic.Size = new System.Drawing.Size(15, 14);
            this.chk_Enable_Dynamic.TabIndex = 10;
            this.chk_Enable_Dynamic.UseVisualStyleBackColor = true;
            // 
            // chk_Enable_Static
            // 
            this.chk_Enable_Static.AutoSize = true;
            this.chk_Enable_Static.Location = new System.Drawing.Point(132, 18);
            this.chk_Enable_Static.Name = "chk_Enable_Static";
            this.chk_Enable_Static.Size = new System.Drawing.Size(15, 14);
            this.chk_Enable_Static.TabIndex = 1;
            this.chk_Enable_Static.UseVisualStyleBackColor = true;
            // 
            // TabPage_ACL
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.gb_ACL_Command);
            this.Controls.Add(this.gb_ACL_Mode);
            this.Name = "TabPage_ACL";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(672, 554);
            this.gb_ACL_Command.ResumeLayout(false);
            this.gb_ACL_Command.PerformLayout();
            this.gb_ACL_Mode.ResumeLayout(false);
            this.gb_ACL_Mode.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
