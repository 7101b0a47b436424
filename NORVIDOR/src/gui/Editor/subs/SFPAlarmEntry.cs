/*
 * Edits an SFP alarm limit in a modal dialog with a microwatt field and a dBm field, converting
 * whichever field the user last validated into the other. Conversions run on load and on each
 * field's Validated event. Both conversions write derivedDbm, so a dBm validation can tell a user
 * edit apart from text the dialog derived itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.gui.common;

using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.Editor.subs {

    /// <summary>
    /// Edits one alarm limit in two linked fields. 0 uW means the limit is disabled, which shows as
    /// an empty dBm field.
    /// </summary>
    public class SFPAlarmEntry : Form {
        private IContainer components;
        private Panel panel1;
        private Button btn_Cancel;
        private Button btn_OK;
        private Button btn_DisableLimit;
        private Label label3;
        public NumberBox nb_dbm;
        private Label label4;
        private Label label2;
        public NumberBox nb_uw;
        private Label label1;
        /// <summary>
        /// Last dBm text written by SetDBM or SetUW. NbDbmValidated skips the conversion while the
        /// field still holds this text, so an untouched value is not rounded back: 500 uW shows -3
        /// dBm, and converting -3 back would give 501 uW.
        /// </summary>
        private string derivedDbm;

        public SFPAlarmEntry() {
            InitializeComponent();
            this.Text = string.Format(" {0} - {1}", base.Text, Resources.ToolName);
            // The designer leaves both ranges at 0. The real ranges are set here, after
            // InitializeComponent.
            this.nb_uw.MaxValue = 10000;
            this.nb_uw.MinValue = 0;
            this.nb_dbm.NoCancelIfEmpty = true;
            this.nb_dbm.MinValue = -35;
            this.nb_dbm.MaxValue = 10;
        }

        public override sealed string Text {
            get {
                return base.Text;
            }

            set {
                base.Text = value;
            }
        }

        /// <summary>
        /// CausesValidation is false on this button, so it closes without validating the typed
        /// values.
        /// </summary>
        void BtnDisableLimitClick(object sender, EventArgs e) {
            this.nb_uw.Text = "0";
            // Validation does not run for this button, so the dBm field is cleared here directly
            // rather than through NbUwValidated.
            this.SetDBM(this.nb_uw.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void NbUwValidated(object sender, EventArgs e) {
            this.SetDBM(nb_uw.Text);
        }

        void NbDbmValidated(object sender, EventArgs e) {
            if(nb_dbm.Text != this.derivedDbm)
                this.SetUW(nb_dbm.Text);
        }

        /// <summary>
        /// Derives dBm from the uW value the caller set before showing the dialog.
        /// </summary>
        void SFPAlarmEntryLoad(object sender, EventArgs e) {
            this.SetDBM(this.nb_uw.Text);
        }

        void SetUW(string dbm) {
            string uw;

            // An empty dBm field is the disabled state, so it maps to 0 uW.
            if(dbm == string.Empty)
                uw = "0";
            else
                uw = Math.Max(1, 1000*Math.Pow(10, double.Parse(dbm)/10)).ToString("0"); // 1mW==0dBm
            this.nb_uw.Text = uw;
            this.derivedDbm = dbm;
        }

        void SetDBM(string uw) {
            string dbm;

            // Examples: 500 uW gives -3 dBm, and 1 uW gives -30.
            if(uw == "0")
                dbm = string.Empty;
            else
                dbm = (10*Math.Log10(double.Parse(uw)/1000)).ToString("0"); // 1mW==0dBm
            this.nb_dbm.Text = dbm;
            this.derivedDbm = dbm;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel1 = new Panel();
            this.btn_Cancel = new Button();
            this.btn_OK = new Button();
            this.btn_DisableLimit = new Button();
            this.label3 = new Label();
            this.nb_dbm = new NumberBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.nb_uw = new NumberBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.btn_OK);
            this.panel1.Controls.Add(this.btn_DisableLimit);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.nb_dbm);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.nb_uw);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(317, 99);
            this.panel1.TabIndex = 6;
            //
            // btn_Cancel
            //
            this.btn_Cancel.CausesValidation = false;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(222, 69);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(82, 23);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            //
            // btn_OK
            //
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new Point(117, 69);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(82, 23);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            //
            // btn_DisableLimit
            //
            this.btn_DisableLimit.CausesValidation = false;
            this.btn_DisableLimit.Location = new Point(12, 69);
            this.btn_DisableLimit.Name = "btn_DisableLimit";
            this.btn_DisableLimit.Size = new Size(82, 23);
            this.btn_DisableLimit.TabIndex = 13;
            this.btn_DisableLimit.Text = "Disable Limit";
            this.btn_DisableLimit.UseVisualStyleBackColor = true;
            this.btn_DisableLimit.Click += new EventHandler(this.BtnDisableLimitClick);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(130, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(49, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "(-35...10)";
            //
            // nb_dbm
            //
            this.nb_dbm.Location = new Point(45, 33);
            this.nb_dbm.MaxValue = 0;
            this.nb_dbm.MinValue = 0;
            this.nb_dbm.Name = "nb_dbm";
            this.nb_dbm.Size = new Size(70, 20);
            this.nb_dbm.TabIndex = 1;
            this.nb_dbm.Validated += new EventHandler(this.NbDbmValidated);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 37);
            this.label4.Name = "label4";
            this.label4.Size = new Size(31, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "dBm:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(130, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(159, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "(1...10000, 0 disables alarm limit)";
            //
            // nb_uw
            //
            this.nb_uw.Location = new Point(45, 7);
            this.nb_uw.MaxValue = 0;
            this.nb_uw.MinValue = 0;
            this.nb_uw.Name = "nb_uw";
            this.nb_uw.Size = new Size(70, 20);
            this.nb_uw.TabIndex = 0;
            this.nb_uw.Validated += new EventHandler(this.NbUwValidated);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(27, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "uW:";
            //
            // SFPAlarmEntry
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(317, 99);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SFPAlarmEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SFP Alarm";
            this.Load += new EventHandler(this.SFPAlarmEntryLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
