using System.Windows.Forms;
using System.Drawing;
using NORVIDOR.gui.common;
namespace NORVIDOR.gui.Editor
{
	partial class TabPage_PoEState : NORVIDOR.gui.common.MyTabPage
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tb_RefreshInterval = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label_waitmsg = new System.Windows.Forms.Label();
			this.btn_Refresh = new System.Windows.Forms.Button();
			this.gridState = new NORVIDOR.gui.common.FWFGrid();
			this.tb_input_poe_power = new System.Windows.Forms.TextBox();
			this.label_input_poe_power = new System.Windows.Forms.Label();
			this.tb_input_poe_voltage = new System.Windows.Forms.TextBox();
			this.label_input_poe_voltage = new System.Windows.Forms.Label();
			this.label_SwitchOffline = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb_RefreshInterval
			// 
			this.tb_RefreshInterval.Location = new System.Drawing.Point(146, 9);
			this.tb_RefreshInterval.Name = "tb_RefreshInterval";
			this.tb_RefreshInterval.ReadOnly = true;
			this.tb_RefreshInterval.Size = new System.Drawing.Size(52, 20);
			this.tb_RefreshInterval.TabIndex = 21;
			this.tb_RefreshInterval.Text = "5";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 23);
			this.label2.TabIndex = 35;
			this.label2.Text = "Refresh interval (seconds):";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_waitmsg
			// 
			this.label_waitmsg.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label_waitmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_waitmsg.Location = new System.Drawing.Point(11, 55);
			this.label_waitmsg.Name = "label_waitmsg";
			this.label_waitmsg.Size = new System.Drawing.Size(272, 56);
			this.label_waitmsg.TabIndex = 33;
			this.label_waitmsg.Text = "Requesting status. Please wait...";
			this.label_waitmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_Refresh
			// 
			this.btn_Refresh.Location = new System.Drawing.Point(204, 7);
			this.btn_Refresh.Name = "btn_Refresh";
			this.btn_Refresh.Size = new System.Drawing.Size(109, 23);
			this.btn_Refresh.TabIndex = 22;
			this.btn_Refresh.Text = "Manual Refresh";
			this.btn_Refresh.Click += new System.EventHandler(this.BtnRefreshClick);
			// 
			// gridState
			// 
			this.gridState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridState.DefaultEditCell = false;
			this.gridState.Location = new System.Drawing.Point(6, 19);
			this.gridState.Name = "gridState";
			this.gridState.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.gridState.SelectionMode = SourceGrid.GridSelectionMode.Row;
			this.gridState.Size = new System.Drawing.Size(641, 287);
			this.gridState.SortedColumnName = "";
			this.gridState.TabIndex = 43;
			this.gridState.TabStop = true;
			this.gridState.ToolTipText = "";
			// 
			// tb_input_poe_power
			// 
			this.tb_input_poe_power.Location = new System.Drawing.Point(143, 55);
			this.tb_input_poe_power.Name = "tb_input_poe_power";
			this.tb_input_poe_power.ReadOnly = true;
			this.tb_input_poe_power.Size = new System.Drawing.Size(40, 20);
			this.tb_input_poe_power.TabIndex = 45;
			// 
			// label_input_poe_power
			// 
			this.label_input_poe_power.Location = new System.Drawing.Point(8, 54);
			this.label_input_poe_power.Name = "label_input_poe_power";
			this.label_input_poe_power.Size = new System.Drawing.Size(144, 23);
			this.label_input_poe_power.TabIndex = 48;
			this.label_input_poe_power.Text = "Power Consumption (W):";
			this.label_input_poe_power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_input_poe_voltage
			// 
			this.tb_input_poe_voltage.Location = new System.Drawing.Point(143, 27);
			this.tb_input_poe_voltage.Name = "tb_input_poe_voltage";
			this.tb_input_poe_voltage.ReadOnly = true;
			this.tb_input_poe_voltage.Size = new System.Drawing.Size(40, 20);
			this.tb_input_poe_voltage.TabIndex = 46;
			// 
			// label_input_poe_voltage
			// 
			this.label_input_poe_voltage.Location = new System.Drawing.Point(8, 26);
			this.label_input_poe_voltage.Name = "label_input_poe_voltage";
			this.label_input_poe_voltage.Size = new System.Drawing.Size(120, 23);
			this.label_input_poe_voltage.TabIndex = 47;
			this.label_input_poe_voltage.Text = "Input Voltage (V):";
			this.label_input_poe_voltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_SwitchOffline
			// 
			this.label_SwitchOffline.AutoSize = true;
			this.label_SwitchOffline.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SwitchOffline.ForeColor = System.Drawing.Color.Red;
			this.label_SwitchOffline.Location = new System.Drawing.Point(195, 0);
			this.label_SwitchOffline.Name = "label_SwitchOffline";
			this.label_SwitchOffline.Size = new System.Drawing.Size(264, 16);
			this.label_SwitchOffline.TabIndex = 49;
			this.label_SwitchOffline.Text = "Offline: No response from Device";
			this.label_SwitchOffline.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label_input_poe_voltage);
			this.groupBox1.Controls.Add(this.tb_input_poe_voltage);
			this.groupBox1.Controls.Add(this.tb_input_poe_power);
			this.groupBox1.Controls.Add(this.label_input_poe_power);
			this.groupBox1.Location = new System.Drawing.Point(8, 357);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(653, 100);
			this.groupBox1.TabIndex = 50;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Power Supply State";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.gridState);
			this.groupBox2.Controls.Add(this.label_waitmsg);
			this.groupBox2.Controls.Add(this.label_SwitchOffline);
			this.groupBox2.Location = new System.Drawing.Point(8, 38);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(653, 313);
			this.groupBox2.TabIndex = 51;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Port PoE State";
			// 
			// TabPage_PoEState
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tb_RefreshInterval);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_Refresh);
			this.Name = "TabPage_PoEState";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(672, 664);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private TextBox tb_RefreshInterval;
		private Label label2;
		private Label label_waitmsg;
		private Button btn_Refresh;
		private FWFGrid gridState;
		private TextBox tb_input_poe_power;
		private Label label_input_poe_power;
		private TextBox tb_input_poe_voltage;
		private Label label_input_poe_voltage;
		private Label label_SwitchOffline;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
	}
}
