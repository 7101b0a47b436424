/*
 * Runs a cable diagnostic on a switch and shows the text it returns. Loading the form or pressing
 * Restart calls SetValues, which locks the buttons and starts backgroundWorker1. DoWork sends one
 * UDP request and passes any returned text back through e.Result. RunWorkerCompleted then either
 * shows that text or shows the "No Response" label, and unlocks the buttons. A port of 0 asks for
 * the whole switch, and any other port asks for that single port.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Net;
using System.Globalization;
using NORVIDOR.common;

using RalreTra.Controller.Configuration;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs {
    /// <summary>
    /// Window for Cable Diagnostic
    /// </summary>
    public class CableDiagPorts : Form {
        private IContainer components;

        private Cfg cfg;
        private IPAddress ipaddress;
        private BackgroundWorker backgroundWorker1;
        private NorvoNia norvoNia;
        /// <summary>
        /// Stays 0 when the first constructor is used, which selects the whole-switch request in
        /// DoWork.
        /// </summary>
        private byte port;

        private Panel panel1;
        private Label label_SwitchOffline;
        private TextBox tb_Text;
        private Button btn_Close;
        private Label label2;
        private Button btn_Restart;

        /// <summary>
        /// Given in seconds and multiplied by 1000 in DoWork, so the request gets 20000 ms.
        /// </summary>
        private const int timeout = 20;

        public CableDiagPorts(ref Cfg cfg, IPAddress ipaddress, ref NorvoNia norvoNia) {
            InitializeComponent();
            this.Icon = Resources.StateIcon;
            this.cfg = cfg;
            this.ipaddress = ipaddress;
            this.norvoNia = norvoNia;
            this.Text = string.Format(" Cable Diagnostic - {2} [{0}][{1}]", Converter.CharArr2String(cfg.cfg_All.SwIdent.Name), ipaddress, Resources.ToolName);
        }

        public CableDiagPorts(ref Cfg cfg, IPAddress ipaddress, ref NorvoNia norvoNia, int port, string portName) {
            InitializeComponent();
            this.Icon = Resources.StateIcon;
            this.cfg = cfg;
            this.ipaddress = ipaddress;
            this.norvoNia = norvoNia;
            this.port = (byte)port;
            this.Text = string.Format(" TP-{3} ({4}) - Cable Diagnostic - {2} [{0}][{1}]", Converter.CharArr2String(cfg.cfg_All.SwIdent.Name), ipaddress, Resources.ToolName, port, portName);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CableDiagPorts));
            this.backgroundWorker1 = new BackgroundWorker();
            this.panel1 = new Panel();
            this.label_SwitchOffline = new Label();
            this.tb_Text = new TextBox();
            this.btn_Close = new Button();
            this.label2 = new Label();
            this.btn_Restart = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label_SwitchOffline);
            this.panel1.Controls.Add(this.tb_Text);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_Restart);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(672, 618);
            this.panel1.TabIndex = 0;
            //
            // label_SwitchOffline
            //
            this.label_SwitchOffline.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_SwitchOffline.AutoSize = true;
            this.label_SwitchOffline.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_SwitchOffline.ForeColor = Color.Red;
            this.label_SwitchOffline.Location = new Point(12, 536);
            this.label_SwitchOffline.Name = "label_SwitchOffline";
            this.label_SwitchOffline.Size = new Size(432, 16);
            this.label_SwitchOffline.TabIndex = 15;
            this.label_SwitchOffline.Text = "No Response: Test failed. Please try to Restart test.";
            this.label_SwitchOffline.Visible = false;
            //
            // tb_Text
            //
            this.tb_Text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tb_Text.BackColor = Color.WhiteSmoke;
            this.tb_Text.Font = new Font("Courier New", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tb_Text.ForeColor = Color.MidnightBlue;
            this.tb_Text.Location = new Point(12, 34);
            this.tb_Text.Multiline = true;
            this.tb_Text.Name = "tb_Text";
            this.tb_Text.ReadOnly = true;
            this.tb_Text.Size = new Size(648, 496);
            this.tb_Text.TabIndex = 14;
            //
            // btn_Close
            //
            this.btn_Close.Anchor = AnchorStyles.Bottom;
            this.btn_Close.DialogResult = DialogResult.Cancel;
            this.btn_Close.Location = new Point(341, 588);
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
            this.label2.Size = new Size(648, 23);
            this.label2.TabIndex = 11;
            this.label2.Text = "Cable Diagnostic";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btn_Restart
            //
            this.btn_Restart.Anchor = AnchorStyles.Bottom;
            this.btn_Restart.AutoSize = true;
            this.btn_Restart.Location = new Point(224, 588);
            this.btn_Restart.Name = "btn_Restart";
            this.btn_Restart.Size = new Size(108, 23);
            this.btn_Restart.TabIndex = 13;
            this.btn_Restart.Text = "Restart";
            this.btn_Restart.Click += new EventHandler(this.btn_Refresh_Click);
            //
            // CableDiagPorts
            //
            this.AcceptButton = this.btn_Restart;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new Size(672, 618);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(680, 645);
            this.Name = "CableDiagPorts";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cable Diagnostic - NORVIDOR";
            this.Load += new EventHandler(this.CableDiagAllPorts_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        void CableDiagAllPorts_Load(object sender, EventArgs e) {
            SetValues(true);
        }

        void SetValues(bool bFirstFill) {
            // Both buttons stay disabled until RunWorkerCompleted runs. This stops Restart from
            // calling RunWorkerAsync on a worker that is still busy.
            this.Cursor = Cursors.WaitCursor;
            this.btn_Restart.Enabled = false;
            this.btn_Close.Enabled = false;

            this.tb_Text.Text = ResourcesGlobal.CableTestRunning;
            // Puts the caret at the start without selecting anything, so the placeholder text is
            // not highlighted.
            this.tb_Text.Select(0, 0);
            this.backgroundWorker1.RunWorkerAsync();
        }

        void btn_Refresh_Click(object sender, EventArgs e) {
            // Hides the message from a previous failed run before the new run starts.
            this.label_SwitchOffline.Visible = false;
            SetValues(false);
        }

        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            // The worker thread has its own culture, so it is set to the chosen GUI language for
            // any localized strings loaded during the request.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.norvoNia.GuiLanguage);

            // Any exception is ignored and e.Result stays null, so every failure shows up as "no
            // response".
            try {
                NscmUDPClient s = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                UDP_Request.request_type_Type request_type = (this.port == 0 ? UDP_Request.request_type_Type.req_switch_info_diag : UDP_Request.request_type_Type.req_meas_port_CableDiag); // whole switch or single port cable diag

                UDP_CharInfo_State CharInfo_State = s.GetCharInfoState(ipaddress, request_type, UDP_Request.response_type_Type.char_info_state, this.port, timeout*1000, 1);
                // If the reply has no text, Result is left null and is treated as no response.
                if(CharInfo_State.text != null) { // text only
                    e.Result = CharInfo_State.text;
                }
            } catch(Exception) {
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the controls can be updated directly.
        /// </summary>
        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if(!e.Cancelled) {
                if(e.Result != null && (e.Result is string)) { // Cable Diagnostic received with result
                    tb_Text.Text = (string)e.Result;
                    label_SwitchOffline.Visible = false;
                } else { // no response
                    tb_Text.Text = string.Empty;
                    label_SwitchOffline.Visible = true;
                }
            }
            // Done in every case, so the user can always retry or close.
            this.btn_Restart.Enabled = true;
            this.btn_Close.Enabled = true;
            this.Cursor = Cursors.Default;
        }
    }
}
