/*
 * Modal dialog for entering one access-list range. The caller fills IpAddress_Start and
 * IpAddress_End, then calls ShowDialog. Accept returns OK only after the range passes validation,
 * Delete Entry returns No, and Cancel returns Cancel.
 */
using System;
using NORVIDOR.gui.common;
using System.Windows.Forms;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
	/// <summary>
	/// Summary description for Accesslist_Range.
	/// </summary>
	public partial class Accesslist_Range : Form
	{
		private uint _ipAddress_End = 0;
		private uint _ipAddress_Start = 0;
		public Accesslist_Range()
		{
			InitializeComponent();
			this.Text = string.Format(" {0} - {1}", this.Text, Resources.ToolName);
 
			this.CausesValidation = true;
			this.Load += new System.EventHandler(this.Accesslist_Range_Load);
			ipAddressControl_Start.Text = "0.0.0.0";
			ipAddressControl_End.Text = "0.0.0.0";
			converter = new Converter();
		}

		private void Accesslist_Range_Load(object sender, EventArgs e)
		{
			if (ipAddressControl_Start.Text == "0.0.0.0") 
			{
				bt_Delete.Enabled = false;
			}
		}

		public bool DeleteButtonVisible
		{
			get
			{
				return (bt_Delete.Visible);
			}
			set
			{
				bt_Delete.Visible = value;
			}
		}
		public string DialogText
		{
			get
			{
				return(Text);
			}
			set
			{
				Text = value;
			}
		}
		public string AcceptButtonText
		{
			get
			{
				return (bt_Accept.Text);
			}
			set
			{
				bt_Accept.Text = value;
			}
		}
		public bool SelectCheckBoxVisible
		{
			get
			{
				return(cb_Select.Visible);
			}
			set
			{
				cb_Select.Visible = value;
			}
		}
		public string IpAddress_Start
		{
			get
			{
				return(ipAddressControl_Start.Text);
			}
			set
			{
				// The numeric copy is taken from the control right after the text is set, so the
				// field and the control hold the same value.
				ipAddressControl_Start.Text = value;
				_ipAddress_Start = ipAddressControl_Start.TextAsIPAddressNumber;
			}
		}
		public string IpAddress_End
		{
			get
			{
				return(ipAddressControl_End.Text);
			}
			set
			{
				ipAddressControl_End.Text = value;
				_ipAddress_End = ipAddressControl_End.TextAsIPAddressNumber;
			}
		}

		/// <summary>
		/// Both values are read again from the controls because the user may have edited them. A
		/// start of 0 is rejected. An end of 0 means no end address and skips the order check.
		/// Otherwise the start number must not be greater than the end number. On failure the
		/// dialog stays open.
		/// </summary>
		private void bt_Accept_Click(object sender, EventArgs e)
		{
			bool okToClose = true;
			_ipAddress_Start = ipAddressControl_Start.TextAsIPAddressNumber;
			_ipAddress_End = ipAddressControl_End.TextAsIPAddressNumber;

			if (_ipAddress_Start == 0) 
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorStartIpAddress);
				okToClose = false;
			}
			else if (_ipAddress_End != 0)
			{
				if (_ipAddress_Start > _ipAddress_End) 
				{
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorStartIpAddressLowerEndIp);
					okToClose = false;
				}
			}
			if (okToClose == true)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void bt_Delete_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
			this.Close();
		}

		/// <summary>
		/// Left empty because bt_Cancel's DialogResult of Cancel already closes the modal dialog
		/// with Cancel.
		/// </summary>
		private void bt_Cancel_Click(object sender, EventArgs e)
		{
		}
	}
}
