/*
 * Tells the user that a device, identified by its MAC address, has no IP address, and offers to
 * start an external configuration tool for it. The caller must set MacAddress before the form
 * loads, because the Load handler and the button handler both call ToUpper on it and would throw
 * on null. NorvoNia may be left unset. The configure button starts the tool from the NorvoNia
 * paths and then closes the form whether or not a tool was started. Cancel closes the form with
 * DialogResult.Cancel.
 */
#region

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.common;
using RalreTra.Controller.Resources;
using NLog;

#endregion

namespace NORVIDOR.gui.Main
{
    public class ConfigBasicParameters : Form
    {
        private readonly System.ComponentModel.Container components = null;
        private string MACAddress;

        private NorvoNia norvoNia;
        private Panel panel1;
        private Button BtnNexCon;
        private Label Label1;
        private Button BtnCancel;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public ConfigBasicParameters()
        {
            //
            // Required by the Windows Form Designer
            //
            InitializeComponent();

            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);
        }

        /// <summary>
        /// Sealing the override means the constructor's assignment to Text calls no member that a
        /// subclass could override.
        /// </summary>
        public override sealed string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        /// <summary>
        /// This property is write-only; the raw value is stored here and is only uppercased where
        /// it is used.
        /// </summary>
        public string MacAddress
        {
            set => MACAddress = value;
        }

        public NorvoNia NorvoNia
        {
            set => norvoNia = value;
        }

        /// <summary>
        ///     Clean up any resources being used.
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

        private void BtnNexConClick(object sender, EventArgs e)
        {
            // Without a NorvoNia, the click does nothing but close the form.
            if (norvoNia != null)
            {
                // The argument is the MAC address in uppercase with the colons removed, so
                // "00:1a:2b:3c:4d:5e" becomes "001A2B3C4D5E"; the tool runs in the application
                // path.
                var processStartInfo = new ProcessStartInfo(norvoNia.nexConExe, MACAddress.ToUpper().Replace(":", ""));
                processStartInfo.WorkingDirectory = norvoNia.applPath;
                try
                {
                    Process.Start(processStartInfo);
                }
                catch (Exception exception)
                {
                    // A failure to start the tool is both shown to the user and logged with its
                    // stack trace, and the form still closes afterwards.
                    common.MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCantExecute, Resources.ToolNameNexCon, exception.Message));
                    Logger.Error("[ConfigBasicParameters]BtnNexConClick failed. Message:{0}, StackTrace:{1}", exception.Message, exception.StackTrace);
                }
            }
            // This line runs on every path, including when the tool failed to start.
            Close();
        }

        private void ConfigBasicParametersLoad(object sender, EventArgs e)
        {
            // The message is built at load time, so MacAddress set after construction but before
            // showing is what gets displayed.
            Label1.Text = string.Format("Device with MAC address ({0}) has no IP address." + Environment.NewLine + "You can only move Devices with valid IP address.", MACAddress.ToUpper());
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            BtnNexCon = new Button();
            Label1 = new Label();
            BtnCancel = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(BtnNexCon);
            panel1.Controls.Add(Label1);
            panel1.Controls.Add(BtnCancel);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(386, 85);
            panel1.TabIndex = 2;
            // 
            // BtnNexCon
            // 
            BtnNexCon.Location = new Point(60, 55);
            BtnNexCon.Name = "BtnNexCon";
            BtnNexCon.Size = new Size(160, 23);
            BtnNexCon.TabIndex = 3;
            BtnNexCon.Text = "Configure basic parameters";
            BtnNexCon.Click += BtnNexConClick;
            // 
            // Label1
            // 
            Label1.Location = new Point(12, 7);
            Label1.Name = "Label1";
            Label1.Size = new Size(363, 32);
            Label1.TabIndex = 2;
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new Point(252, 55);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(75, 23);
            BtnCancel.TabIndex = 4;
            BtnCancel.Text = "Cancel";
            // 
            // ConfigBasicParameters
            // 
            AcceptButton = BtnNexCon;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(386, 85);
            ControlBox = false;
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "ConfigBasicParameters";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Info";
            Load += ConfigBasicParametersLoad;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
