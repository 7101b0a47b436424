/*
 * Shows a fixed-size About dialog whose labels are filled in by the constructor from the shared
 * resource strings, replacing the designer defaults. The constructor runs InitializeComponent
 * first, so every control exists before its text, image and click handler are set. RegisterText
 * lets a caller replace the registration line. The link label opens the company web address
 * through the shell. The Close button returns DialogResult.OK and is also the cancel button, so
 * Esc closes the dialog too.
 */
#region

using System;
using System.Diagnostics;
using System.Windows.Forms;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

#endregion

namespace NORVIDOR.gui.Main
{
    public class About : Form
    {
        private Panel panel1;
        private Label labelCopyright;
        private Label label_Register;
        private LinkLabel linkLabel1;
        private Label label_Version;
        private Label label1;
        private PictureBox pictureBox1;
        private Panel panel2;
        private Button btn_Close;
        private System.ComponentModel.IContainer components;

        public About()
        {
            InitializeComponent();

            // Appends the tool name to the designer title, so "About" becomes " About - " followed
            // by the name, with a leading space.
            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);

            // For this one resource set, the product line also names the client or stand-alone
            // edition, chosen by Globals.ClientServer; every other set shows only the full name.
            if (Resources.ResourcesID == "Nortavel")
            {
                if (Globals.ClientServer)
                {
                    label1.Text = Resources.ToolFullNamePlusShort + " - " + Resources.ToolNameClientExtension;
                }
                else
                {
                    label1.Text = Resources.ToolFullNamePlusShort + " - " + Resources.ToolNameStandAloneExtension;
                }
            }
            else
            {
                label1.Text = Resources.ToolFullNamePlusShort;
            }

            linkLabel1.Text = Resources.VisitCompany;

            pictureBox1.Image = Resources.StandardIcon.ToBitmap();

            if (Resources.ResourcesID == "Dalnetro")
            {
                labelCopyright.Text = Resources.CopyRight;
            }
            else
            {
                labelCopyright.Text = string.Format(Resources.CopyRight, DateTime.Now.Year);
            }

            label_Version.Text = Converter.NORVIDORVersionString();

            // The handler is attached here rather than in InitializeComponent.
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
        }

        public string RegisterText
        {
            get { return label_Register.Text; }
            set { label_Register.Text = value; }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting the address is shown to the user in an error box
                // instead of propagating out of the click event.
                Process.Start(Resources.CompanyWebURL);
            }
            catch (Exception exception)
            {
                common.MessageBoxes.ShowError(exception.Message);
            }
        }

        #region Windows Form Designer generated code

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

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            panel1 = new Panel();
            labelCopyright = new Label();
            label_Register = new Label();
            linkLabel1 = new LinkLabel();
            label_Version = new Label();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            panel2 = new Panel();
            btn_Close = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(labelCopyright);
            panel1.Controls.Add(label_Register);
            panel1.Controls.Add(linkLabel1);
            panel1.Controls.Add(label_Version);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(394, 228);
            panel1.TabIndex = 26;
            // 
            // labelCopyright
            // 
            labelCopyright.Location = new System.Drawing.Point(12, 134);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new System.Drawing.Size(372, 75);
            labelCopyright.TabIndex = 31;
            labelCopyright.Text = "Copyright 2003-2020 Nortavel Deutschland GmbH";
            labelCopyright.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_Register
            // 
            label_Register.Location = new System.Drawing.Point(9, 101);
            label_Register.Name = "label_Register";
            label_Register.Size = new System.Drawing.Size(376, 23);
            label_Register.TabIndex = 30;
            label_Register.Text = "Registered for ...";
            label_Register.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            linkLabel1.Location = new System.Drawing.Point(90, 69);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(216, 23);
            linkLabel1.TabIndex = 29;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Visit Nortavel http://www.nortavel.example/ans/";
            linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Version
            // 
            label_Version.Location = new System.Drawing.Point(73, 37);
            label_Version.Name = "label_Version";
            label_Version.Size = new System.Drawing.Size(136, 23);
            label_Version.TabIndex = 28;
            label_Version.Text = "Version: 3.00 PRE 24";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(73, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(288, 23);
            label1.TabIndex = 27;
            label1.Text = "Nortavel Device Manager (NORVIDOR)";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(25, 13);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.TabIndex = 26;
            pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(btn_Close);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 228);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(394, 33);
            panel2.TabIndex = 27;
            // 
            // btn_Close
            // 
            btn_Close.DialogResult = DialogResult.OK;
            btn_Close.Location = new System.Drawing.Point(160, 3);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new System.Drawing.Size(75, 23);
            btn_Close.TabIndex = 3;
            btn_Close.Text = "Close";
            // 
            // About
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn_Close;
            ClientSize = new System.Drawing.Size(394, 261);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
