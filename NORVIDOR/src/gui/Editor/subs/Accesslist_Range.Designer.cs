using System;
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using System.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
	/// <summary>
	/// Summary description for Accesslist_Range.
	/// </summary>
	partial class Accesslist_Range
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cb_Select;
		private System.Windows.Forms.Button bt_Accept;
		private System.Windows.Forms.Button bt_Delete;
		private System.Windows.Forms.Button bt_Cancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;
		private IPAddressControl ipAddressControl_Start;
		private IPAddressControl ipAddressControl_End;
		private Panel panel1;
		private Converter converter;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Accesslist_Range));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ipAddressControl_End = new NORVIDOR.gui.common.IPAddressControl();
			this.ipAddressControl_Start = new NORVIDOR.gui.common.IPAddressControl();
			this.cb_Select = new System.Windows.Forms.CheckBox();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Delete = new System.Windows.Forms.Button();
			this.bt_Accept = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ipAddressControl_End);
			this.panel1.Controls.Add(this.ipAddressControl_Start);
			this.panel1.Controls.Add(this.cb_Select);
			this.panel1.Controls.Add(this.bt_Cancel);
			this.panel1.Controls.Add(this.bt_Delete);
			this.panel1.Controls.Add(this.bt_Accept);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(279, 151);
			this.panel1.TabIndex = 6;
			// 
			// ipAddressControl_End
			// 
			this.ipAddressControl_End.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.ipAddressControl_End.Location = new System.Drawing.Point(122, 56);
			this.ipAddressControl_End.MaxLength = 15;
			this.ipAddressControl_End.Name = "ipAddressControl_End";
			this.ipAddressControl_End.Size = new System.Drawing.Size(150, 20);
			this.ipAddressControl_End.TabIndex = 8;
			this.ipAddressControl_End.Text = "0.0.0.0";
			this.ipAddressControl_End.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressControl_End.TextAsIPAddress")));
			this.ipAddressControl_End.TextAsIPAddressNumber = ((uint)(0u));
			// 
			// ipAddressControl_Start
			// 
			this.ipAddressControl_Start.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.ipAddressControl_Start.Location = new System.Drawing.Point(122, 16);
			this.ipAddressControl_Start.MaxLength = 15;
			this.ipAddressControl_Start.Name = "ipAddressControl_Start";
			this.ipAddressControl_Start.Size = new System.Drawing.Size(150, 20);
			this.ipAddressControl_Start.TabIndex = 6;
			this.ipAddressControl_Start.Text = "0.0.0.0";
			this.ipAddressControl_Start.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressControl_Start.TextAsIPAddress")));
			this.ipAddressControl_Start.TextAsIPAddressNumber = ((uint)(0u));
			// 
			// cb_Select
			// 
			this.cb_Select.Location = new System.Drawing.Point(10, 80);
			this.cb_Select.Name = "cb_Select";
			this.cb_Select.Size = new System.Drawing.Size(160, 24);
			this.cb_Select.TabIndex = 10;
			this.cb_Select.Text = "Select Devices in List?";
			this.cb_Select.Visible = false;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.CausesValidation = false;
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.Location = new System.Drawing.Point(193, 112);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
			this.bt_Cancel.TabIndex = 13;
			this.bt_Cancel.Text = "Cancel";
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// bt_Delete
			// 
			this.bt_Delete.Location = new System.Drawing.Point(105, 112);
			this.bt_Delete.Name = "bt_Delete";
			this.bt_Delete.Size = new System.Drawing.Size(75, 23);
			this.bt_Delete.TabIndex = 12;
			this.bt_Delete.Text = "Delete Entry";
			this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
			// 
			// bt_Accept
			// 
			this.bt_Accept.Location = new System.Drawing.Point(17, 112);
			this.bt_Accept.Name = "bt_Accept";
			this.bt_Accept.Size = new System.Drawing.Size(75, 23);
			this.bt_Accept.TabIndex = 11;
			this.bt_Accept.Text = "Accept";
			this.bt_Accept.Click += new System.EventHandler(this.bt_Accept_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "End IP Address:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "Start IP Address:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Accesslist_Range
			// 
			this.AcceptButton = this.bt_Accept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(279, 151);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Accesslist_Range";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Accesslist IP Address Range";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
