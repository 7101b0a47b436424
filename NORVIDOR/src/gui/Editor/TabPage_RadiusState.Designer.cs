namespace NORVIDOR.gui.Editor
{
    using System.Drawing;
    using System.Windows.Forms;
    
    partial class TabPage_RadiusState
    {
        private const string NEVER_REQ = "Never requested";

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
            this.gridState = new common.FWFGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMAC0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMAC0ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMAC0ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxRADIUSServerState = new System.Windows.Forms.GroupBox();
            this.tb_acc_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.tb_acc_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_acc_server_4_status = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_acc_server_3_status = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_mgmt_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_mgmt_server_4_status = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_mgmt_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_mgmt_server_3_status = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_auth_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.tb_auth_server_3_status = new System.Windows.Forms.TextBox();
            this.tb_auth_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_auth_server_4_status = new System.Windows.Forms.TextBox();
            this.label_mgmt_server_2_status = new System.Windows.Forms.Label();
            this.tb_mgmt_server_2_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_mgmt_server_2_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_mgmt_server_2_status = new System.Windows.Forms.TextBox();
            this.label_mgmt_server_1_status = new System.Windows.Forms.Label();
            this.tb_mgmt_server_1_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_mgmt_server_1_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_mgmt_server_1_status = new System.Windows.Forms.TextBox();
            this.label_auth_server_2_status = new System.Windows.Forms.Label();
            this.tb_acc_server_2_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_auth_server_1_status = new System.Windows.Forms.Label();
            this.tb_acc_server_1_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_auth_server_1_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_auth_server_2_time_since_last_req = new System.Windows.Forms.TextBox();
            this.tb_auth_server_1_status = new System.Windows.Forms.TextBox();
            this.tb_auth_server_1_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_acc_server_1_status = new System.Windows.Forms.Label();
            this.tb_acc_server_2_status = new System.Windows.Forms.TextBox();
            this.label_auth_server_2_time_since_last_req = new System.Windows.Forms.Label();
            this.label_acc_server_2_time_since_last_req = new System.Windows.Forms.Label();
            this.label_acc_server_2_status = new System.Windows.Forms.Label();
            this.tb_acc_server_1_status = new System.Windows.Forms.TextBox();
            this.tb_auth_server_2_status = new System.Windows.Forms.TextBox();
            this.label_acc_server_1_time_since_last_req = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBoxRADIUSServerState.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridState
            // 
            this.gridState.DefaultEditCell = false;
            this.gridState.Location = new System.Drawing.Point(0, 0);
            this.gridState.Name = "gridState";
            this.gridState.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridState.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridState.Size = new System.Drawing.Size(200, 100);
            this.gridState.SortedColumnName = "";
            this.gridState.TabIndex = 0;
            this.gridState.TabStop = true;
            this.gridState.ToolTipText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Mgmt Authentication Server 2:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMAC0ToolStripMenuItem,
            this.copyMAC0ToolStripMenuItem1,
            this.copyMAC0ToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(302, 70);
            // 
            // copyMAC0ToolStripMenuItem
            // 
            this.copyMAC0ToolStripMenuItem.Name = "copyMAC0ToolStripMenuItem";
            this.copyMAC0ToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem.Text = "Copy MAC to clipboard XX:XX:XX:XX:XX:XX";
            // 
            // copyMAC0ToolStripMenuItem1
            // 
            this.copyMAC0ToolStripMenuItem1.Name = "copyMAC0ToolStripMenuItem1";
            this.copyMAC0ToolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem1.Text = "Copy MAC to clipboard XXXX.XXXX.XXXX";
            // 
            // copyMAC0ToolStripMenuItem2
            // 
            this.copyMAC0ToolStripMenuItem2.Name = "copyMAC0ToolStripMenuItem2";
            this.copyMAC0ToolStripMenuItem2.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem2.Text = "Copy MAC to clipboard XXXXXXXXXXXX";
            // 
            // groupBoxRADIUSServerState
            // 
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_4_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_3_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label10);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_4_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label11);
            this.groupBoxRADIUSServerState.Controls.Add(this.label12);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_3_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label13);
            this.groupBoxRADIUSServerState.Controls.Add(this.label6);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_4_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label7);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_4_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label8);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_3_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label9);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_3_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label2);
            this.groupBoxRADIUSServerState.Controls.Add(this.label3);
            this.groupBoxRADIUSServerState.Controls.Add(this.label4);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_4_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_3_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_3_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label5);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_4_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_mgmt_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_mgmt_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_mgmt_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_mgmt_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_mgmt_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_auth_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_auth_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_auth_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_acc_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_auth_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_acc_server_2_time_since_last_req);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_acc_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_acc_server_1_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.tb_auth_server_2_status);
            this.groupBoxRADIUSServerState.Controls.Add(this.label_acc_server_1_time_since_last_req);
            this.groupBoxRADIUSServerState.Location = new System.Drawing.Point(8, 8);
            this.groupBoxRADIUSServerState.Name = "groupBoxRADIUSServerState";
            this.groupBoxRADIUSServerState.Size = new System.Drawing.Size(662, 368);
            this.groupBoxRADIUSServerState.TabIndex = 49;
            this.groupBoxRADIUSServerState.TabStop = false;
            this.groupBoxRADIUSServerState.Text = "RADIUS Server State";
            // 
            // tb_acc_server_4_time_since_last_req
            // 
            this.tb_acc_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 341);
            this.tb_acc_server_4_time_since_last_req.Name = "tb_acc_server_4_time_since_last_req";
            this.tb_acc_server_4_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_4_time_since_last_req.TabIndex = 75;
            this.tb_acc_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_acc_server_4_time_since_last_req.Visible = false;
            // 
            // tb_acc_server_3_time_since_last_req
            // 
            this.tb_acc_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 315);
            this.tb_acc_server_3_time_since_last_req.Name = "tb_acc_server_3_time_since_last_req";
            this.tb_acc_server_3_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_3_time_since_last_req.TabIndex = 73;
            this.tb_acc_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_acc_server_3_time_since_last_req.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 318);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 13);
            this.label10.TabIndex = 76;
            this.label10.Text = "Accounting Server 3:";
            this.label10.Visible = false;
            // 
            // tb_acc_server_4_status
            // 
            this.tb_acc_server_4_status.Location = new System.Drawing.Point(175, 341);
            this.tb_acc_server_4_status.Name = "tb_acc_server_4_status";
            this.tb_acc_server_4_status.ReadOnly = true;
            this.tb_acc_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_4_status.TabIndex = 74;
            this.tb_acc_server_4_status.Text = NEVER_REQ;
            this.tb_acc_server_4_status.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(344, 345);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 78;
            this.label11.Text = "Time since last request:";
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 344);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 13);
            this.label12.TabIndex = 79;
            this.label12.Text = "Accounting Server 4:";
            this.label12.Visible = false;
            // 
            // tb_acc_server_3_status
            // 
            this.tb_acc_server_3_status.Location = new System.Drawing.Point(175, 315);
            this.tb_acc_server_3_status.Name = "tb_acc_server_3_status";
            this.tb_acc_server_3_status.ReadOnly = true;
            this.tb_acc_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_3_status.TabIndex = 72;
            this.tb_acc_server_3_status.Text = NEVER_REQ;
            this.tb_acc_server_3_status.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(344, 319);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 13);
            this.label13.TabIndex = 77;
            this.label13.Text = "Time since last request:";
            this.label13.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 227);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 70;
            this.label6.Text = "Mgmt Authentication Server 4:";
            this.label6.Visible = false;
            // 
            // tb_mgmt_server_4_time_since_last_req
            // 
            this.tb_mgmt_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 224);
            this.tb_mgmt_server_4_time_since_last_req.Name = "tb_mgmt_server_4_time_since_last_req";
            this.tb_mgmt_server_4_time_since_last_req.ReadOnly = true;
            this.tb_mgmt_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_mgmt_server_4_time_since_last_req.TabIndex = 69;
            this.tb_mgmt_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_mgmt_server_4_time_since_last_req.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(344, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 13);
            this.label7.TabIndex = 71;
            this.label7.Text = "Time since last request:";
            this.label7.Visible = false;
            // 
            // tb_mgmt_server_4_status
            // 
            this.tb_mgmt_server_4_status.Location = new System.Drawing.Point(175, 224);
            this.tb_mgmt_server_4_status.Name = "tb_mgmt_server_4_status";
            this.tb_mgmt_server_4_status.ReadOnly = true;
            this.tb_mgmt_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_mgmt_server_4_status.TabIndex = 68;
            this.tb_mgmt_server_4_status.Text = NEVER_REQ;
            this.tb_mgmt_server_4_status.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 201);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 66;
            this.label8.Text = "Mgmt Authentication Server 3:";
            this.label8.Visible = false;
            // 
            // tb_mgmt_server_3_time_since_last_req
            // 
            this.tb_mgmt_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 198);
            this.tb_mgmt_server_3_time_since_last_req.Name = "tb_mgmt_server_3_time_since_last_req";
            this.tb_mgmt_server_3_time_since_last_req.ReadOnly = true;
            this.tb_mgmt_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_mgmt_server_3_time_since_last_req.TabIndex = 65;
            this.tb_mgmt_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_mgmt_server_3_time_since_last_req.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(344, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 13);
            this.label9.TabIndex = 67;
            this.label9.Text = "Time since last request:";
            this.label9.Visible = false;
            // 
            // tb_mgmt_server_3_status
            // 
            this.tb_mgmt_server_3_status.Location = new System.Drawing.Point(175, 198);
            this.tb_mgmt_server_3_status.Name = "tb_mgmt_server_3_status";
            this.tb_mgmt_server_3_status.ReadOnly = true;
            this.tb_mgmt_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_mgmt_server_3_status.TabIndex = 64;
            this.tb_mgmt_server_3_status.Text = NEVER_REQ;
            this.tb_mgmt_server_3_status.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Global Authentication Server 4:";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Global Authentication Server 3:";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(344, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Time since last request:";
            this.label4.Visible = false;
            // 
            // tb_auth_server_4_time_since_last_req
            // 
            this.tb_auth_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 104);
            this.tb_auth_server_4_time_since_last_req.Name = "tb_auth_server_4_time_since_last_req";
            this.tb_auth_server_4_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_4_time_since_last_req.TabIndex = 59;
            this.tb_auth_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_auth_server_4_time_since_last_req.Visible = false;
            // 
            // tb_auth_server_3_status
            // 
            this.tb_auth_server_3_status.Location = new System.Drawing.Point(175, 78);
            this.tb_auth_server_3_status.Name = "tb_auth_server_3_status";
            this.tb_auth_server_3_status.ReadOnly = true;
            this.tb_auth_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_3_status.TabIndex = 56;
            this.tb_auth_server_3_status.Text = NEVER_REQ;
            this.tb_auth_server_3_status.Visible = false;
            // 
            // tb_auth_server_3_time_since_last_req
            // 
            this.tb_auth_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 78);
            this.tb_auth_server_3_time_since_last_req.Name = "tb_auth_server_3_time_since_last_req";
            this.tb_auth_server_3_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_3_time_since_last_req.TabIndex = 57;
            this.tb_auth_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            this.tb_auth_server_3_time_since_last_req.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 60;
            this.label5.Text = "Time since last request:";
            this.label5.Visible = false;
            // 
            // tb_auth_server_4_status
            // 
            this.tb_auth_server_4_status.Location = new System.Drawing.Point(175, 104);
            this.tb_auth_server_4_status.Name = "tb_auth_server_4_status";
            this.tb_auth_server_4_status.ReadOnly = true;
            this.tb_auth_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_4_status.TabIndex = 58;
            this.tb_auth_server_4_status.Text = NEVER_REQ;
            this.tb_auth_server_4_status.Visible = false;
            // 
            // label_mgmt_server_2_status
            // 
            this.label_mgmt_server_2_status.AutoSize = true;
            this.label_mgmt_server_2_status.Location = new System.Drawing.Point(6, 175);
            this.label_mgmt_server_2_status.Name = "label_mgmt_server_2_status";
            this.label_mgmt_server_2_status.Size = new System.Drawing.Size(150, 13);
            this.label_mgmt_server_2_status.TabIndex = 54;
            this.label_mgmt_server_2_status.Text = "Mgmt Authentication Server 2:";
            // 
            // tb_mgmt_server_2_time_since_last_req
            // 
            this.tb_mgmt_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 172);
            this.tb_mgmt_server_2_time_since_last_req.Name = "tb_mgmt_server_2_time_since_last_req";
            this.tb_mgmt_server_2_time_since_last_req.ReadOnly = true;
            this.tb_mgmt_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_mgmt_server_2_time_since_last_req.TabIndex = 53;
            this.tb_mgmt_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // label_mgmt_server_2_time_since_last_req
            // 
            this.label_mgmt_server_2_time_since_last_req.AutoSize = true;
            this.label_mgmt_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 176);
            this.label_mgmt_server_2_time_since_last_req.Name = "label_mgmt_server_2_time_since_last_req";
            this.label_mgmt_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_mgmt_server_2_time_since_last_req.TabIndex = 55;
            this.label_mgmt_server_2_time_since_last_req.Text = "Time since last request:";
            // 
            // tb_mgmt_server_2_status
            // 
            this.tb_mgmt_server_2_status.Location = new System.Drawing.Point(175, 172);
            this.tb_mgmt_server_2_status.Name = "tb_mgmt_server_2_status";
            this.tb_mgmt_server_2_status.ReadOnly = true;
            this.tb_mgmt_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_mgmt_server_2_status.TabIndex = 52;
            this.tb_mgmt_server_2_status.Text = NEVER_REQ;
            // 
            // label_mgmt_server_1_status
            // 
            this.label_mgmt_server_1_status.AutoSize = true;
            this.label_mgmt_server_1_status.Location = new System.Drawing.Point(6, 149);
            this.label_mgmt_server_1_status.Name = "label_mgmt_server_1_status";
            this.label_mgmt_server_1_status.Size = new System.Drawing.Size(150, 13);
            this.label_mgmt_server_1_status.TabIndex = 50;
            this.label_mgmt_server_1_status.Text = "Mgmt Authentication Server 1:";
            // 
            // tb_mgmt_server_1_time_since_last_req
            // 
            this.tb_mgmt_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 146);
            this.tb_mgmt_server_1_time_since_last_req.Name = "tb_mgmt_server_1_time_since_last_req";
            this.tb_mgmt_server_1_time_since_last_req.ReadOnly = true;
            this.tb_mgmt_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_mgmt_server_1_time_since_last_req.TabIndex = 49;
            this.tb_mgmt_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // label_mgmt_server_1_time_since_last_req
            // 
            this.label_mgmt_server_1_time_since_last_req.AutoSize = true;
            this.label_mgmt_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 150);
            this.label_mgmt_server_1_time_since_last_req.Name = "label_mgmt_server_1_time_since_last_req";
            this.label_mgmt_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_mgmt_server_1_time_since_last_req.TabIndex = 51;
            this.label_mgmt_server_1_time_since_last_req.Text = "Time since last request:";
            // 
            // tb_mgmt_server_1_status
            // 
            this.tb_mgmt_server_1_status.Location = new System.Drawing.Point(175, 146);
            this.tb_mgmt_server_1_status.Name = "tb_mgmt_server_1_status";
            this.tb_mgmt_server_1_status.ReadOnly = true;
            this.tb_mgmt_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_mgmt_server_1_status.TabIndex = 48;
            this.tb_mgmt_server_1_status.Text = NEVER_REQ;
            // 
            // label_auth_server_2_status
            // 
            this.label_auth_server_2_status.AutoSize = true;
            this.label_auth_server_2_status.Location = new System.Drawing.Point(6, 55);
            this.label_auth_server_2_status.Name = "label_auth_server_2_status";
            this.label_auth_server_2_status.Size = new System.Drawing.Size(154, 13);
            this.label_auth_server_2_status.TabIndex = 47;
            this.label_auth_server_2_status.Text = "Global Authentication Server 2:";
            // 
            // tb_acc_server_2_time_since_last_req
            // 
            this.tb_acc_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 289);
            this.tb_acc_server_2_time_since_last_req.Name = "tb_acc_server_2_time_since_last_req";
            this.tb_acc_server_2_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_2_time_since_last_req.TabIndex = 11;
            this.tb_acc_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // label_auth_server_1_status
            // 
            this.label_auth_server_1_status.AutoSize = true;
            this.label_auth_server_1_status.Location = new System.Drawing.Point(6, 29);
            this.label_auth_server_1_status.Name = "label_auth_server_1_status";
            this.label_auth_server_1_status.Size = new System.Drawing.Size(154, 13);
            this.label_auth_server_1_status.TabIndex = 47;
            this.label_auth_server_1_status.Text = "Global Authentication Server 1:";
            // 
            // tb_acc_server_1_time_since_last_req
            // 
            this.tb_acc_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 263);
            this.tb_acc_server_1_time_since_last_req.Name = "tb_acc_server_1_time_since_last_req";
            this.tb_acc_server_1_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_1_time_since_last_req.TabIndex = 9;
            this.tb_acc_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // label_auth_server_1_time_since_last_req
            // 
            this.label_auth_server_1_time_since_last_req.AutoSize = true;
            this.label_auth_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 30);
            this.label_auth_server_1_time_since_last_req.Name = "label_auth_server_1_time_since_last_req";
            this.label_auth_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_1_time_since_last_req.TabIndex = 47;
            this.label_auth_server_1_time_since_last_req.Text = "Time since last request:";
            // 
            // tb_auth_server_2_time_since_last_req
            // 
            this.tb_auth_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 52);
            this.tb_auth_server_2_time_since_last_req.Name = "tb_auth_server_2_time_since_last_req";
            this.tb_auth_server_2_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_2_time_since_last_req.TabIndex = 7;
            this.tb_auth_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // tb_auth_server_1_status
            // 
            this.tb_auth_server_1_status.Location = new System.Drawing.Point(175, 26);
            this.tb_auth_server_1_status.Name = "tb_auth_server_1_status";
            this.tb_auth_server_1_status.ReadOnly = true;
            this.tb_auth_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_1_status.TabIndex = 4;
            this.tb_auth_server_1_status.Text = "FW V3.40 or higher required";
            // 
            // tb_auth_server_1_time_since_last_req
            // 
            this.tb_auth_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 26);
            this.tb_auth_server_1_time_since_last_req.Name = "tb_auth_server_1_time_since_last_req";
            this.tb_auth_server_1_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_1_time_since_last_req.TabIndex = 5;
            this.tb_auth_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            // 
            // label_acc_server_1_status
            // 
            this.label_acc_server_1_status.AutoSize = true;
            this.label_acc_server_1_status.Location = new System.Drawing.Point(6, 266);
            this.label_acc_server_1_status.Name = "label_acc_server_1_status";
            this.label_acc_server_1_status.Size = new System.Drawing.Size(107, 13);
            this.label_acc_server_1_status.TabIndex = 47;
            this.label_acc_server_1_status.Text = "Accounting Server 1:";
            // 
            // tb_acc_server_2_status
            // 
            this.tb_acc_server_2_status.Location = new System.Drawing.Point(175, 289);
            this.tb_acc_server_2_status.Name = "tb_acc_server_2_status";
            this.tb_acc_server_2_status.ReadOnly = true;
            this.tb_acc_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_2_status.TabIndex = 10;
            this.tb_acc_server_2_status.Text = NEVER_REQ;
            // 
            // label_auth_server_2_time_since_last_req
            // 
            this.label_auth_server_2_time_since_last_req.AutoSize = true;
            this.label_auth_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 56);
            this.label_auth_server_2_time_since_last_req.Name = "label_auth_server_2_time_since_last_req";
            this.label_auth_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_2_time_since_last_req.TabIndex = 47;
            this.label_auth_server_2_time_since_last_req.Text = "Time since last request:";
            // 
            // label_acc_server_2_time_since_last_req
            // 
            this.label_acc_server_2_time_since_last_req.AutoSize = true;
            this.label_acc_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 293);
            this.label_acc_server_2_time_since_last_req.Name = "label_acc_server_2_time_since_last_req";
            this.label_acc_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_2_time_since_last_req.TabIndex = 47;
            this.label_acc_server_2_time_since_last_req.Text = "Time since last request:";
            // 
            // label_acc_server_2_status
            // 
            this.label_acc_server_2_status.AutoSize = true;
            this.label_acc_server_2_status.Location = new System.Drawing.Point(6, 292);
            this.label_acc_server_2_status.Name = "label_acc_server_2_status";
            this.label_acc_server_2_status.Size = new System.Drawing.Size(107, 13);
            this.label_acc_server_2_status.TabIndex = 47;
            this.label_acc_server_2_status.Text = "Accounting Server 2:";
            // 
            // tb_acc_server_1_status
            // 
            this.tb_acc_server_1_status.Location = new System.Drawing.Point(175, 263);
            this.tb_acc_server_1_status.Name = "tb_acc_server_1_status";
            this.tb_acc_server_1_status.ReadOnly = true;
            this.tb_acc_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_1_status.TabIndex = 8;
            this.tb_acc_server_1_status.Text = NEVER_REQ;
            // 
            // tb_auth_server_2_status
            // 
            this.tb_auth_server_2_status.Location = new System.Drawing.Point(175, 52);
            this.tb_auth_server_2_status.Name = "tb_auth_server_2_status";
            this.tb_auth_server_2_status.ReadOnly = true;
            this.tb_auth_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_2_status.TabIndex = 6;
            this.tb_auth_server_2_status.Text = NEVER_REQ;
            // 
            // label_acc_server_1_time_since_last_req
            // 
            this.label_acc_server_1_time_since_last_req.AutoSize = true;
            this.label_acc_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 267);
            this.label_acc_server_1_time_since_last_req.Name = "label_acc_server_1_time_since_last_req";
            this.label_acc_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_1_time_since_last_req.TabIndex = 47;
            this.label_acc_server_1_time_since_last_req.Text = "Time since last request:";
            // 
            // TabPage_RadiusState
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxRADIUSServerState);
            this.Name = "TabPage_RadiusState";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(672, 664);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBoxRADIUSServerState.ResumeLayout(false);
            this.groupBoxRADIUSServerState.PerformLayout();
            this.ResumeLayout(false);

        }
       
        #endregion

        private Label label1;
        private common.FWFGrid gridState;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyMAC0ToolStripMenuItem;
        private ToolStripMenuItem copyMAC0ToolStripMenuItem1;
        private ToolStripMenuItem copyMAC0ToolStripMenuItem2;
        private GroupBox groupBoxRADIUSServerState;
        private Label label_mgmt_server_2_status;
        private TextBox tb_mgmt_server_2_time_since_last_req;
        private Label label_mgmt_server_2_time_since_last_req;
        private TextBox tb_mgmt_server_2_status;
        private Label label_mgmt_server_1_status;
        private TextBox tb_mgmt_server_1_time_since_last_req;
        private Label label_mgmt_server_1_time_since_last_req;
        private TextBox tb_mgmt_server_1_status;
        private Label label_auth_server_2_status;
        private TextBox tb_acc_server_2_time_since_last_req;
        private Label label_auth_server_1_status;
        private TextBox tb_acc_server_1_time_since_last_req;
        private Label label_auth_server_1_time_since_last_req;
        private TextBox tb_auth_server_2_time_since_last_req;
        private TextBox tb_auth_server_1_status;
        private TextBox tb_auth_server_1_time_since_last_req;
        private Label label_acc_server_1_status;
        private TextBox tb_acc_server_2_status;
        private Label label_auth_server_2_time_since_last_req;
        private Label label_acc_server_2_time_since_last_req;
        private Label label_acc_server_2_status;
        private TextBox tb_acc_server_1_status;
        private TextBox tb_auth_server_2_status;
        private Label label_acc_server_1_time_since_last_req;
        private TextBox tb_acc_server_4_time_since_last_req;
        private TextBox tb_acc_server_3_time_since_last_req;
        private Label label10;
        private TextBox tb_acc_server_4_status;
        private Label label11;
        private Label label12;
        private TextBox tb_acc_server_3_status;
        private Label label13;
        private Label label6;
        private TextBox tb_mgmt_server_4_time_since_last_req;
        private Label label7;
        private TextBox tb_mgmt_server_4_status;
        private Label label8;
        private TextBox tb_mgmt_server_3_time_since_last_req;
        private Label label9;
        private TextBox tb_mgmt_server_3_status;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tb_auth_server_4_time_since_last_req;
        private TextBox tb_auth_server_3_status;
        private TextBox tb_auth_server_3_time_since_last_req;
        private Label label5;
        private TextBox tb_auth_server_4_status;
    }
}
