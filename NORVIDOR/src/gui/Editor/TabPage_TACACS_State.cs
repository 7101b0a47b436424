/*
 * Shows the state of twelve TACACS+ servers, four each for authentication, authorization and
 * accounting, in read-only text boxes filled from device responses. The constructor builds the
 * controls, hands RefreshState to the inherited delegateRefreshState and hides the whole group box
 * when bit 8 of Global_Cap_2 is clear. RefreshState takes a list of responses, checks the same bit
 * and the firmware version, and then, when a UDP_Response_State_2_t is present, calls the
 * six-argument SetFields once per server. That overload joins the configured addresses from
 * cfg.cfg_Ext_2 with the status byte and time value at the same index in the response, and writes
 * one row. The one-argument SetFields only puts a single message into the rows of servers 1 and 2.
 */
using NORVIDOR.gui.common;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using Utils = RalreTra.Controller.Utils;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Read-only tab showing, for four authentication, four authorization and four accounting
    /// TACACS+ servers, whether each is defined, its last response result and the time since its
    /// last request. Every box is ReadOnly and is written only from RefreshState.
    /// </summary>
    public class TabPage_TACACS_State : MyTabPage
    {
        #region Designer

        /// <summary>
        /// Container for non-control components. Nothing in this class assigns it, and Dispose
        /// skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases components only when disposing is true. It always calls the base class
        /// afterwards, and Control.Dispose then disposes the child controls added in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates 48 controls: a status label, status box, time label and time box for each
        /// server. They sit in four columns at x = 6, 175, 344 and 468 inside a 656 by 368 group
        /// box, and every box is ReadOnly. Rows are about 26 pixels apart; for example, the
        /// authentication rows are at y = 18, 44, 71 and 96. SuspendLayout and ResumeLayout bracket
        /// the additions so layout runs once at the end. The box texts set here are placeholders
        /// until RefreshState writes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTACACSState = new System.Windows.Forms.GroupBox();
            this.tb_acc_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.tb_acc_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_acc_server_4_status = new System.Windows.Forms.TextBox();
            this.label_acc_server_4_time_since_last_req = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_acc_server_3_status = new System.Windows.Forms.TextBox();
            this.label_acc_server_3_time_since_last_req = new System.Windows.Forms.Label();
            this.label_author_server_4_status = new System.Windows.Forms.Label();
            this.tb_author_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_author_server_4_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_author_server_4_status = new System.Windows.Forms.TextBox();
            this.label_author_server_3_status = new System.Windows.Forms.Label();
            this.tb_author_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_author_server_3_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_author_server_3_status = new System.Windows.Forms.TextBox();
            this.label_auth_server_4_status = new System.Windows.Forms.Label();
            this.label_auth_server_3_status = new System.Windows.Forms.Label();
            this.label_auth_server_3_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_auth_server_4_time_since_last_req = new System.Windows.Forms.TextBox();
            this.tb_auth_server_3_status = new System.Windows.Forms.TextBox();
            this.tb_auth_server_3_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_auth_server_4_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_auth_server_4_status = new System.Windows.Forms.TextBox();
            this.label_author_server_2_status = new System.Windows.Forms.Label();
            this.tb_author_server_2_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_author_server_2_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_author_server_2_status = new System.Windows.Forms.TextBox();
            this.label_author_server_1_status = new System.Windows.Forms.Label();
            this.tb_author_server_1_time_since_last_req = new System.Windows.Forms.TextBox();
            this.label_author_server_1_time_since_last_req = new System.Windows.Forms.Label();
            this.tb_author_server_1_status = new System.Windows.Forms.TextBox();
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
            this.groupBoxTACACSState.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxTACACSState
            //
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label10);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_4_status);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label12);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_3_status);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_4_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_4_status);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_3_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_3_status);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_4_status);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_3_status);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_3_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_3_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_4_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_4_status);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_1_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_author_server_1_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_author_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_1_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_1_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_1_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.label_auth_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_2_time_since_last_req);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_acc_server_1_status);
            this.groupBoxTACACSState.Controls.Add(this.tb_auth_server_2_status);
            this.groupBoxTACACSState.Controls.Add(this.label_acc_server_1_time_since_last_req);
            this.groupBoxTACACSState.Location = new System.Drawing.Point(8, 8);
            this.groupBoxTACACSState.Name = "groupBoxTACACSState";
            this.groupBoxTACACSState.Size = new System.Drawing.Size(656, 368);
            this.groupBoxTACACSState.TabIndex = 50;
            this.groupBoxTACACSState.TabStop = false;
            this.groupBoxTACACSState.Text = "TACACS+ Server State";
            //
            // tb_acc_server_4_time_since_last_req
            //
            this.tb_acc_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 334);
            this.tb_acc_server_4_time_since_last_req.Name = "tb_acc_server_4_time_since_last_req";
            this.tb_acc_server_4_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_4_time_since_last_req.TabIndex = 75;
            this.tb_acc_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // tb_acc_server_3_time_since_last_req
            //
            this.tb_acc_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 308);
            this.tb_acc_server_3_time_since_last_req.Name = "tb_acc_server_3_time_since_last_req";
            this.tb_acc_server_3_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_3_time_since_last_req.TabIndex = 73;
            this.tb_acc_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 312);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 13);
            this.label10.TabIndex = 76;
            this.label10.Text = "Accounting Server 3:";
            //
            // tb_acc_server_4_status
            //
            this.tb_acc_server_4_status.Location = new System.Drawing.Point(175, 334);
            this.tb_acc_server_4_status.Name = "tb_acc_server_4_status";
            this.tb_acc_server_4_status.ReadOnly = true;
            this.tb_acc_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_4_status.TabIndex = 74;
            this.tb_acc_server_4_status.Text = "Never requested";
            //
            // label_acc_server_4_time_since_last_req
            //
            this.label_acc_server_4_time_since_last_req.AutoSize = true;
            this.label_acc_server_4_time_since_last_req.Location = new System.Drawing.Point(344, 338);
            this.label_acc_server_4_time_since_last_req.Name = "label_acc_server_4_time_since_last_req";
            this.label_acc_server_4_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_4_time_since_last_req.TabIndex = 78;
            this.label_acc_server_4_time_since_last_req.Text = "Time since last request:";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 338);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 13);
            this.label12.TabIndex = 79;
            this.label12.Text = "Accounting Server 4:";
            //
            // tb_acc_server_3_status
            //
            this.tb_acc_server_3_status.Location = new System.Drawing.Point(175, 308);
            this.tb_acc_server_3_status.Name = "tb_acc_server_3_status";
            this.tb_acc_server_3_status.ReadOnly = true;
            this.tb_acc_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_3_status.TabIndex = 72;
            this.tb_acc_server_3_status.Text = "Never requested";
            //
            // label_acc_server_3_time_since_last_req
            //
            this.label_acc_server_3_time_since_last_req.AutoSize = true;
            this.label_acc_server_3_time_since_last_req.Location = new System.Drawing.Point(344, 312);
            this.label_acc_server_3_time_since_last_req.Name = "label_acc_server_3_time_since_last_req";
            this.label_acc_server_3_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_3_time_since_last_req.TabIndex = 77;
            this.label_acc_server_3_time_since_last_req.Text = "Time since last request:";
            //
            // label_author_server_4_status
            //
            this.label_author_server_4_status.AutoSize = true;
            this.label_author_server_4_status.Location = new System.Drawing.Point(6, 220);
            this.label_author_server_4_status.Name = "label_author_server_4_status";
            this.label_author_server_4_status.Size = new System.Drawing.Size(114, 13);
            this.label_author_server_4_status.TabIndex = 70;
            this.label_author_server_4_status.Text = "Authorization Server 4:";
            //
            // tb_author_server_4_time_since_last_req
            //
            this.tb_author_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 216);
            this.tb_author_server_4_time_since_last_req.Name = "tb_author_server_4_time_since_last_req";
            this.tb_author_server_4_time_since_last_req.ReadOnly = true;
            this.tb_author_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_author_server_4_time_since_last_req.TabIndex = 69;
            this.tb_author_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_author_server_4_time_since_last_req
            //
            this.label_author_server_4_time_since_last_req.AutoSize = true;
            this.label_author_server_4_time_since_last_req.Location = new System.Drawing.Point(344, 220);
            this.label_author_server_4_time_since_last_req.Name = "label_author_server_4_time_since_last_req";
            this.label_author_server_4_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_author_server_4_time_since_last_req.TabIndex = 71;
            this.label_author_server_4_time_since_last_req.Text = "Time since last request:";
            //
            // tb_author_server_4_status
            //
            this.tb_author_server_4_status.Location = new System.Drawing.Point(175, 216);
            this.tb_author_server_4_status.Name = "tb_author_server_4_status";
            this.tb_author_server_4_status.ReadOnly = true;
            this.tb_author_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_author_server_4_status.TabIndex = 68;
            this.tb_author_server_4_status.Text = "Never requested";
            //
            // label_author_server_3_status
            //
            this.label_author_server_3_status.AutoSize = true;
            this.label_author_server_3_status.Location = new System.Drawing.Point(6, 194);
            this.label_author_server_3_status.Name = "label_author_server_3_status";
            this.label_author_server_3_status.Size = new System.Drawing.Size(114, 13);
            this.label_author_server_3_status.TabIndex = 66;
            this.label_author_server_3_status.Text = "Authorization Server 3:";
            //
            // tb_author_server_3_time_since_last_req
            //
            this.tb_author_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 190);
            this.tb_author_server_3_time_since_last_req.Name = "tb_author_server_3_time_since_last_req";
            this.tb_author_server_3_time_since_last_req.ReadOnly = true;
            this.tb_author_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_author_server_3_time_since_last_req.TabIndex = 65;
            this.tb_author_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_author_server_3_time_since_last_req
            //
            this.label_author_server_3_time_since_last_req.AutoSize = true;
            this.label_author_server_3_time_since_last_req.Location = new System.Drawing.Point(344, 194);
            this.label_author_server_3_time_since_last_req.Name = "label_author_server_3_time_since_last_req";
            this.label_author_server_3_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_author_server_3_time_since_last_req.TabIndex = 67;
            this.label_author_server_3_time_since_last_req.Text = "Time since last request:";
            //
            // tb_author_server_3_status
            //
            this.tb_author_server_3_status.Location = new System.Drawing.Point(175, 190);
            this.tb_author_server_3_status.Name = "tb_author_server_3_status";
            this.tb_author_server_3_status.ReadOnly = true;
            this.tb_author_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_author_server_3_status.TabIndex = 64;
            this.tb_author_server_3_status.Text = "Never requested";
            //
            // label_auth_server_4_status
            //
            this.label_auth_server_4_status.AutoSize = true;
            this.label_auth_server_4_status.Location = new System.Drawing.Point(6, 100);
            this.label_auth_server_4_status.Name = "label_auth_server_4_status";
            this.label_auth_server_4_status.Size = new System.Drawing.Size(121, 13);
            this.label_auth_server_4_status.TabIndex = 61;
            this.label_auth_server_4_status.Text = "Authentication Server 4:";
            //
            // label_auth_server_3_status
            //
            this.label_auth_server_3_status.AutoSize = true;
            this.label_auth_server_3_status.Location = new System.Drawing.Point(6, 75);
            this.label_auth_server_3_status.Name = "label_auth_server_3_status";
            this.label_auth_server_3_status.Size = new System.Drawing.Size(121, 13);
            this.label_auth_server_3_status.TabIndex = 63;
            this.label_auth_server_3_status.Text = "Authentication Server 3:";
            //
            // label_auth_server_3_time_since_last_req
            //
            this.label_auth_server_3_time_since_last_req.AutoSize = true;
            this.label_auth_server_3_time_since_last_req.Location = new System.Drawing.Point(344, 75);
            this.label_auth_server_3_time_since_last_req.Name = "label_auth_server_3_time_since_last_req";
            this.label_auth_server_3_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_3_time_since_last_req.TabIndex = 62;
            this.label_auth_server_3_time_since_last_req.Text = "Time since last request:";
            //
            // tb_auth_server_4_time_since_last_req
            //
            this.tb_auth_server_4_time_since_last_req.Location = new System.Drawing.Point(468, 96);
            this.tb_auth_server_4_time_since_last_req.Name = "tb_auth_server_4_time_since_last_req";
            this.tb_auth_server_4_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_4_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_4_time_since_last_req.TabIndex = 59;
            this.tb_auth_server_4_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // tb_auth_server_3_status
            //
            this.tb_auth_server_3_status.Location = new System.Drawing.Point(175, 71);
            this.tb_auth_server_3_status.Name = "tb_auth_server_3_status";
            this.tb_auth_server_3_status.ReadOnly = true;
            this.tb_auth_server_3_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_3_status.TabIndex = 56;
            this.tb_auth_server_3_status.Text = "Never requested";
            //
            // tb_auth_server_3_time_since_last_req
            //
            this.tb_auth_server_3_time_since_last_req.Location = new System.Drawing.Point(468, 71);
            this.tb_auth_server_3_time_since_last_req.Name = "tb_auth_server_3_time_since_last_req";
            this.tb_auth_server_3_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_3_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_3_time_since_last_req.TabIndex = 57;
            this.tb_auth_server_3_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_auth_server_4_time_since_last_req
            //
            this.label_auth_server_4_time_since_last_req.AutoSize = true;
            this.label_auth_server_4_time_since_last_req.Location = new System.Drawing.Point(344, 100);
            this.label_auth_server_4_time_since_last_req.Name = "label_auth_server_4_time_since_last_req";
            this.label_auth_server_4_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_4_time_since_last_req.TabIndex = 60;
            this.label_auth_server_4_time_since_last_req.Text = "Time since last request:";
            //
            // tb_auth_server_4_status
            //
            this.tb_auth_server_4_status.Location = new System.Drawing.Point(175, 96);
            this.tb_auth_server_4_status.Name = "tb_auth_server_4_status";
            this.tb_auth_server_4_status.ReadOnly = true;
            this.tb_auth_server_4_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_4_status.TabIndex = 58;
            this.tb_auth_server_4_status.Text = "Never requested";
            //
            // label_author_server_2_status
            //
            this.label_author_server_2_status.AutoSize = true;
            this.label_author_server_2_status.Location = new System.Drawing.Point(6, 168);
            this.label_author_server_2_status.Name = "label_author_server_2_status";
            this.label_author_server_2_status.Size = new System.Drawing.Size(114, 13);
            this.label_author_server_2_status.TabIndex = 54;
            this.label_author_server_2_status.Text = "Authorization Server 2:";
            //
            // tb_author_server_2_time_since_last_req
            //
            this.tb_author_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 164);
            this.tb_author_server_2_time_since_last_req.Name = "tb_author_server_2_time_since_last_req";
            this.tb_author_server_2_time_since_last_req.ReadOnly = true;
            this.tb_author_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_author_server_2_time_since_last_req.TabIndex = 53;
            this.tb_author_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_author_server_2_time_since_last_req
            //
            this.label_author_server_2_time_since_last_req.AutoSize = true;
            this.label_author_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 168);
            this.label_author_server_2_time_since_last_req.Name = "label_author_server_2_time_since_last_req";
            this.label_author_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_author_server_2_time_since_last_req.TabIndex = 55;
            this.label_author_server_2_time_since_last_req.Text = "Time since last request:";
            //
            // tb_author_server_2_status
            //
            this.tb_author_server_2_status.Location = new System.Drawing.Point(175, 164);
            this.tb_author_server_2_status.Name = "tb_author_server_2_status";
            this.tb_author_server_2_status.ReadOnly = true;
            this.tb_author_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_author_server_2_status.TabIndex = 52;
            this.tb_author_server_2_status.Text = "Never requested";
            //
            // label_author_server_1_status
            //
            this.label_author_server_1_status.AutoSize = true;
            this.label_author_server_1_status.Location = new System.Drawing.Point(6, 142);
            this.label_author_server_1_status.Name = "label_author_server_1_status";
            this.label_author_server_1_status.Size = new System.Drawing.Size(114, 13);
            this.label_author_server_1_status.TabIndex = 50;
            this.label_author_server_1_status.Text = "Authorization Server 1:";
            //
            // tb_author_server_1_time_since_last_req
            //
            this.tb_author_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 138);
            this.tb_author_server_1_time_since_last_req.Name = "tb_author_server_1_time_since_last_req";
            this.tb_author_server_1_time_since_last_req.ReadOnly = true;
            this.tb_author_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_author_server_1_time_since_last_req.TabIndex = 49;
            this.tb_author_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_author_server_1_time_since_last_req
            //
            this.label_author_server_1_time_since_last_req.AutoSize = true;
            this.label_author_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 142);
            this.label_author_server_1_time_since_last_req.Name = "label_author_server_1_time_since_last_req";
            this.label_author_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_author_server_1_time_since_last_req.TabIndex = 51;
            this.label_author_server_1_time_since_last_req.Text = "Time since last request:";
            //
            // tb_author_server_1_status
            //
            this.tb_author_server_1_status.Location = new System.Drawing.Point(175, 138);
            this.tb_author_server_1_status.Name = "tb_author_server_1_status";
            this.tb_author_server_1_status.ReadOnly = true;
            this.tb_author_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_author_server_1_status.TabIndex = 48;
            this.tb_author_server_1_status.Text = "Never requested";
            //
            // label_auth_server_2_status
            //
            this.label_auth_server_2_status.AutoSize = true;
            this.label_auth_server_2_status.Location = new System.Drawing.Point(6, 48);
            this.label_auth_server_2_status.Name = "label_auth_server_2_status";
            this.label_auth_server_2_status.Size = new System.Drawing.Size(121, 13);
            this.label_auth_server_2_status.TabIndex = 47;
            this.label_auth_server_2_status.Text = "Authentication Server 2:";
            //
            // tb_acc_server_2_time_since_last_req
            //
            this.tb_acc_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 282);
            this.tb_acc_server_2_time_since_last_req.Name = "tb_acc_server_2_time_since_last_req";
            this.tb_acc_server_2_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_2_time_since_last_req.TabIndex = 11;
            this.tb_acc_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_auth_server_1_status
            //
            this.label_auth_server_1_status.AutoSize = true;
            this.label_auth_server_1_status.Location = new System.Drawing.Point(6, 22);
            this.label_auth_server_1_status.Name = "label_auth_server_1_status";
            this.label_auth_server_1_status.Size = new System.Drawing.Size(121, 13);
            this.label_auth_server_1_status.TabIndex = 47;
            this.label_auth_server_1_status.Text = "Authentication Server 1:";
            //
            // tb_acc_server_1_time_since_last_req
            //
            this.tb_acc_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 256);
            this.tb_acc_server_1_time_since_last_req.Name = "tb_acc_server_1_time_since_last_req";
            this.tb_acc_server_1_time_since_last_req.ReadOnly = true;
            this.tb_acc_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_acc_server_1_time_since_last_req.TabIndex = 9;
            this.tb_acc_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_auth_server_1_time_since_last_req
            //
            this.label_auth_server_1_time_since_last_req.AutoSize = true;
            this.label_auth_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 22);
            this.label_auth_server_1_time_since_last_req.Name = "label_auth_server_1_time_since_last_req";
            this.label_auth_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_1_time_since_last_req.TabIndex = 47;
            this.label_auth_server_1_time_since_last_req.Text = "Time since last request:";
            //
            // tb_auth_server_2_time_since_last_req
            //
            this.tb_auth_server_2_time_since_last_req.Location = new System.Drawing.Point(468, 44);
            this.tb_auth_server_2_time_since_last_req.Name = "tb_auth_server_2_time_since_last_req";
            this.tb_auth_server_2_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_2_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_2_time_since_last_req.TabIndex = 7;
            this.tb_auth_server_2_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // tb_auth_server_1_status
            //
            this.tb_auth_server_1_status.Location = new System.Drawing.Point(175, 18);
            this.tb_auth_server_1_status.Name = "tb_auth_server_1_status";
            this.tb_auth_server_1_status.ReadOnly = true;
            this.tb_auth_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_1_status.TabIndex = 4;
            this.tb_auth_server_1_status.Text = "Never requested";
            //
            // tb_auth_server_1_time_since_last_req
            //
            this.tb_auth_server_1_time_since_last_req.Location = new System.Drawing.Point(468, 18);
            this.tb_auth_server_1_time_since_last_req.Name = "tb_auth_server_1_time_since_last_req";
            this.tb_auth_server_1_time_since_last_req.ReadOnly = true;
            this.tb_auth_server_1_time_since_last_req.Size = new System.Drawing.Size(181, 20);
            this.tb_auth_server_1_time_since_last_req.TabIndex = 5;
            this.tb_auth_server_1_time_since_last_req.Text = "xx days : xx hours : xx min : xx sec";
            //
            // label_acc_server_1_status
            //
            this.label_acc_server_1_status.AutoSize = true;
            this.label_acc_server_1_status.Location = new System.Drawing.Point(6, 260);
            this.label_acc_server_1_status.Name = "label_acc_server_1_status";
            this.label_acc_server_1_status.Size = new System.Drawing.Size(107, 13);
            this.label_acc_server_1_status.TabIndex = 47;
            this.label_acc_server_1_status.Text = "Accounting Server 1:";
            //
            // tb_acc_server_2_status
            //
            this.tb_acc_server_2_status.Location = new System.Drawing.Point(175, 282);
            this.tb_acc_server_2_status.Name = "tb_acc_server_2_status";
            this.tb_acc_server_2_status.ReadOnly = true;
            this.tb_acc_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_2_status.TabIndex = 10;
            this.tb_acc_server_2_status.Text = "Never requested";
            //
            // label_auth_server_2_time_since_last_req
            //
            this.label_auth_server_2_time_since_last_req.AutoSize = true;
            this.label_auth_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 48);
            this.label_auth_server_2_time_since_last_req.Name = "label_auth_server_2_time_since_last_req";
            this.label_auth_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_auth_server_2_time_since_last_req.TabIndex = 47;
            this.label_auth_server_2_time_since_last_req.Text = "Time since last request:";
            //
            // label_acc_server_2_time_since_last_req
            //
            this.label_acc_server_2_time_since_last_req.AutoSize = true;
            this.label_acc_server_2_time_since_last_req.Location = new System.Drawing.Point(344, 286);
            this.label_acc_server_2_time_since_last_req.Name = "label_acc_server_2_time_since_last_req";
            this.label_acc_server_2_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_2_time_since_last_req.TabIndex = 47;
            this.label_acc_server_2_time_since_last_req.Text = "Time since last request:";
            //
            // label_acc_server_2_status
            //
            this.label_acc_server_2_status.AutoSize = true;
            this.label_acc_server_2_status.Location = new System.Drawing.Point(6, 286);
            this.label_acc_server_2_status.Name = "label_acc_server_2_status";
            this.label_acc_server_2_status.Size = new System.Drawing.Size(107, 13);
            this.label_acc_server_2_status.TabIndex = 47;
            this.label_acc_server_2_status.Text = "Accounting Server 2:";
            //
            // tb_acc_server_1_status
            //
            this.tb_acc_server_1_status.Location = new System.Drawing.Point(175, 256);
            this.tb_acc_server_1_status.Name = "tb_acc_server_1_status";
            this.tb_acc_server_1_status.ReadOnly = true;
            this.tb_acc_server_1_status.Size = new System.Drawing.Size(154, 20);
            this.tb_acc_server_1_status.TabIndex = 8;
            this.tb_acc_server_1_status.Text = "Never requested";
            //
            // tb_auth_server_2_status
            //
            this.tb_auth_server_2_status.Location = new System.Drawing.Point(175, 44);
            this.tb_auth_server_2_status.Name = "tb_auth_server_2_status";
            this.tb_auth_server_2_status.ReadOnly = true;
            this.tb_auth_server_2_status.Size = new System.Drawing.Size(154, 20);
            this.tb_auth_server_2_status.TabIndex = 6;
            this.tb_auth_server_2_status.Text = "Never requested";
            //
            // label_acc_server_1_time_since_last_req
            //
            this.label_acc_server_1_time_since_last_req.AutoSize = true;
            this.label_acc_server_1_time_since_last_req.Location = new System.Drawing.Point(344, 260);
            this.label_acc_server_1_time_since_last_req.Name = "label_acc_server_1_time_since_last_req";
            this.label_acc_server_1_time_since_last_req.Size = new System.Drawing.Size(118, 13);
            this.label_acc_server_1_time_since_last_req.TabIndex = 47;
            this.label_acc_server_1_time_since_last_req.Text = "Time since last request:";
            //
            // TabPage_TACACS_State
            //
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxTACACSState);
            this.Name = "TabPage_TACACS_State";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(672, 664);
            this.groupBoxTACACSState.ResumeLayout(false);
            this.groupBoxTACACSState.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        /// <summary>
        /// Each server row has a status box and a time box named by kind (auth, author, acc) and
        /// number. label10 and label12 are the captions for accounting servers 3 and 4.
        /// </summary>
        private GroupBox groupBoxTACACSState;
        private TextBox tb_acc_server_4_time_since_last_req;
        private TextBox tb_acc_server_3_time_since_last_req;
        private Label label10;
        private TextBox tb_acc_server_4_status;
        private Label label_acc_server_4_time_since_last_req;
        private Label label12;
        private TextBox tb_acc_server_3_status;
        private Label label_acc_server_3_time_since_last_req;
        private Label label_author_server_4_status;
        private TextBox tb_author_server_4_time_since_last_req;
        private Label label_author_server_4_time_since_last_req;
        private TextBox tb_author_server_4_status;
        private Label label_author_server_3_status;
        private TextBox tb_author_server_3_time_since_last_req;
        private Label label_author_server_3_time_since_last_req;
        private TextBox tb_author_server_3_status;
        private Label label_auth_server_4_status;
        private Label label_auth_server_3_status;
        private Label label_auth_server_3_time_since_last_req;
        private TextBox tb_auth_server_4_time_since_last_req;
        private TextBox tb_auth_server_3_status;
        private TextBox tb_auth_server_3_time_since_last_req;
        private Label label_auth_server_4_time_since_last_req;
        private TextBox tb_auth_server_4_status;
        private Label label_author_server_2_status;
        private TextBox tb_author_server_2_time_since_last_req;
        private Label label_author_server_2_time_since_last_req;
        private TextBox tb_author_server_2_status;
        private Label label_author_server_1_status;
        private TextBox tb_author_server_1_time_since_last_req;
        private Label label_author_server_1_time_since_last_req;
        private TextBox tb_author_server_1_status;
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

        #endregion

        public TabPage_TACACS_State(ref Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // InitializeComponent must run first because it creates groupBoxTACACSState, which the
            // visibility line below dereferences. Moving the visibility line above it would throw
            // a NullReferenceException.
            InitializeComponent();
            // RefreshState is stored in delegateRefreshState so that it can be invoked with the
            // list of device responses.
            delegateRefreshState = RefreshState;

            // Bit 8 of Global_Cap_2 marks TACACS+ support. Without it, the whole group box is
            // hidden rather than showing empty rows.
            groupBoxTACACSState.Visible = Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 8u);
        }

        /// <summary>
        /// Writes one text into the status and time boxes of servers 1 and 2 for each server kind.
        /// The boxes for servers 3 and 4 are not written here.
        /// </summary>
        private void SetFields(string value)
        {
            // Only Text changes here. BackColor and ForeColor set by an earlier row refresh stay,
            // so a status box can keep a green or red background behind this message.
            tb_auth_server_1_status.Text = value;
            tb_auth_server_2_status.Text = value;
            tb_auth_server_1_time_since_last_req.Text = value;
            tb_auth_server_2_time_since_last_req.Text = value;
            tb_acc_server_1_status.Text = value;
            tb_acc_server_2_status.Text = value;
            tb_acc_server_1_time_since_last_req.Text = value;
            tb_acc_server_2_time_since_last_req.Text = value;
            tb_author_server_1_status.Text = value;
            tb_author_server_2_status.Text = value;
            tb_author_server_1_time_since_last_req.Text = value;
            tb_author_server_2_time_since_last_req.Text = value;
        }

        /// <summary>
        /// Expects the list in a fixed order: a UDP_Response_State at index 0 and, optionally, a
        /// UDP_Response_State_2_t at index 1. The casts throw InvalidCastException if an element
        /// has another type. Only the second response supplies data written into the rows; the
        /// first must merely be present.
        /// </summary>
        private void RefreshState(List<object> responses)
        {
            // This repeats the capability check from the constructor, so a tab whose group box is
            // hidden never changes its fields.
            if (!Utils.Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 8u))
                return;

            // responses[0] holds the UDP_Response_State. If it is missing, the method returns and
            // leaves all fields untouched.
            bool result = (responses != null && responses[0] != null);
            UDP_Response_State state = null;
            // Stays null when index 1 is missing, which makes the block below skip every
            // per-server row.
            UDP_Response_State_2_t state_2_t = null;

            if (!result) return;

            state = (UDP_Response_State)responses[0];
            // The second response is optional. It is read only when the list has more than one
            // entry and that entry is not null.
            if (responses.Count > 1 && responses[1] != null)
                state_2_t = (UDP_Response_State_2_t)responses[1];

            // The firmware version is an integer scaled by 100, so 340 corresponds to the "V3.40"
            // in the message. Below that version, the state response is not used.
            if (cfg.cfg_Cap.Global_Cap_FW_Version < 340)
            {
                // With a Global_Cap_FW_Version of 339 this branch runs, and with 340 it falls
                // through. The message lands only in rows 1 and 2, so rows 3 and 4 keep their
                // placeholder or earlier text.
                SetFields("FW V3.40 or higher required");
            }
            else if (!result)
            {
                SetFields(string.Empty);
            }
            else
            {
                // The per-server rows are filled only from the second response. When it is absent,
                // every row keeps whatever it showed before.
                if (state_2_t != null)
                {
                    // Auth Server 1 to 4
                    SetFields(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0], cfg.cfg_Ext_2.tacplus_authen_server_ipv6[0],
                      state_2_t.tacplus_authen_server_status[0], state_2_t.Tacplus_authen_server_time_last_req[0],
                      tb_auth_server_1_status, tb_auth_server_1_time_since_last_req);
                    // Index n of each array belongs to server n+1. Each kind uses indices 0 to 3,
                    // so these arrays must hold at least four entries.
                    SetFields(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1], cfg.cfg_Ext_2.tacplus_authen_server_ipv6[1],
                      state_2_t.tacplus_authen_server_status[1], state_2_t.Tacplus_authen_server_time_last_req[1],
                      tb_auth_server_2_status, tb_auth_server_2_time_since_last_req);
                    // Each call passes four values taken at the same index: IPv4, IPv6, status and
                    // time. The index and the target boxes must change together if a row is added
                    // or moved.
                    SetFields(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2], cfg.cfg_Ext_2.tacplus_authen_server_ipv6[2],
                      state_2_t.tacplus_authen_server_status[2], state_2_t.Tacplus_authen_server_time_last_req[2],
                      tb_auth_server_3_status, tb_auth_server_3_time_since_last_req);
                    SetFields(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3], cfg.cfg_Ext_2.tacplus_authen_server_ipv6[3],
                      state_2_t.tacplus_authen_server_status[3], state_2_t.Tacplus_authen_server_time_last_req[3],
                      tb_auth_server_4_status, tb_auth_server_4_time_since_last_req);

                    // Author Server 1 to 4
                    SetFields(cfg.cfg_Ext_2.tacplus_author_server_ipv4[0], cfg.cfg_Ext_2.tacplus_author_server_ipv6[0],
                      state_2_t.tacplus_author_server_status[0], state_2_t.Tacplus_author_server_time_last_req[0],
                      tb_author_server_1_status, tb_author_server_1_time_since_last_req);
                    SetFields(cfg.cfg_Ext_2.tacplus_author_server_ipv4[1], cfg.cfg_Ext_2.tacplus_author_server_ipv6[1],
                      state_2_t.tacplus_author_server_status[1], state_2_t.Tacplus_author_server_time_last_req[1],
                      tb_author_server_2_status, tb_author_server_2_time_since_last_req);
                  
                    // Rows 3 and 4 of each kind are written only by these calls, because the
                    // one-argument SetFields never touches them.
                    SetFields(cfg.cfg_Ext_2.tacplus_author_server_ipv4[2], cfg.cfg_Ext_2.tacplus_author_server_ipv6[2],
                      state_2_t.tacplus_author_server_status[2], state_2_t.Tacplus_author_server_time_last_req[2],
                      tb_author_server_3_status, tb_author_server_3_time_since_last_req);
                    SetFields(cfg.cfg_Ext_2.tacplus_author_server_ipv4[3], cfg.cfg_Ext_2.tacplus_author_server_ipv6[3],
                      state_2_t.tacplus_author_server_status[3], state_2_t.Tacplus_author_server_time_last_req[3],
                      tb_author_server_4_status, tb_author_server_4_time_since_last_req);                     

                    // Acc Server 1 to 4
                    SetFields(cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0], cfg.cfg_Ext_2.tacplus_acct_server_ipv6[0],
                      state_2_t.tacplus_acct_server_status[0], state_2_t.Tacplus_acct_server_time_last_req[0],
                      tb_acc_server_1_status, tb_acc_server_1_time_since_last_req);
                    // Accounting rows read the tacplus_acct arrays of both objects, while their
                    // boxes are named acc. The pairing is made by index and box, not by name.
                    SetFields(cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1], cfg.cfg_Ext_2.tacplus_acct_server_ipv6[1],
                      state_2_t.tacplus_acct_server_status[1], state_2_t.Tacplus_acct_server_time_last_req[1],
                      tb_acc_server_2_status, tb_acc_server_2_time_since_last_req);
                    SetFields(cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2], cfg.cfg_Ext_2.tacplus_acct_server_ipv6[2],
                      state_2_t.tacplus_acct_server_status[2], state_2_t.Tacplus_acct_server_time_last_req[2],
                      tb_acc_server_3_status, tb_acc_server_3_time_since_last_req);
                    // The calls run in sequence with no error handling. If an array holds fewer
                    // than four entries, IndexOutOfRangeException stops the refresh partway,
                    // leaving earlier rows updated and later ones as they were.
                    SetFields(cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3], cfg.cfg_Ext_2.tacplus_acct_server_ipv6[3],
                      state_2_t.tacplus_acct_server_status[3], state_2_t.Tacplus_acct_server_time_last_req[3],
                      tb_acc_server_4_status, tb_acc_server_4_time_since_last_req);
                }
            }
        }

        /// <summary>
        /// Fills one server row. The configured IPv4/IPv6 addresses decide whether the server is
        /// defined. The reported status byte selects the text and colours (0 never requested, 1
        /// response OK, 2 timeout), and the time value is formatted by
        /// Utils.Converter.UintTimeToString.
        /// </summary>
        private void SetFields(uint tacacs_server_ip, IPv6_Addr_t tacacs_ipv6_server_ip, byte server_status,
          uint server_time_since_last_req, TextBox tb_server_status, TextBox tb_server_time_since_last_req)
        {
            // IPAddress(byte[]) accepts only 4 or 16 bytes and throws otherwise, so addr must hold
            // a full IPv6 address for the "::" comparison to work.
            System.Net.IPAddress ipAddress = new System.Net.IPAddress(tacacs_ipv6_server_ip.addr);
            // A server counts as undefined only when both its IPv4 address is 0 and its IPv6
            // address formats as "::"; a non-zero value in either makes the row show a status.
            if (tacacs_server_ip == 0 && ipAddress.ToString() == "::")
                tb_server_status.Text = "No server defined";
            else
            {
                // Status values other than 0, 1 and 2 match no case, so the text and colours from
                // the previous refresh stay as they were.
                switch (server_status)
                {
                    // Only these three cases set BackColor and ForeColor. The "No server defined"
                    // branch above sets text alone, so a server removed from the configuration
                    // keeps the colour of its last reported status.
                    case 0:
                        tb_server_status.Text = ResourcesGlobal.TextTACACSNeverRequested;
                        tb_server_status.BackColor = Colors.BackColorBlue;
                        tb_server_status.ForeColor = Colors.ForeColorBlue;
                        break;
                    case 1:
                        tb_server_status.Text = ResourcesGlobal.TextTACACSResponseOk;
                        tb_server_status.BackColor = Colors.BackColorGreen;
                        tb_server_status.ForeColor = Colors.ForeColorGreen;
                        break;
                    case 2:
                        tb_server_status.Text = ResourcesGlobal.TextTACACSResponseTimeout;
                        tb_server_status.BackColor = Colors.BackColorRed;
                        tb_server_status.ForeColor = Colors.ForeColorRed;
                        // After the switch, the time box is decided separately. A defined server
                        // gets the formatted time for any status other than 0, including values
                        // above 2 whose status text was left unchanged. For example, IPv4 0, an
                        // IPv6 address that formats as "::" and status 1 still give "No server
                        // defined" and "n/a", because the address test does not depend on the
                        // status.
                        break;
                }
            }

            // The elapsed time is shown only for a defined server that has been requested at least
            // once; otherwise it reads "n/a", because the time value carries no meaning in those
            // states.
            if ((tacacs_server_ip == 0 && ipAddress.ToString() == "::") ||
              server_status == 0)
                tb_server_time_since_last_req.Text = "n/a";
            else
                tb_server_time_since_last_req.Text =
                  Utils.Converter.UintTimeToString(server_time_since_last_req);
        }
    }
}
