/*
 * Editor tab page for choosing the IEC61850 access mode, which is stored in
 * cfg.cfg_Ext.iec61850_access_mode. The constructor checks a capability bit to decide whether the
 * tab is disabled, and resets the master's values when it is. On first display, MyTabPage_Load
 * applies the rules, fills the combo box, wires events and sets up master controls. In
 * client/server mode it then disables the controls unless the user has this page's permission or
 * is an administrator. SaveValues stores master values first, then writes the combo selection back
 * only when the tab and its group box are enabled.
 */
using System.Linq;
using CommonServiceLocator;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using NORVIDOR.common;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_IEC61850Access : MyTabPage
    {
        private readonly IEC61850AccessMaster Master;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as true, but the constructor always overwrites it from the capability check.
        /// </summary>
        public readonly bool TabDisabled = true;
        private System.Windows.Forms.GroupBox groupBox1;
        private MasterCheckBox master_iec61850access_iec61850_access_mode;
        private System.Windows.Forms.Label label_IEC61850_access_mode;
        private System.Windows.Forms.ComboBox comboBox_iec61850_access_mode;

        public TabPage_IEC61850Access(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref IEC61850AccessMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            Master = master;
            // The tab is disabled unless Checks.IsInBit reports mask 0x00004000 in Global_Cap_10;
            // a disabled tab also has its master values reset right away.
            TabDisabled = !Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 0x00004000);
            if (TabDisabled)
                master.Reset_Values();
        }

        public override bool MyTabPage_Load()
        {
            // Setup runs only while TabDisplayed is false. If InitValues throws, an error is shown
            // and false is returned before events or master controls are wired.
            if (!TabDisplayed)
            {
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
                InitEvents();
                InitMaster();
            }

            // Verifica se o usuário tem acesso a esta página ou é administrador.
            // Caso contrário, desabilita os controles da página.
            if (Globals.ClientServer)
            {
                // The user gets access if any assigned editor page has code "AccessIEC61850" or if
                // the logged-in user is an administrator.
                bool enabled = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "AccessIEC61850") ||
                               ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                // Controls are only ever disabled here, never re-enabled.
                if (!enabled)
                {
                    EnableControlsToUser(Controls, enabled);
                }
            }
            return base.MyTabPage_Load();
        }
        
        private void InitRules()
        {
            if (TabDisabled)
            {
                groupBox1.Enabled = false;
            }
        }

        private void InitValues()
        {
            if (TabDisabled)
                return;

            ComboBoxDataTableObject cbbIec61850AccessMode =
                new ComboBoxDataTableObject("iec61850_access_mode", ref comboBox_iec61850_access_mode);

            cbbIec61850AccessMode.AddValue("IEC61850 disabled", 0);
            cbbIec61850AccessMode.AddValue("Read/Write", 1);
            cbbIec61850AccessMode.AddValue("Read/Only", 2);

            // The stored byte selects the entry whose value was added above: 0 is disabled, 1 is
            // read/write and 2 is read-only.
            comboBox_iec61850_access_mode.SelectedValue = cfg.cfg_Ext.iec61850_access_mode;
        }

        public override void SaveValues()
        {
            // Master values are saved before the TabDisabled check, so they are stored even when
            // the tab is disabled.
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();
            
            if (TabDisabled)
                return;

            if (groupBox1.Enabled)
            {               
                cfg.cfg_Ext.iec61850_access_mode = (byte)comboBox_iec61850_access_mode.SelectedValue; 
            }
        }

        #region Events

        private void InitEvents()
        {
            RecursiveAddEvents(Controls);
        }

        #endregion

        #region Métodos de controle do Master/Escravo

        private void InitMaster()
        {
            // Master checkboxes are set up only in the master editor type.
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(Controls, Master);
        }

        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            // The recursive pass copies control states into Master, and that must happen before
            // Master.Save_Values persists them.
            Master.Save_Values();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.master_iec61850access_iec61850_access_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_IEC61850_access_mode = new System.Windows.Forms.Label();
            this.comboBox_iec61850_access_mode = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.master_iec61850access_iec61850_access_mode);
            this.groupBox1.Controls.Add(this.label_IEC61850_access_mode);
            this.groupBox1.Controls.Add(this.comboBox_iec61850_access_mode);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IEC61850 Global Setup";
            // 
            // master_iec61850access_iec61850_access_mode
            // 
            this.master_iec61850access_iec61850_access_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_iec61850access_iec61850_access_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_iec61850access_iec61850_access_mode.Location = new System.Drawing.Point(18, 27);
            this.master_iec61850access_iec61850_access_mode.Name = "master_iec61850access_iec61850_access_mode";
            this.master_iec61850access_iec61850_access_mode.Size = new System.Drawing.Size(16, 24);
            this.master_iec61850access_iec61850_access_mode.TabIndex = 4;
            this.master_iec61850access_iec61850_access_mode.UseVisualStyleBackColor = false;
            this.master_iec61850access_iec61850_access_mode.Visible = false;
            // 
            // label_IEC61850_access_mode
            // 
            this.label_IEC61850_access_mode.Location = new System.Drawing.Point(50, 28);
            this.label_IEC61850_access_mode.Name = "label_IEC61850_access_mode";
            this.label_IEC61850_access_mode.Size = new System.Drawing.Size(137, 23);
            this.label_IEC61850_access_mode.TabIndex = 5;
            this.label_IEC61850_access_mode.Text = "IEC61850 access mode:";
            this.label_IEC61850_access_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_iec61850_access_mode
            // 
            this.comboBox_iec61850_access_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_iec61850_access_mode.Location = new System.Drawing.Point(209, 29);
            this.comboBox_iec61850_access_mode.Name = "comboBox_iec61850_access_mode";
            this.comboBox_iec61850_access_mode.Size = new System.Drawing.Size(289, 21);
            this.comboBox_iec61850_access_mode.TabIndex = 6;
            // 
            // TabPage_IEC61850Access
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_IEC61850Access";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 608);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
