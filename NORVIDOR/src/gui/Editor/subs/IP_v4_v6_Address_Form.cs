/*
 * Shows a small dialog where one IPv4 address, or an IPv4 or IPv6 address when the configuration
 * allows it, is typed and checked. The constructor reads a capability flag from the Cfg. InitRules
 * then sizes the text box, and InitValues fills in the current address, the label and the title;
 * both branch on ipv6_support, so they run after it is set. Save validates the text and, on
 * success, writes the canonical form into the public ip_address before closing. Cancel writes back
 * the value passed in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Net;
using System.Net.Sockets;
using RalreTra.Controller.Configuration;

namespace NORVIDOR.gui.Editor.subs
{
	/// <summary>
	/// Zusammenfassung für IP_v4_v6_Address.
	/// </summary>
	public class IP_v4_v6_Address_Form : System.Windows.Forms.Form
	{
        #region forms properties

        /// <summary>
        /// Set only in the constructor and false unless the capability check passes, so the form
        /// defaults to IPv4-only.
        /// </summary>
        private bool ipv6_support;
        public string ip_address = "";
        private string current_ip_address;

        #endregion

        #region devices

        private Panel panel1;
        private Label lb_ip;
        private Button bt_clear;
        private Button bt_cancel;
        private Button bt_apply;
        private TextBox tb_ip_address;
        private System.ComponentModel.IContainer components;

        #endregion

		public IP_v4_v6_Address_Form(ref Cfg cfg,string  current_ip_address )
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

            this.current_ip_address = current_ip_address;
            // This bit test on Global_Cap_9 must come before InitRules and InitValues, which both
            // depend on ipv6_support.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 16384u)) {
                this.ipv6_support = true;
            }
          
			InitRules();
			InitValues();
		}


		 

		
		private void InitRules(){
          
            if (this.ipv6_support)
            {
                // 39 fits the longest uncompressed IPv6 text: eight groups of four hex digits plus
                // seven colons, 8*4+7 = 39.
                this.tb_ip_address.MaxLength = 39;
            }
            else
            {
                this.tb_ip_address.MaxLength = 15;
            }
		}
		private void InitValues(){
            this.tb_ip_address.Text = this.current_ip_address;
          
            if (!ipv6_support)
            {
                lb_ip.Text="IPv4 Address:";
                // The format string has no placeholders, so the title is just this literal text
                // and the extra arguments do not appear in it.
                this.Text = string.Format("IPv4 Setup", Text, RalreTra.Controller.Resources.Resources.ToolName);
            }
            else
            {
                lb_ip.Text = "IPv4 or IPv6 Address:";
                this.Text = string.Format("IPv4 / IPv6 Setup", Text, RalreTra.Controller.Resources.Resources.ToolName);
            }
		}
		private void IP_v4_v6_Address_Form_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Bestätigung der Eingabe
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_apply_Click(object sender, System.EventArgs e)
		{
			if(lb_ip.Text == "")
			{
				this.ip_address = "0.0.0.0";
				Close();
			}
			else
			{
				IPAddress IPAddress ;

				// TryParse accepts both families, so the check below is what limits an IPv4-only
				// device to IPv4.
				if(IPAddress.TryParse( this.tb_ip_address.Text , out IPAddress))
				{
					if(!ipv6_support && IPAddress.AddressFamily == AddressFamily.InterNetworkV6)
					{
						NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This device only supports IPv4" );
						return;

					}
					if(IPAddress.AddressFamily == AddressFamily.InterNetwork)
					{

                        if (this.tb_ip_address.Text != IPAddress.ToString())
						{
							NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 Address"); 
							return;
						}

						this.ip_address = IPAddress.ToString();
						Close();
					}
					else
					{
						// IPv6 text is saved in canonical form, so "2001:0db8:0:0::1" is stored as
						// "2001:db8::1".
						this.ip_address = IPAddress.ToString();
						Close();
					}


				}
				else
				{
					if(this.tb_ip_address.Text == "")
					{
						this.ip_address = "0.0.0.0";
						Close();
					}
					else
					{
						// Invalid text only shows an error; the form stays open and ip_address
						// keeps its value.
						if(ipv6_support)
						{
							NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 / IPv6 Address" );
						}
						else
						{
							NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 Address" );
						}



					}
				}

			}
		}
		/// <summary>
		/// Löschung der Eingabe
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_clear_Click(object sender, System.EventArgs e)
		{
			this.tb_ip_address.Clear();
		}
		/// <summary>
		/// Abbruch der Eingabe
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			// Restores the address given to the constructor, so the caller gets back exactly what
			// it passed in.
			this.ip_address = this.current_ip_address;
			Close();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IP_v4_v6_Address_Form));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_ip = new System.Windows.Forms.Label();
            this.bt_clear = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_apply = new System.Windows.Forms.Button();
            this.tb_ip_address = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_ip);
            this.panel1.Controls.Add(this.bt_clear);
            this.panel1.Controls.Add(this.bt_cancel);
            this.panel1.Controls.Add(this.bt_apply);
            this.panel1.Controls.Add(this.tb_ip_address);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(449, 75);
            this.panel1.TabIndex = 66;
            // 
            // lb_ip
            // 
            this.lb_ip.Location = new System.Drawing.Point(11, 9);
            this.lb_ip.Name = "lb_ip";
            this.lb_ip.Size = new System.Drawing.Size(144, 23);
            this.lb_ip.TabIndex = 70;
            this.lb_ip.Text = "lb_text";
            this.lb_ip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_clear
            // 
            this.bt_clear.Location = new System.Drawing.Point(304, 43);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(113, 23);
            this.bt_clear.TabIndex = 69;
            this.bt_clear.Text = "Clear";
            this.bt_clear.UseVisualStyleBackColor = true;
            this.bt_clear.Click += new System.EventHandler(this.bt_clear_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(161, 43);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(113, 23);
            this.bt_cancel.TabIndex = 68;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_apply
            // 
            this.bt_apply.Location = new System.Drawing.Point(11, 43);
            this.bt_apply.Name = "bt_apply";
            this.bt_apply.Size = new System.Drawing.Size(113, 23);
            this.bt_apply.TabIndex = 67;
            this.bt_apply.Text = "Save";
            this.bt_apply.UseVisualStyleBackColor = true;
            this.bt_apply.Click += new System.EventHandler(this.bt_apply_Click);
            // 
            // tb_ip_address
            // 
            this.tb_ip_address.Location = new System.Drawing.Point(161, 11);
            this.tb_ip_address.Name = "tb_ip_address";
            this.tb_ip_address.Size = new System.Drawing.Size(277, 20);
            this.tb_ip_address.TabIndex = 66;
            // 
            // IP_v4_v6_Address_Form
            // 
            this.AcceptButton = this.bt_apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(449, 75);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IP_v4_v6_Address_Form";
            this.Text = "IP_v4_v6_Address_Form";
            this.Load += new System.EventHandler(this.IP_v4_v6_Address_Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }


		#endregion

      
	}
}
