/*
 * A Windows Forms dialog that shows one page of a network device's local log and lets the user
 * page through it, refresh it or delete it. Either constructor stores the device address, keeps
 * the NorvoNia whose manager IP version picks the UDP address family, and builds the window title.
 * Loading the form and every button click go through SetValues, which sends one UDP request of the
 * matching type. On a non-null reply it replaces the text and sets the buttons from the reply's
 * flag byte. An exception shows a blinking offline label through the shared TickBlinking instance
 * until a later reply clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using NORVIDOR.common;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using NORVIDOR.gui.common;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using request_type_Type = RalreTra.Controller.Configuration.UDP_Request.request_type_Type;

namespace NORVIDOR.gui.Editor.subs
{
    public class LocalLog : Form
    {
        /// <summary>
        /// Target of every request SetValues sends; it is fixed when the form is built.
        /// </summary>
        private readonly IPAddress ipaddress;
        /// <summary>
        /// Read only for managerInternetProtocolVersion, which is passed to each new UDP client.
        /// </summary>
        private readonly NorvoNia norvoNia;
        /// <summary>
        /// Blinks label_SwitchOffline. SetValues switches blinking on after an exception and off
        /// after a non-null reply.
        /// </summary>
        private readonly TickBlinking tickBlinking;

        private Panel panel1;
        private Label label3;
        private Label label1;
        private Label label_SwitchOffline;
        private TextBox tb_Text;
        private Button btn_Close;
        private Label label2;
        private Button btn_DeleteLog;
        private Button btn_Previous;
        private Button btn_Next;
        private Button btn_Refresh;
        private System.ComponentModel.IContainer components;

        #region Constructors

        /// <summary>
        /// Takes the device name from cfg.cfg_All.SwIdent.Name. Neither ref parameter is reassigned
        /// here; both are only read.
        /// </summary>
        public LocalLog(ref Cfg cfg, IPAddress ipaddress, ref NorvoNia norvoNia)
        {
            this.InitializeComponent();
            // Settings
            this.Icon = Resources.StateIcon;
            this.ipaddress = ipaddress;
            this.norvoNia = norvoNia;
            // Must follow InitializeComponent, because label_SwitchOffline is still null before it
            // runs.
            this.tickBlinking = new TickBlinking {Label2Blink = this.label_SwitchOffline};

            // Placeholders are out of order on purpose: the tool name comes first, then the switch
            // name and address.
            this.Text = String.Format(" Local Logging messages - {2} [{0}][{1}]",
                Converter.CharArr2String(cfg.cfg_All.SwIdent.Name),
                ipaddress,
                Resources.ToolName);
        }

        /// <summary>
        /// Takes the title name from the switch list entry instead of a configuration.
        /// </summary>
        public LocalLog(SwitchlistObject switchlistObject, ref NorvoNia norvoNia)
        {
            this.InitializeComponent();
            // Settings
            this.Icon = Resources.StateIcon;
            // Uses the address that matches the configured manager IP version.
            this.ipaddress = switchlistObject.IPAddressVX(norvoNia.managerInternetProtocolVersion);
            this.norvoNia = norvoNia;
            this.tickBlinking = new TickBlinking {Label2Blink = this.label_SwitchOffline};

            this.Text = String.Format(" Local Logging messages - {2} [{0}][{1}]",
                switchlistObject.SwitchName,
                ipaddress,
                Resources.ToolName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sealed so that setting Text in the constructors never calls a subclass override.
        /// </summary>
        public override sealed string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        #endregion

        #region Methods

        #region --- from designer ---

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The placeholder title and icon set here are overwritten by the constructors. Setting
        /// CancelButton to btn_Close lets Escape close the dialog. Load is wired to LocalLogLoad,
        /// which fetches the first page.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalLog));
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label_SwitchOffline = new Label();
            this.tb_Text = new TextBox();
            this.btn_Close = new Button();
            this.label2 = new Label();
            this.btn_DeleteLog = new Button();
            this.btn_Previous = new Button();
            this.btn_Next = new Button();
            this.btn_Refresh = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_SwitchOffline);
            this.panel1.Controls.Add(this.tb_Text);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_DeleteLog);
            this.panel1.Controls.Add(this.btn_Previous);
            this.panel1.Controls.Add(this.btn_Next);
            this.panel1.Controls.Add(this.btn_Refresh);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1334, 582);
            this.panel1.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(140, 525);
            this.label3.Name = "label3";
            this.label3.Size = new Size(496, 16);
            this.label3.TabIndex = 18;
            this.label3.Text = "[Uptime or SNTP time] <Reboots/Message-No/Severity> (Message)";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(12, 525);
            this.label1.Name = "label1";
            this.label1.Size = new Size(136, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Message format: ";
            // 
            // label_SwitchOffline
            // 
            this.label_SwitchOffline.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_SwitchOffline.AutoSize = true;
            this.label_SwitchOffline.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_SwitchOffline.ForeColor = Color.Red;
            this.label_SwitchOffline.Location = new Point(12, 500);
            this.label_SwitchOffline.Name = "label_SwitchOffline";
            this.label_SwitchOffline.Size = new Size(264, 16);
            this.label_SwitchOffline.TabIndex = 20;
            this.label_SwitchOffline.Text = "Offline: No response from Device";
            this.label_SwitchOffline.Visible = false;
            // 
            // tb_Text
            // 
            this.tb_Text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tb_Text.BackColor = Color.WhiteSmoke;
            this.tb_Text.Font = new Font("Courier New", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_Text.ForeColor = Color.MidnightBlue;
            this.tb_Text.Location = new Point(12, 34);
            this.tb_Text.Multiline = true;
            this.tb_Text.Name = "tb_Text";
            this.tb_Text.ReadOnly = true;
            this.tb_Text.ScrollBars = ScrollBars.Both;
            this.tb_Text.Size = new Size(1310, 460);
            this.tb_Text.TabIndex = 17;
            this.tb_Text.WordWrap = false;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = AnchorStyles.Bottom;
            this.btn_Close.DialogResult = DialogResult.Cancel;
            this.btn_Close.Location = new Point(841, 552);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(108, 23);
            this.btn_Close.TabIndex = 12;
            this.btn_Close.Text = "Close";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.BackColor = Color.LightSteelBlue;
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Location = new Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(1310, 23);
            this.label2.TabIndex = 11;
            this.label2.Text = "Local Log";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_DeleteLog
            // 
            this.btn_DeleteLog.Anchor = AnchorStyles.Bottom;
            this.btn_DeleteLog.AutoSize = true;
            this.btn_DeleteLog.Location = new Point(385, 552);
            this.btn_DeleteLog.Name = "btn_DeleteLog";
            this.btn_DeleteLog.Size = new Size(108, 23);
            this.btn_DeleteLog.TabIndex = 13;
            this.btn_DeleteLog.Text = "Delete Log";
            this.btn_DeleteLog.Click += new EventHandler(this.BtnDeleteLogClick);
            // 
            // btn_Previous
            // 
            this.btn_Previous.Anchor = AnchorStyles.Bottom;
            this.btn_Previous.AutoSize = true;
            this.btn_Previous.Location = new Point(499, 552);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new Size(108, 23);
            this.btn_Previous.TabIndex = 14;
            this.btn_Previous.Text = "Previous";
            this.btn_Previous.Click += new EventHandler(this.BtnPreviousClick);
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = AnchorStyles.Bottom;
            this.btn_Next.AutoSize = true;
            this.btn_Next.Location = new Point(613, 552);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new Size(108, 23);
            this.btn_Next.TabIndex = 15;
            this.btn_Next.Text = "Next";
            this.btn_Next.Click += new EventHandler(this.BtnNextClick);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Anchor = AnchorStyles.Bottom;
            this.btn_Refresh.AutoSize = true;
            this.btn_Refresh.Location = new Point(727, 552);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(108, 23);
            this.btn_Refresh.TabIndex = 16;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.Click += new EventHandler(this.BtnRefreshClick);
            // 
            // LocalLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new Size(1334, 582);
            this.Controls.Add(this.panel1);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(982, 620);
            this.Name = "LocalLog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " Local Log - NORVIDOR";
            this.Load += new EventHandler(this.LocalLogLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Fetches one page of the device's local log for the given request and updates the text
        /// and buttons. The wait cursor is always restored, even on failure.
        /// </summary>
        private void SetValues(request_type_Type requestType)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A fresh client is built for every request, and the form keeps no page position.
                // Each call sends only the device address and the request type, so paging state
                // lives outside this form.
                var data = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000),
                    2, TimeSpan.FromMilliseconds(3000),norvoNia.managerInternetProtocolVersion).GetLocalLog(this.ipaddress, requestType);
                // A null reply changes nothing: the text, the buttons and the offline notice keep
                // their previous state.
                if (data != null)
                {
                    this.tb_Text.Text = data.LocalLogText;
                    // Display button states
                    this.DisplayButtons(data.DisplayButtonBytes);
                    // Clears the offline state left by an earlier failed request as soon as one
                    // reply arrives.
                    this.label_SwitchOffline.Visible = false;
                    this.tickBlinking.EnableBlinking = false;
                }
            }
            catch (Exception)
            {
                // Any exception counts as the device being offline. The last shown text and button
                // states stay as they were.
                this.label_SwitchOffline.Visible = true;
                this.tickBlinking.EnableBlinking = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each button follows its own flag in the reply byte: refresh 1, previous 2, next 4,
        /// delete 8.
        /// </summary>
        private void DisplayButtons(byte displayButtonBytes)
        {
            // All four buttons are set on every reply, so a button that EnableButtons disabled is
            // checked again here.
            this.btn_DeleteLog.Enabled = Checks.IsInBit(displayButtonBytes, 8);//LL_Button_deleteLog
            this.btn_Previous.Enabled = Checks.IsInBit(displayButtonBytes, 2);//LL_Button_prev
            this.btn_Next.Enabled = Checks.IsInBit(displayButtonBytes, 4);//LL_Button_next
            this.btn_Refresh.Enabled = Checks.IsInBit(displayButtonBytes, 1);//LL_Button_refresh
        }

        /// <summary>
        /// Disables only the clicked button while its request runs, so it can't be pressed again.
        /// Only a non-null reply replaces these states through DisplayButtons. After a failure or a
        /// null reply, the clicked button stays disabled.
        /// </summary>
        private void EnableButtons(Button button)
        {
            this.btn_DeleteLog.Enabled = true;
            this.btn_Previous.Enabled = true;
            this.btn_Next.Enabled = true;
            this.btn_Refresh.Enabled = true;
            // This must come after the four lines above. Otherwise the clicked button would be
            // enabled again and could be pressed while its request is still running.
            button.Enabled = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// The first fetch runs without EnableButtons, so all buttons stay enabled until a reply
        /// arrives.
        /// </summary>
        private void LocalLogLoad(object sender, EventArgs e)
        {
            SetValues(request_type_Type.LL_Button_refresh);
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            // The cast holds because each click handler is wired in InitializeComponent only to
            // its own Button.
            EnableButtons((Button) sender);
            SetValues(request_type_Type.LL_Button_refresh);
        }

        private void BtnDeleteLogClick(object sender, EventArgs e)
        {
            EnableButtons((Button) sender);
            // After a delete, the text box shows whatever log text the device sends back in the
            // same reply.
            SetValues(request_type_Type.LL_Button_deleteLog);
        }

        private void BtnPreviousClick(object sender, EventArgs e)
        {
            EnableButtons((Button) sender);
            SetValues(request_type_Type.LL_Button_prev);
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            EnableButtons((Button) sender);
            SetValues(request_type_Type.LL_Button_next);
        }

        #endregion
    }
}
