/*
 * Asks for the target address of a ping, accepting IPv4 or, when the configuration allows it,
 * IPv6, and returns it as a parsed IPAddress. The constructor sets ipv6_support from the Cfg, then
 * InitRules sets the text box length and InitValues fills the label, title and given address.
 * start_ping validates the text, sets ip_address and isipv6, and closes. DialogResult carries the
 * outcome: OK when input is accepted, None to keep the dialog open after an error. The title bar
 * has no close box, and Cancel or Esc return IPAddress.Any with DialogResult.Cancel.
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
	/// Zusammenfassung für Ping_IP_v4_v6.
	/// </summary>
	public class Ping_IP_v4_v6_Form : System.Windows.Forms.Form
	{
        #region forms properties

        private bool ipv6_support;
        /// <summary>
        /// Defaults to IPAddress.Any, which is also what an empty entry and Cancel return.
        /// </summary>
        public IPAddress ip_address = IPAddress.Any;
        /// <summary>
        /// Written only when an address was parsed: false for IPv4, true for IPv6. An empty entry
        /// or Cancel leaves it as it was.
        /// </summary>
        public bool isipv6;

        #endregion

        #region devices
        private Panel panel1;
        private Label lb_ip;
        private Button bt_cancel;
        private Button bt_start_ping;
        private TextBox tb_ip_address;
        private System.ComponentModel.IContainer components;
        #endregion

        public Ping_IP_v4_v6_Form(ref Cfg cfg , IPAddress ipAdress)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            // This bit test on Global_Cap_9 must come before InitRules and InitValues, which both
            // depend on ipv6_support.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 16384u))
            {
                this.ipv6_support = true;
            }
            InitRules();
            InitValues(ipAdress);
        }
		 

		
		private void InitRules(){
			if(this.ipv6_support)
			{
				tb_ip_address.MaxLength = 39;
			}
			else
			{
				tb_ip_address.MaxLength = 15;
			}
		}
		private void InitValues(IPAddress ipAdress){

			if(!ipv6_support)
			{
				lb_ip.Text="IPv4 Address:";
				// The format string has no placeholders, so the title is only the literal text.
				this.Text = string.Format("IPv4 Setup", Text,RalreTra.Controller.Resources.Resources.ToolName);
            }
            else
            {
				lb_ip.Text = "IPv4 or IPv6 Address:";
				this.Text = string.Format("IPv4 / IPv6 Setup", Text, RalreTra.Controller.Resources.Resources.ToolName);
			}
			
            this.tb_ip_address.Text = ipAdress.ToString();
		}

		private void IP_v4_v6_Address_Form_Load(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}


		/// <summary>
		/// Bestätigung der Eingabe
		/// </summary>
        private void start_ping()
        {

            // OK is set first, and each error path below resets it to None so the modal dialog
            // stays open for correction.
            this.DialogResult = DialogResult.OK;
            if (lb_ip.Text == "")
            {
                // An empty label is treated like an empty entry: IPAddress.Any is returned with OK
                // still set.
                this.ip_address = System.Net.IPAddress.Any;
               
                Close();
            }
            else
            {
                IPAddress IPAddress;

                if (System.Net.IPAddress.TryParse(this.tb_ip_address.Text, out IPAddress))
                {
                    if (!ipv6_support && IPAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        this.DialogResult = DialogResult.None;
                        NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This device only supports IPv4");
                        return;

                    }
                    if (IPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {

                        if (this.tb_ip_address.Text != IPAddress.ToString())
                        {
                            this.DialogResult = DialogResult.None;
                            NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 Address");
                            return;
                        }

                        this.ip_address = IPAddress;
                        this.isipv6 = false;
                        Close();
                    }
                    else
                    {
                        // TryParse yields only IPv4 or IPv6 addresses, so reaching here means
                        // IPv6. On an IPv4-only device that case was already refused above.
                        this.ip_address = IPAddress;
                        this.isipv6 = true;
                        Close();
                    }


                }
                else
                {
                    // An empty box counts as accepted: ip_address becomes IPAddress.Any and
                    // DialogResult stays OK.
                    if (this.tb_ip_address.Text == "")
                    {
                        this.ip_address = System.Net.IPAddress.Any;
                       
                        Close();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.None;
                        if (ipv6_support)
                        {
                            NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 / IPv6 Address");
                        }
                        else
                        {
                            NORVIDOR.gui.common.MessageBoxes.ShowEntryError("This is not a valid Ipv4 Address");
                        }



                    }
                }

            }
        }


        private void bt_start_ping_Click(object sender, EventArgs e)
        {
         
            start_ping();

        }				
		/// <summary>
		/// Abbruch der Eingabe
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Resetting to Any stops a value from an earlier parse being read as a result after
			// Cancel.
			this.ip_address = System.Net.IPAddress.Any;
			Close();
		}

		private void tb_ip_address_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Return in the text box runs the same validation as the Start Ping button.
            if (e.KeyCode == Keys.Return)
            {
                start_ping();
            }
		}


		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base call runs
			// in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ping_IP_v4_v6_Form));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_ip = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_start_ping = new System.Windows.Forms.Button();
            this.tb_ip_address = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_ip);
            this.panel1.Controls.Add(this.bt_cancel);
            this.panel1.Controls.Add(this.bt_start_ping);
            this.panel1.Controls.Add(this.tb_ip_address);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 81);
            this.panel1.TabIndex = 71;
            // 
            // lb_ip
            // 
            this.lb_ip.Location = new System.Drawing.Point(15, 12);
            this.lb_ip.Name = "lb_ip";
            this.lb_ip.Size = new System.Drawing.Size(144, 23);
            this.lb_ip.TabIndex = 74;
            this.lb_ip.Text = "lb_text";
            this.lb_ip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(278, 46);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(113, 23);
            this.bt_cancel.TabIndex = 73;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_start_ping
            // 
            this.bt_start_ping.Location = new System.Drawing.Point(82, 46);
            this.bt_start_ping.Name = "bt_start_ping";
            this.bt_start_ping.Size = new System.Drawing.Size(113, 23);
            this.bt_start_ping.TabIndex = 72;
            this.bt_start_ping.Text = "Start Ping";
            this.bt_start_ping.UseVisualStyleBackColor = true;
            this.bt_start_ping.Click += new System.EventHandler(this.bt_start_ping_Click);
            // 
            // tb_ip_address
            // 
            this.tb_ip_address.Location = new System.Drawing.Point(165, 14);
            this.tb_ip_address.Name = "tb_ip_address";
            this.tb_ip_address.Size = new System.Drawing.Size(277, 20);
            this.tb_ip_address.TabIndex = 71;
            // 
            // Ping_IP_v4_v6_Form
            // 
            this.AcceptButton = this.bt_start_ping;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(456, 81);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Ping_IP_v4_v6_Form";
            this.Text = "Ping_IP_v4_v6_Form";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

       

    }
}
