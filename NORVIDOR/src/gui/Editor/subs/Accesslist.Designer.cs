namespace NORVIDOR.gui.Editor.subs
{
	/// <summary>
	/// Summary description for Accesslist.
	/// </summary>
	partial class Accesslist
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Accesslist));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label_Table_Descr = new System.Windows.Forms.Label();
			this.grid = new NORVIDOR.gui.common.FWFGrid();
			this.bt_Add = new System.Windows.Forms.Button();
			this.bt_delete = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_Save = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label_Table_Descr);
			this.panel1.Controls.Add(this.grid);
			this.panel1.Controls.Add(this.bt_Add);
			this.panel1.Controls.Add(this.bt_delete);
			this.panel1.Controls.Add(this.bt_cancel);
			this.panel1.Controls.Add(this.bt_Save);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(4, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(362, 496);
			this.panel1.TabIndex = 4;
			// 
			// label_Table_Descr
			// 
			this.label_Table_Descr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Table_Descr.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label_Table_Descr.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label_Table_Descr.Location = new System.Drawing.Point(0, 2);
			this.label_Table_Descr.Name = "label_Table_Descr";
			this.label_Table_Descr.Size = new System.Drawing.Size(363, 23);
			this.label_Table_Descr.TabIndex = 85;
			this.label_Table_Descr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grid.DefaultEditCell = false;
			this.grid.Location = new System.Drawing.Point(0, 26);
			this.grid.Name = "grid";
			this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			this.grid.Size = new System.Drawing.Size(363, 439);
			this.grid.SortedColumnName = "";
			this.grid.TabIndex = 84;
			this.grid.TabStop = true;
			this.grid.ToolTipText = "";
			// 
			// bt_Add
			// 
			this.bt_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_Add.Location = new System.Drawing.Point(102, 471);
			this.bt_Add.Name = "bt_Add";
			this.bt_Add.Size = new System.Drawing.Size(75, 23);
			this.bt_Add.TabIndex = 80;
			this.bt_Add.Text = "Add";
			this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
			// 
			// bt_delete
			// 
			this.bt_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_delete.Location = new System.Drawing.Point(185, 471);
			this.bt_delete.Name = "bt_delete";
			this.bt_delete.Size = new System.Drawing.Size(75, 23);
			this.bt_delete.TabIndex = 81;
			this.bt_delete.Text = "Delete All";
			this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
			// 
			// bt_cancel
			// 
			this.bt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_cancel.Location = new System.Drawing.Point(268, 471);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(75, 23);
			this.bt_cancel.TabIndex = 83;
			this.bt_cancel.Text = "Cancel";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_Save
			// 
			this.bt_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bt_Save.Location = new System.Drawing.Point(19, 471);
			this.bt_Save.Name = "bt_Save";
			this.bt_Save.Size = new System.Drawing.Size(75, 23);
			this.bt_Save.TabIndex = 82;
			this.bt_Save.Text = "Save";
			this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
			// 
			// Accesslist
			// 
			this.AcceptButton = this.bt_Save;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bt_cancel;
			this.ClientSize = new System.Drawing.Size(370, 504);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Accesslist";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Accesslist";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
