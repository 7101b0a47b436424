namespace NORVIDOR.gui.Editor
{
    partial class TabPage_MultipleSpanningTree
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.master_mstp_mstp_id_revision = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_mstp_id_name = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_mstp_id_revision = new System.Windows.Forms.Label();
            this.label_mstp_id_name = new System.Windows.Forms.Label();
            this.master_mstp_mstp_id_name = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nb_mstp_id_revision = new NORVIDOR.gui.common.NumberBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_mstp_instance_id_offset2 = new System.Windows.Forms.Label();
            this.nb_mstp_instance_id_offset = new NORVIDOR.gui.common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_AddId2 = new System.Windows.Forms.Label();
            this.btn_ShowISTState = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.nb_vlanid_to = new NORVIDOR.gui.common.NumberBox();
            this.nb_vlanid_from = new NORVIDOR.gui.common.NumberBox();
            this.label_vlanid_from = new System.Windows.Forms.Label();
            this.nb_ID = new NORVIDOR.gui.common.NumberBox();
            this.label_ID = new System.Windows.Forms.Label();
            this.gridMstpConfigTable = new NORVIDOR.gui.common.FWFGrid();
            this.tb_ISTMappedVlans = new System.Windows.Forms.TextBox();
            this.master_mstp_mstp_config_table = new NORVIDOR.gui.common.MasterCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_ShowSTPState = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.master_mstp_mstp_id_revision);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_mstp_id_name);
            this.groupBox1.Controls.Add(this.label_mstp_id_revision);
            this.groupBox1.Controls.Add(this.label_mstp_id_name);
            this.groupBox1.Controls.Add(this.master_mstp_mstp_id_name);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nb_mstp_id_revision);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(731, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multiple Spanning Tree - Indentifier Setup";
            // 
            // master_mstp_mstp_id_revision
            // 
            this.master_mstp_mstp_id_revision.BackColor = System.Drawing.SystemColors.Control;
            this.master_mstp_mstp_id_revision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_mstp_mstp_id_revision.Location = new System.Drawing.Point(6, 47);
            this.master_mstp_mstp_id_revision.Name = "master_mstp_mstp_id_revision";
            this.master_mstp_mstp_id_revision.Size = new System.Drawing.Size(16, 24);
            this.master_mstp_mstp_id_revision.TabIndex = 2;
            this.master_mstp_mstp_id_revision.UseVisualStyleBackColor = false;
            this.master_mstp_mstp_id_revision.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 23);
            this.label1.TabIndex = 67;
            this.label1.Text = "MSTP Revision:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_mstp_id_name
            // 
            this.tb_mstp_id_name.HEXonly = false;
            this.tb_mstp_id_name.IsEmptyAllowed = true;
            this.tb_mstp_id_name.IsPassword = false;
            this.tb_mstp_id_name.IsSpaceAllowed = true;
            this.tb_mstp_id_name.Location = new System.Drawing.Point(160, 23);
            this.tb_mstp_id_name.Name = "tb_mstp_id_name";
            this.tb_mstp_id_name.ShowToolTip = false;
            this.tb_mstp_id_name.Size = new System.Drawing.Size(354, 20);
            this.tb_mstp_id_name.TabIndex = 1;
            this.tb_mstp_id_name.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_mstp_id_name.ValidateOnTextChanged = false;
            // 
            // label_mstp_id_revision
            // 
            this.label_mstp_id_revision.AutoSize = true;
            this.label_mstp_id_revision.Location = new System.Drawing.Point(238, 53);
            this.label_mstp_id_revision.Name = "label_mstp_id_revision";
            this.label_mstp_id_revision.Size = new System.Drawing.Size(50, 13);
            this.label_mstp_id_revision.TabIndex = 65;
            this.label_mstp_id_revision.Text = "({0}...{1})";
            // 
            // label_mstp_id_name
            // 
            this.label_mstp_id_name.AutoSize = true;
            this.label_mstp_id_name.Location = new System.Drawing.Point(520, 27);
            this.label_mstp_id_name.Name = "label_mstp_id_name";
            this.label_mstp_id_name.Size = new System.Drawing.Size(79, 13);
            this.label_mstp_id_name.TabIndex = 65;
            this.label_mstp_id_name.Text = "({0}...{1} chars)";
            // 
            // master_mstp_mstp_id_name
            // 
            this.master_mstp_mstp_id_name.BackColor = System.Drawing.SystemColors.Control;
            this.master_mstp_mstp_id_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_mstp_mstp_id_name.Location = new System.Drawing.Point(6, 21);
            this.master_mstp_mstp_id_name.Name = "master_mstp_mstp_id_name";
            this.master_mstp_mstp_id_name.Size = new System.Drawing.Size(16, 24);
            this.master_mstp_mstp_id_name.TabIndex = 0;
            this.master_mstp_mstp_id_name.UseVisualStyleBackColor = false;
            this.master_mstp_mstp_id_name.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 23);
            this.label2.TabIndex = 63;
            this.label2.Text = "MSTP Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_mstp_id_revision
            // 
            this.nb_mstp_id_revision.Location = new System.Drawing.Point(160, 49);
            this.nb_mstp_id_revision.MaxValue = ((ushort)(0));
            this.nb_mstp_id_revision.MinValue = ((ushort)(0));
            this.nb_mstp_id_revision.Name = "nb_mstp_id_revision";
            this.nb_mstp_id_revision.Size = new System.Drawing.Size(72, 20);
            this.nb_mstp_id_revision.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_mstp_instance_id_offset2);
            this.groupBox2.Controls.Add(this.nb_mstp_instance_id_offset);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label_AddId2);
            this.groupBox2.Controls.Add(this.btn_ShowISTState);
            this.groupBox2.Controls.Add(this.btn_Add);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.nb_vlanid_to);
            this.groupBox2.Controls.Add(this.nb_vlanid_from);
            this.groupBox2.Controls.Add(this.label_vlanid_from);
            this.groupBox2.Controls.Add(this.nb_ID);
            this.groupBox2.Controls.Add(this.label_ID);
            this.groupBox2.Controls.Add(this.gridMstpConfigTable);
            this.groupBox2.Controls.Add(this.tb_ISTMappedVlans);
            this.groupBox2.Controls.Add(this.master_mstp_mstp_config_table);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(8, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(731, 304);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Multiple Spanning Tree - Instance Setup";
            // 
            // label_mstp_instance_id_offset2
            // 
            this.label_mstp_instance_id_offset2.AutoSize = true;
            this.label_mstp_instance_id_offset2.Location = new System.Drawing.Point(189, 251);
            this.label_mstp_instance_id_offset2.Name = "label_mstp_instance_id_offset2";
            this.label_mstp_instance_id_offset2.Size = new System.Drawing.Size(65, 13);
            this.label_mstp_instance_id_offset2.TabIndex = 88;
            this.label_mstp_instance_id_offset2.Text = "({0}...{1}) [0]";
            // 
            // nb_mstp_instance_id_offset
            // 
            this.nb_mstp_instance_id_offset.Location = new System.Drawing.Point(140, 247);
            this.nb_mstp_instance_id_offset.MaxValue = ((ushort)(0));
            this.nb_mstp_instance_id_offset.MinValue = ((ushort)(0));
            this.nb_mstp_instance_id_offset.Name = "nb_mstp_instance_id_offset";
            this.nb_mstp_instance_id_offset.Size = new System.Drawing.Size(43, 20);
            this.nb_mstp_instance_id_offset.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 251);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 86;
            this.label4.Text = "Instance ID Offset:";
            // 
            // label_AddId2
            // 
            this.label_AddId2.AutoSize = true;
            this.label_AddId2.Location = new System.Drawing.Point(189, 277);
            this.label_AddId2.Name = "label_AddId2";
            this.label_AddId2.Size = new System.Drawing.Size(50, 13);
            this.label_AddId2.TabIndex = 85;
            this.label_AddId2.Text = "({0}...{1})";
            // 
            // btn_ShowISTState
            // 
            this.btn_ShowISTState.Location = new System.Drawing.Point(33, 21);
            this.btn_ShowISTState.Name = "btn_ShowISTState";
            this.btn_ShowISTState.Size = new System.Drawing.Size(137, 23);
            this.btn_ShowISTState.TabIndex = 0;
            this.btn_ShowISTState.Text = "Show CIST State Details";
            this.btn_ShowISTState.UseVisualStyleBackColor = true;
            this.btn_ShowISTState.Click += new System.EventHandler(this.BtnShowIstStateClick);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(519, 272);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Add.TabIndex = 7;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(439, 277);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 83;
            this.label6.Text = "to";
            // 
            // nb_vlanid_to
            // 
            this.nb_vlanid_to.Location = new System.Drawing.Point(461, 273);
            this.nb_vlanid_to.MaxValue = ((ushort)(0));
            this.nb_vlanid_to.MinValue = ((ushort)(0));
            this.nb_vlanid_to.Name = "nb_vlanid_to";
            this.nb_vlanid_to.Size = new System.Drawing.Size(43, 20);
            this.nb_vlanid_to.TabIndex = 6;
            // 
            // nb_vlanid_from
            // 
            this.nb_vlanid_from.Location = new System.Drawing.Point(389, 273);
            this.nb_vlanid_from.MaxValue = ((ushort)(0));
            this.nb_vlanid_from.MinValue = ((ushort)(0));
            this.nb_vlanid_from.Name = "nb_vlanid_from";
            this.nb_vlanid_from.Size = new System.Drawing.Size(43, 20);
            this.nb_vlanid_from.TabIndex = 5;
            // 
            // label_vlanid_from
            // 
            this.label_vlanid_from.AutoSize = true;
            this.label_vlanid_from.Location = new System.Drawing.Point(259, 277);
            this.label_vlanid_from.Name = "label_vlanid_from";
            this.label_vlanid_from.Size = new System.Drawing.Size(124, 13);
            this.label_vlanid_from.TabIndex = 81;
            this.label_vlanid_from.Text = "VLAN ID ({0}...{1}): From";
            // 
            // nb_ID
            // 
            this.nb_ID.Location = new System.Drawing.Point(140, 273);
            this.nb_ID.MaxValue = ((ushort)(0));
            this.nb_ID.MinValue = ((ushort)(0));
            this.nb_ID.Name = "nb_ID";
            this.nb_ID.Size = new System.Drawing.Size(43, 20);
            this.nb_ID.TabIndex = 4;
            // 
            // label_ID
            // 
            this.label_ID.AutoSize = true;
            this.label_ID.Location = new System.Drawing.Point(38, 277);
            this.label_ID.Name = "label_ID";
            this.label_ID.Size = new System.Drawing.Size(87, 13);
            this.label_ID.TabIndex = 79;
            this.label_ID.Text = "Add Instance ID:";
            // 
            // gridMstpConfigTable
            // 
            this.gridMstpConfigTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMstpConfigTable.DefaultEditCell = false;
            this.gridMstpConfigTable.Location = new System.Drawing.Point(33, 50);
            this.gridMstpConfigTable.Name = "gridMstpConfigTable";
            this.gridMstpConfigTable.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMstpConfigTable.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMstpConfigTable.Size = new System.Drawing.Size(672, 191);
            this.gridMstpConfigTable.SortedColumnName = "";
            this.gridMstpConfigTable.TabIndex = 2;
            this.gridMstpConfigTable.TabStop = true;
            this.gridMstpConfigTable.ToolTipText = "";
            // 
            // tb_ISTMappedVlans
            // 
            this.tb_ISTMappedVlans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ISTMappedVlans.Location = new System.Drawing.Point(290, 23);
            this.tb_ISTMappedVlans.Name = "tb_ISTMappedVlans";
            this.tb_ISTMappedVlans.ReadOnly = true;
            this.tb_ISTMappedVlans.Size = new System.Drawing.Size(415, 20);
            this.tb_ISTMappedVlans.TabIndex = 1;
            // 
            // master_mstp_mstp_config_table
            // 
            this.master_mstp_mstp_config_table.BackColor = System.Drawing.SystemColors.Control;
            this.master_mstp_mstp_config_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_mstp_mstp_config_table.Location = new System.Drawing.Point(6, 50);
            this.master_mstp_mstp_config_table.Name = "master_mstp_mstp_config_table";
            this.master_mstp_mstp_config_table.Size = new System.Drawing.Size(16, 24);
            this.master_mstp_mstp_config_table.TabIndex = 0;
            this.master_mstp_mstp_config_table.UseVisualStyleBackColor = false;
            this.master_mstp_mstp_config_table.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(176, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 23);
            this.label3.TabIndex = 69;
            this.label3.Text = "CIST mapped VLANs:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_ShowSTPState
            // 
            this.btn_ShowSTPState.Location = new System.Drawing.Point(41, 400);
            this.btn_ShowSTPState.Name = "btn_ShowSTPState";
            this.btn_ShowSTPState.Size = new System.Drawing.Size(187, 23);
            this.btn_ShowSTPState.TabIndex = 85;
            this.btn_ShowSTPState.Text = "Show CIST/MSTI State Overview";
            this.btn_ShowSTPState.UseVisualStyleBackColor = true;
            this.btn_ShowSTPState.Click += new System.EventHandler(this.BtnShowStpStateClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(556, 250);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(93, 23);
            this.button2.TabIndex = 84;
            this.button2.Text = "Delete";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // TabPage_MultipleSpanningTree
            // 
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.btn_ShowSTPState);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_MultipleSpanningTree";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 608);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private common.MasterCheckBox master_mstp_mstp_id_name;
        private System.Windows.Forms.Label label2;
        private common.UnifiedTextbox tb_mstp_id_name;
        private common.NumberBox nb_mstp_id_revision;
        private common.MasterCheckBox master_mstp_mstp_id_revision;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_mstp_id_revision;
        private System.Windows.Forms.Label label_mstp_id_name;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tb_ISTMappedVlans;
        private common.MasterCheckBox master_mstp_mstp_config_table;
        private System.Windows.Forms.Label label3;
        private NORVIDOR.gui.common.FWFGrid gridMstpConfigTable;
        private System.Windows.Forms.Label label6;
        private common.NumberBox nb_vlanid_to;
        private common.NumberBox nb_vlanid_from;
        private System.Windows.Forms.Label label_vlanid_from;
        private common.NumberBox nb_ID;
        private System.Windows.Forms.Label label_ID;
        private System.Windows.Forms.Button btn_Add;

        private System.Windows.Forms.Button btn_ShowISTState;
        private System.Windows.Forms.Button btn_ShowSTPState;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label_AddId2;
        private System.Windows.Forms.Label label_mstp_instance_id_offset2;
        private common.NumberBox nb_mstp_instance_id_offset;
        private System.Windows.Forms.Label label4;
    }
}
