/*
 * Shows the state of the RADIUS authentication, accounting and management-authentication servers
 * on a tab page. The constructor decides which rows are visible from capability bits in
 * cfg.cfg_Cap. RefreshState is stored as the page's refresh delegate and receives a list of state
 * responses: the first carries servers 1 and 2, and an optional second carries servers 3 and 4.
 * For each server, RefreshState passes the configured IPv4 and IPv6 addresses from cfg.cfg_Ext,
 * plus the reported status byte and time value, to the six-argument SetFields, which writes the
 * text and colours into that server's pair of text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using System.Net;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_RadiusState : common.MyTabPage
    {
        public TabPage_RadiusState(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Must run first, because it creates every control that the visibility assignments
            // below touch; moving those assignments above it would dereference null fields.
            InitializeComponent();
            // Wraps RefreshState in the base class's delegate type, so that it can later be
            // invoked with a list of responses.
            this.delegateRefreshState = new common.MyTabPage.DelegateRefreshState(this.RefreshState);
            
            // Bit 0x1000 of Global_Cap controls the whole group box; while the box is hidden,
            // every row inside it is hidden too, whatever the flags below say.
            this.groupBoxRADIUSServerState.Visible = Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 0x1000u);
            
            // Repeats the 0x1000 test from above with a direct mask and applies it to the
            // authentication rows for servers 1 and 2.
            bool global_auth_state_visiable = ((cfg.cfg_Cap.Global_Cap & 0x1000) != 0);
            this.label_auth_server_1_status.Visible = global_auth_state_visiable;
            this.label_auth_server_2_status.Visible = global_auth_state_visiable;
            this.label_auth_server_1_time_since_last_req.Visible = global_auth_state_visiable;
            this.label_auth_server_2_time_since_last_req.Visible = global_auth_state_visiable;
            this.tb_auth_server_1_status.Visible = global_auth_state_visiable;
            this.tb_auth_server_2_status.Visible = global_auth_state_visiable;
            this.tb_auth_server_1_time_since_last_req.Visible = global_auth_state_visiable;
            this.tb_auth_server_2_time_since_last_req.Visible = global_auth_state_visiable;

            // Accounting rows for servers 1 and 2 depend on a different word, bit 0x1 of
            // Global_Cap_2, so they can be hidden while the authentication rows are shown.
            bool global_acc_state_visiable = ((cfg.cfg_Cap.Global_Cap_2 & 0x1) != 0);
            this.label_acc_server_1_status.Visible = global_acc_state_visiable;
            this.label_acc_server_2_status.Visible = global_acc_state_visiable;
            this.label_acc_server_1_time_since_last_req.Visible = global_acc_state_visiable;
            this.label_acc_server_2_time_since_last_req.Visible = global_acc_state_visiable;
            this.tb_acc_server_1_status.Visible = global_acc_state_visiable;
            this.tb_acc_server_2_status.Visible = global_acc_state_visiable;
            this.tb_acc_server_1_time_since_last_req.Visible = global_acc_state_visiable;
            this.tb_acc_server_2_time_since_last_req.Visible = global_acc_state_visiable;

            // Management rows need two bits set together: 0x1000 in Global_Cap and 0x20 in
            // Global_Cap_5.
            bool global_mgmt_state_visiable = (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 0x1000u) &&
                                               Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_5, 0x20u));
            this.label_mgmt_server_1_status.Visible = global_mgmt_state_visiable;
            this.label_mgmt_server_2_status.Visible = global_mgmt_state_visiable;
            this.label_mgmt_server_1_time_since_last_req.Visible = global_mgmt_state_visiable;
            this.label_mgmt_server_2_time_since_last_req.Visible = global_mgmt_state_visiable;
            this.tb_mgmt_server_1_status.Visible = global_mgmt_state_visiable;
            this.tb_mgmt_server_2_status.Visible = global_mgmt_state_visiable;
            this.tb_mgmt_server_1_time_since_last_req.Visible = global_mgmt_state_visiable;
            this.tb_mgmt_server_2_time_since_last_req.Visible = global_mgmt_state_visiable;

            // RADIUS servers 3+4
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 0x800u))
            {
                // Rows for servers 3 and 4 of all three kinds start hidden in the designer. When
                // bit 0x800 of Global_Cap_9 is set, every one of them is shown, without checking
                // the per-kind bits used above for servers 1 and 2.
                this.label2.Visible = true;
                this.label3.Visible = true;
                this.label4.Visible = true;
                this.label5.Visible = true;
                this.label6.Visible = true;
                this.label7.Visible = true;
                this.label8.Visible = true;
                this.label9.Visible = true;
                this.label10.Visible = true;
                this.label11.Visible = true;
                this.label12.Visible = true;
                this.label13.Visible = true;
                this.tb_acc_server_3_status.Visible = true;
                this.tb_acc_server_4_status.Visible = true;
                this.tb_auth_server_3_status.Visible = true;
                this.tb_auth_server_4_status.Visible = true;
                this.tb_mgmt_server_3_status.Visible = true;
                this.tb_mgmt_server_4_status.Visible = true;
                this.tb_acc_server_3_time_since_last_req.Visible = true;
                this.tb_acc_server_4_time_since_last_req.Visible = true;
                this.tb_auth_server_3_time_since_last_req.Visible = true;
                this.tb_auth_server_4_time_since_last_req.Visible = true;
                this.tb_mgmt_server_3_time_since_last_req.Visible = true;
                this.tb_mgmt_server_4_time_since_last_req.Visible = true;
            }
        }

		/// <summary>
		/// Writes one text into the status and time boxes of servers 1 and 2 of each kind. The
		/// boxes for servers 3 and 4 keep whatever they held before.
		/// </summary>
		private void SetFields(string value)
		{
            this.tb_auth_server_1_status.Text = value;
            this.tb_auth_server_2_status.Text = value;
            this.tb_auth_server_1_time_since_last_req.Text = value;
            this.tb_auth_server_2_time_since_last_req.Text = value;

			this.tb_acc_server_1_status.Text = value;
			this.tb_acc_server_2_status.Text = value;
			this.tb_acc_server_1_time_since_last_req.Text = value;
			this.tb_acc_server_2_time_since_last_req.Text = value;

			this.tb_mgmt_server_1_status.Text = value;
            this.tb_mgmt_server_2_status.Text = value;
            this.tb_mgmt_server_1_time_since_last_req.Text = value;
            this.tb_mgmt_server_2_time_since_last_req.Text = value;
		}

		/// <summary>
		/// Does nothing when the list is null or its first entry is null, so the page keeps its
		/// last values.
		/// </summary>
		private void RefreshState(System.Collections.Generic.List<object> responses)
		{
			bool valid = (responses != null && responses[0] != null);
			UDP_Response_State strc = null;
            UDP_Response_State_2_t strc1 = null;

			if (!valid)
				return;

			strc = (UDP_Response_State)responses[0];

			// The second response is optional. When it is missing or null, strc1 stays null and
			// every update for servers 3 and 4 below is skipped.
			if (responses.Count > 1 && responses[1] != null)
            {
                strc1 = (UDP_Response_State_2_t)responses[1];
            }

			// With a firmware value below 340 (for example 339), only the message is written and
			// the method returns before any field of strc is read.
			if (cfg.cfg_Cap.Global_Cap_FW_Version < 340)
			{
				SetFields("FW V3.40 or higher required");
				return;
			}

            // Each call pairs the IPv4 setting with the IPv6 array entry at the server's index (0
            // for server 1, 1 for server 2). The ipv6 arrays must therefore hold at least four
            // entries when the second response is present.
            SetFields(cfg.cfg_Ext.radius_server_ip_1, cfg.cfg_Ext.ipv6_radius_servers[0], strc.auth_server_1_status, strc.auth_server_1_time_since_last_req, this.tb_auth_server_1_status, this.tb_auth_server_1_time_since_last_req);
            SetFields(cfg.cfg_Ext.radius_server_ip_2, cfg.cfg_Ext.ipv6_radius_servers[1], strc.auth_server_2_status, strc.auth_server_2_time_since_last_req, this.tb_auth_server_2_status, this.tb_auth_server_2_time_since_last_req);
            // RADIUS authentication server 3+4
            if (strc1 != null)
            {
                // Servers 3 and 4 read their times from capitalised properties of the second
                // response but pass them to SetFields in the same way as servers 1 and 2.
                SetFields(cfg.cfg_Ext.radius_server_ip_3, cfg.cfg_Ext.ipv6_radius_servers[2], strc1.auth_server_3_status, strc1.Auth_Server_3_Time_Since_Last_Req, this.tb_auth_server_3_status, this.tb_auth_server_3_time_since_last_req);
                SetFields(cfg.cfg_Ext.radius_server_ip_4, cfg.cfg_Ext.ipv6_radius_servers[3], strc1.auth_server_4_status, strc1.Auth_Server_4_Time_Since_Last_Req, this.tb_auth_server_4_status, this.tb_auth_server_4_time_since_last_req);
            }

            SetFields(cfg.cfg_Ext.radius_acc_server_ip_1, cfg.cfg_Ext.ipv6_radius_acc_servers[0], strc.acc_server_1_status, strc.acc_server_1_time_since_last_req, this.tb_acc_server_1_status, this.tb_acc_server_1_time_since_last_req);
            SetFields(cfg.cfg_Ext.radius_acc_server_ip_2, cfg.cfg_Ext.ipv6_radius_acc_servers[1], strc.acc_server_2_status, strc.acc_server_2_time_since_last_req, this.tb_acc_server_2_status, this.tb_acc_server_2_time_since_last_req);
            // RADIUS accounting server 3+4
            if (strc1 != null)
            {
                SetFields(cfg.cfg_Ext.radius_acc_server_ip_3, cfg.cfg_Ext.ipv6_radius_acc_servers[2], strc1.acc_server_3_status, strc1.Acc_Server_3_Time_Since_Last_Req, this.tb_acc_server_3_status, this.tb_acc_server_3_time_since_last_req);
                SetFields(cfg.cfg_Ext.radius_acc_server_ip_4, cfg.cfg_Ext.ipv6_radius_acc_servers[3], strc1.acc_server_4_status, strc1.Acc_Server_4_Time_Since_Last_Req, this.tb_acc_server_4_status, this.tb_acc_server_4_time_since_last_req);
            }

            SetFields(cfg.cfg_Ext.radius_mgmt_auth_server_ip_1, cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[0], strc.mgmt_server_1_status, strc.mgmt_server_1_time_since_last_req, this.tb_mgmt_server_1_status, this.tb_mgmt_server_1_time_since_last_req);
            SetFields(cfg.cfg_Ext.radius_mgmt_auth_server_ip_2, cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[1], strc.mgmt_server_2_status, strc.mgmt_server_2_time_since_last_req, this.tb_mgmt_server_2_status, this.tb_mgmt_server_2_time_since_last_req);
            // RADIUS management authentication server 3+4
            if (strc1 != null)
            {
                SetFields(cfg.cfg_Ext.radius_mgmt_auth_server_ip_3, cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[2], strc1.mgmt_server_3_status, strc1.Mgmt_Server_3_Time_Since_Last_Req, this.tb_mgmt_server_3_status, this.tb_mgmt_server_3_time_since_last_req);
                SetFields(cfg.cfg_Ext.radius_mgmt_auth_server_ip_4, cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[3], strc1.mgmt_server_4_status, strc1.Mgmt_Server_4_Time_Since_Last_Req, this.tb_mgmt_server_4_status, this.tb_mgmt_server_4_time_since_last_req);
            }
        }

        /// <summary>
        /// Sets the status text and colours, then the time text, for one server.
        /// </summary>
        private void SetFields(uint radius_server_ip, IPv6_Addr_t radius_ipv6_server_ip, Byte server_status, uint server_time_since_last_req, TextBox tb_server_status, TextBox tb_server_time_since_last_req)
        {
            // Builds an IPAddress from the raw bytes so that the all-zero address can be
            // recognised by its text form "::".
            IPAddress ipv6Addr = new IPAddress(radius_ipv6_server_ip.addr);
            // A server counts as undefined only when both its IPv4 value is zero and its IPv6
            // address is "::"; a server with either address set is treated as defined. In the
            // undefined case the colours are not touched and keep their previous values.
            if (radius_server_ip == 0x00000000 && ipv6Addr.ToString() == "::")
            {
                tb_server_status.Text = "No server defined";
            }
            else
            {
                // Status 0 shows blue, 1 green and 2 red. Any other byte leaves the text and
                // colours from the previous refresh unchanged.
                switch (server_status)
                {
                    case 0:
                        tb_server_status.Text = NEVER_REQ;
                        tb_server_status.BackColor = NORVIDOR.gui.common.Colors.BackColorBlue;
                        tb_server_status.ForeColor = NORVIDOR.gui.common.Colors.ForeColorBlue;
                        break;

                    case 1:
                        tb_server_status.Text = ResourcesGlobal.TextRADIUSResponseOk;
                        tb_server_status.BackColor = NORVIDOR.gui.common.Colors.BackColorGreen;
                        tb_server_status.ForeColor = NORVIDOR.gui.common.Colors.ForeColorGreen;
                        break;

                    case 2:
                        tb_server_status.Text = ResourcesGlobal.TextRADIUSResponseTimeout;
                        tb_server_status.BackColor = NORVIDOR.gui.common.Colors.BackColorRed;
                        tb_server_status.ForeColor = NORVIDOR.gui.common.Colors.ForeColorRed;
                        break;
                }
            }

            // Because && binds tighter than ||, this condition reads as (undefined) or (status 0).
            // For example, IPv4 0 with an IPv6 address set and status 2 falls through to the else
            // branch and formats the time.
            if (radius_server_ip == 0x00000000 && ipv6Addr.ToString() == "::" || server_status == 0)
            {
                tb_server_time_since_last_req.Text = "n/a";
            }
            else
            {
                // The raw uint from the response is passed to Converter.UintTimeToString
                // unchanged.
                tb_server_time_since_last_req.Text = Converter.UintTimeToString(server_time_since_last_req);
            }
        }
    }
}
