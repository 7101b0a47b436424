using NORVIDOR.gui.common;
namespace NORVIDOR.gui.Editor
{
    partial class TabPage_Zeroloss
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.cb_zeroloss_zpacket_loss_global_enabled = new System.Windows.Forms.CheckBox();
            this.master_zeroloss_zpacket_loss_global_enabled = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_errorstate = new System.Windows.Forms.Label();
            this.label_errorstate2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ShowZerolossState = new System.Windows.Forms.Button();
            this.gridZerolossPortSetup = new NORVIDOR.gui.common.FWFGrid();
            this.master_zeroloss_ZerolossPortSetup = new NORVIDOR.gui.common.MasterCheckBox();
            this.hsr_prp_gb = new System.Windows.Forms.GroupBox();
            this.btn_ShowHSRPRP = new System.Windows.Forms.Button();
            this.comboBox__hsr_prp_protocol_version = new System.Windows.Forms.ComboBox();
            this.master_hsr_prp_protocol_version = new NORVIDOR.gui.common.MasterCheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_hsr_prp_global_enabled = new System.Windows.Forms.CheckBox();
            this.master_hsr_prp_global_enabled = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.hsr_prp_gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_zeroloss_zpacket_loss_global_enabled);
            this.groupBox1.Controls.Add(this.master_zeroloss_zpacket_loss_global_enabled);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(8, 120);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(736, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zeroloss - Global Setup";
            // 
            // cb_zeroloss_zpacket_loss_global_enabled
            // 
            this.cb_zeroloss_zpacket_loss_global_enabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_zeroloss_zpacket_loss_global_enabled.Location = new System.Drawing.Point(33, 19);
            this.cb_zeroloss_zpacket_loss_global_enabled.Name = "cb_zeroloss_zpacket_loss_global_enabled";
            this.cb_zeroloss_zpacket_loss_global_enabled.Size = new System.Drawing.Size(169, 24);
            this.cb_zeroloss_zpacket_loss_global_enabled.TabIndex = 1;
            this.cb_zeroloss_zpacket_loss_global_enabled.Text = "Zeroloss global enable:";
            // 
            // master_zeroloss_zpacket_loss_global_enabled
            // 
            this.master_zeroloss_zpacket_loss_global_enabled.BackColor = System.Drawing.SystemColors.Control;
            this.master_zeroloss_zpacket_loss_global_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_zeroloss_zpacket_loss_global_enabled.Location = new System.Drawing.Point(6, 19);
            this.master_zeroloss_zpacket_loss_global_enabled.Name = "master_zeroloss_zpacket_loss_global_enabled";
            this.master_zeroloss_zpacket_loss_global_enabled.Size = new System.Drawing.Size(16, 24);
            this.master_zeroloss_zpacket_loss_global_enabled.TabIndex = 0;
            this.master_zeroloss_zpacket_loss_global_enabled.UseVisualStyleBackColor = false;
            this.master_zeroloss_zpacket_loss_global_enabled.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label_errorstate);
            this.groupBox2.Controls.Add(this.label_errorstate2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btn_ShowZerolossState);
            this.groupBox2.Controls.Add(this.gridZerolossPortSetup);
            this.groupBox2.Controls.Add(this.master_zeroloss_ZerolossPortSetup);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(8, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 345);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zeroloss - Port Setup";
            // 
            // label_errorstate
            // 
            this.label_errorstate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_errorstate.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate.Location = new System.Drawing.Point(189, 318);
            this.label_errorstate.Name = "label_errorstate";
            this.label_errorstate.Size = new System.Drawing.Size(458, 13);
            this.label_errorstate.TabIndex = 8;
            this.label_errorstate.Text = "ZEROLOSS CONFIGURATION ERROR - Press state button to show";
            this.label_errorstate.Visible = false;
            // 
            // label_errorstate2
            // 
            this.label_errorstate2.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label_errorstate2.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate2.Location = new System.Drawing.Point(172, 317);
            this.label_errorstate2.Name = "label_errorstate2";
            this.label_errorstate2.Size = new System.Drawing.Size(28, 13);
            this.label_errorstate2.TabIndex = 9;
            this.label_errorstate2.Text = "\uF0AC";
            this.label_errorstate2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 290);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "[Note 1] (Values for IEC61850: GOOSE=88B8, GSE=88B9, SV=88BA)";
            // 
            // btn_ShowZerolossState
            // 
            this.btn_ShowZerolossState.Location = new System.Drawing.Point(33, 313);
            this.btn_ShowZerolossState.Name = "btn_ShowZerolossState";
            this.btn_ShowZerolossState.Size = new System.Drawing.Size(132, 23);
            this.btn_ShowZerolossState.TabIndex = 2;
            this.btn_ShowZerolossState.Text = "Show Zeroloss State";
            this.btn_ShowZerolossState.UseVisualStyleBackColor = true;
            this.btn_ShowZerolossState.Click += new System.EventHandler(this.BtnShowZerolossStateClick);
            // 
            // gridZerolossPortSetup
            // 
            this.gridZerolossPortSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridZerolossPortSetup.DefaultEditCell = false;
            this.gridZerolossPortSetup.Location = new System.Drawing.Point(33, 19);
            this.gridZerolossPortSetup.Name = "gridZerolossPortSetup";
            this.gridZerolossPortSetup.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridZerolossPortSetup.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridZerolossPortSetup.Size = new System.Drawing.Size(672, 262);
            this.gridZerolossPortSetup.SortedColumnName = "";
            this.gridZerolossPortSetup.TabIndex = 1;
            this.gridZerolossPortSetup.TabStop = true;
            this.gridZerolossPortSetup.ToolTipText = "";
            // 
            // master_zeroloss_ZerolossPortSetup
            // 
            this.master_zeroloss_ZerolossPortSetup.BackColor = System.Drawing.SystemColors.Control;
            this.master_zeroloss_ZerolossPortSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_zeroloss_ZerolossPortSetup.Location = new System.Drawing.Point(6, 19);
            this.master_zeroloss_ZerolossPortSetup.Name = "master_zeroloss_ZerolossPortSetup";
            this.master_zeroloss_ZerolossPortSetup.Size = new System.Drawing.Size(16, 24);
            this.master_zeroloss_ZerolossPortSetup.TabIndex = 0;
            this.master_zeroloss_ZerolossPortSetup.UseVisualStyleBackColor = false;
            this.master_zeroloss_ZerolossPortSetup.Visible = false;
            // 
            // hsr_prp_gb
            // 
            this.hsr_prp_gb.Controls.Add(this.btn_ShowHSRPRP);
            this.hsr_prp_gb.Controls.Add(this.comboBox__hsr_prp_protocol_version);
            this.hsr_prp_gb.Controls.Add(this.master_hsr_prp_protocol_version);
            this.hsr_prp_gb.Controls.Add(this.label14);
            this.hsr_prp_gb.Controls.Add(this.cb_hsr_prp_global_enabled);
            this.hsr_prp_gb.Controls.Add(this.master_hsr_prp_global_enabled);
            this.hsr_prp_gb.Enabled = false;
            this.hsr_prp_gb.Location = new System.Drawing.Point(8, 8);
            this.hsr_prp_gb.Name = "hsr_prp_gb";
            this.hsr_prp_gb.Size = new System.Drawing.Size(736, 106);
            this.hsr_prp_gb.TabIndex = 2;
            this.hsr_prp_gb.TabStop = false;
            this.hsr_prp_gb.Text = "HSR / PRP - Global Setup";
            // 
            // btn_ShowHSRPRP
            // 
            this.btn_ShowHSRPRP.Location = new System.Drawing.Point(28, 76);
            this.btn_ShowHSRPRP.Name = "btn_ShowHSRPRP";
            this.btn_ShowHSRPRP.Size = new System.Drawing.Size(160, 23);
            this.btn_ShowHSRPRP.TabIndex = 59;
            this.btn_ShowHSRPRP.Text = "Show HSR / PRP State";
            this.btn_ShowHSRPRP.UseVisualStyleBackColor = true;
            this.btn_ShowHSRPRP.Click += new System.EventHandler(this.btn_ShowHSRPRP_Click);
            // 
            // comboBox__hsr_prp_protocol_version
            // 
            this.comboBox__hsr_prp_protocol_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox__hsr_prp_protocol_version.Location = new System.Drawing.Point(178, 49);
            this.comboBox__hsr_prp_protocol_version.Name = "comboBox__hsr_prp_protocol_version";
            this.comboBox__hsr_prp_protocol_version.Size = new System.Drawing.Size(89, 21);
            this.comboBox__hsr_prp_protocol_version.TabIndex = 57;
            // 
            // master_hsr_prp_protocol_version
            // 
            this.master_hsr_prp_protocol_version.BackColor = System.Drawing.SystemColors.Control;
            this.master_hsr_prp_protocol_version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_hsr_prp_protocol_version.Location = new System.Drawing.Point(6, 46);
            this.master_hsr_prp_protocol_version.Name = "master_hsr_prp_protocol_version";
            this.master_hsr_prp_protocol_version.Size = new System.Drawing.Size(16, 24);
            this.master_hsr_prp_protocol_version.TabIndex = 56;
            this.master_hsr_prp_protocol_version.UseVisualStyleBackColor = false;
            this.master_hsr_prp_protocol_version.Visible = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(28, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 58;
            this.label14.Text = "Protocol version:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_hsr_prp_global_enabled
            // 
            this.cb_hsr_prp_global_enabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_hsr_prp_global_enabled.Location = new System.Drawing.Point(28, 19);
            this.cb_hsr_prp_global_enabled.Name = "cb_hsr_prp_global_enabled";
            this.cb_hsr_prp_global_enabled.Size = new System.Drawing.Size(169, 24);
            this.cb_hsr_prp_global_enabled.TabIndex = 1;
            this.cb_hsr_prp_global_enabled.Text = "HSR / PRP global enable:";
            // 
            // master_hsr_prp_global_enabled
            // 
            this.master_hsr_prp_global_enabled.BackColor = System.Drawing.SystemColors.Control;
            this.master_hsr_prp_global_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_hsr_prp_global_enabled.Location = new System.Drawing.Point(6, 19);
            this.master_hsr_prp_global_enabled.Name = "master_hsr_prp_global_enabled";
            this.master_hsr_prp_global_enabled.Size = new System.Drawing.Size(16, 24);
            this.master_hsr_prp_global_enabled.TabIndex = 0;
            this.master_hsr_prp_global_enabled.UseVisualStyleBackColor = false;
            this.master_hsr_prp_global_enabled.Visible = false;
            // 
            // TabPage_Zeroloss
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.hsr_prp_gb);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_Zeroloss";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 501);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.hsr_prp_gb.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_zeroloss_zpacket_loss_global_enabled;
        private MasterCheckBox master_zeroloss_zpacket_loss_global_enabled;

        private System.Windows.Forms.GroupBox groupBox2;
        private common.FWFGrid gridZerolossPortSetup;
        private MasterCheckBox master_zeroloss_ZerolossPortSetup;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Button btn_ShowZerolossState;
        private System.Windows.Forms.Label label_errorstate;
        private System.Windows.Forms.Label label_errorstate2;


        private System.Windows.Forms.GroupBox hsr_prp_gb;
        private System.Windows.Forms.CheckBox cb_hsr_prp_global_enabled;
        private MasterCheckBox master_hsr_prp_global_enabled;
        private System.Windows.Forms.ComboBox comboBox__hsr_prp_protocol_version;
        private MasterCheckBox master_hsr_prp_protocol_version;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_ShowHSRPRP;


        private readonly TickBlinking TickBlinking;
        private readonly TickBlinking TickBlinking2;
        private readonly RalreTra.Common.MasterConfig.ZerolosseMaster Master;
        private readonly bool TabDisabled;

        private subs.TabPageChangedController tabPageChangedController;
        private SourceGrid.Cells.Editors.ComboBox ComboBoxFeature;
        private SourceGrid.Cells.Editors.ComboBox ComboBoxRole;
    }
}
