/*
 * Shows a fixed, top-most modal dialog where the user enters admin credentials, picks files of
 * five kinds (master config, customer default, customer reboot, running config and script) and
 * sets how many updates may run at once. Each Select handler stores the full path in a field,
 * shows only the file name, and enables Copy and that row's Edit and Deselect buttons. Each
 * Deselect handler nulls the field and reverses this. The master and running rows lock each other
 * out, and the running-config checkbox follows the running row. Closing is blocked until Copy or
 * Cancel sets a DialogResult, and the caller then reads everything back through the properties.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using NORVIDOR.common;
using NORVIDOR.IO;
using RalreTra.Controller.IO;
using RalreTra.Controller.IO.Exceptions;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Modal dialog that collects admin credentials, the configuration files to copy and the number
    /// of simultaneous updates. The caller reads the result through the public properties after the
    /// dialog closes.
    /// </summary>
    public class UserLoginSCPFileTransfer : TopMostForm
    {
        /// <summary>
        /// Written only by the Copy handler after the number box text parses. It keeps its last
        /// value if the dialog is cancelled.
        /// </summary>
        private int max_threads;
        /// <summary>
        /// These four file fields and _scriptFileName hold full paths, or null when nothing is
        /// selected. The Copy handler tests that null state to decide whether any file was chosen.
        /// </summary>
        private string _factoryFileName;
        private string _rebootFileName;
        private string _runningFileName;
        private string masterConfigFilename;
        /// <summary>
        /// Set in the same step as masterConfigFilename and only after a successful read, so the
        /// two are either both set or both null.
        /// </summary>
        private ConfigFile masterConfigFile;
        private string _scriptFileName;
        /// <summary>
        /// Used only as the starting folder of the master-config open dialog.
        /// </summary>
        private string _master_path;
        /// <summary>
        /// Used only as the starting folder of the first script selection.
        /// </summary>
        private string _database_path;

        public UserLoginSCPFileTransfer(string master_path,string database_path)
        {
            // Must run first, because every following line reads or writes controls that this call
            // creates.
            InitializeComponent();
            // The designer title is kept and the tool name appended, e.g. " Copy Configuration
            // Templates - <tool name>".
            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);
            // Replaces the icon that InitializeComponent loaded from the form resources.
            Icon = Resources.StandardIcon;
            // Starting at None means the FormClosing handler refuses any close until a button
            // assigns a result.
            DialogResult = DialogResult.None;
            // The range is set here, after InitializeComponent, because the designer leaves both
            // limits at 0. The matching hint label shows "(1...100)".
            nb_max_threads.MinValue = 1;
            nb_max_threads.MaxValue = 100;
            _master_path = master_path;
            _database_path = database_path;
            TopLevel = true;
        }

        /// <summary>
        /// Text is sealed so that setting it in the constructor does not call an override in a
        /// derived class.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message
        {
            // Overwrites the default prompt in label_msg, so a caller can set it before showing
            // the dialog.
            get { return label_msg.Text; }
            set { label_msg.Text = value; }
        }

        /// <summary>
        /// The getter returns only the value stored when Copy succeeds and stays 0 until then. The
        /// setter writes to the number box, so the value is read back only after Copy.
        /// </summary>
        public int Max_Threads
        {
            get { return max_threads; }
            set { nb_max_threads.Text = value.ToString(); }
        }

        /// <summary>
        /// Reads the text box directly, so the value is whatever was typed when the dialog closed,
        /// even after Cancel.
        /// </summary>
        public string Username
        {
            get { return tb_username.Text; }
            set { tb_username.Text = value; }
        }

        public string Password
        {
            get { return tb_password.Text; }
            set { tb_password.Text = value; }
        }

        /// <summary>
        /// The properties from here to ScriptFilename return full paths, not the short names shown
        /// in the read-only boxes. They return null if the file was never chosen or was deselected.
        /// </summary>
        public string RebootFileName
        {
            get { return _rebootFileName; }
        }

        public string FactoryFileName
        {
            get { return _factoryFileName; }
        }

        public string RunningFileName
        {
            get { return _runningFileName; }
        }

        /// <summary>
        /// Non-null only after ReadConfigFile succeeded on the selected .dat file. Deselecting the
        /// master sets it back to null.
        /// </summary>
        public ConfigFile MasterConfigFile
        {
            get { return masterConfigFile; }
        }

        public string MasterConfigFilename
        {
            get { return masterConfigFilename; }
        }

        /// <summary>
        /// This can only be true while a running file is selected, because every path that disables
        /// the box also clears it.
        /// </summary>
        public bool RunningCheck
        {
            get { return cb_running_config.Checked; }
        }

        public string ScriptFilename
        {
            get { return _scriptFileName; }
        }

        /// <summary>
        /// Closing is refused while DialogResult is None. Only Copy, Cancel or a handler that sets
        /// a result can close the dialog, and the control box is hidden.
        /// </summary>
        private void UserLoginFirmwareFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The components container also holds the two UnifiedTextbox controls, which are created
        /// with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code:Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLoginSCPFileTransfer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nb_max_threads = new NORVIDOR.gui.common.NumberBox();
            this.btn_start_update = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_edit_script = new System.Windows.Forms.Button();
            this.lb_script = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_remove_script = new System.Windows.Forms.Button();
            this.btn_script_file = new System.Windows.Forms.Button();
            this.btn_edit_master = new System.Windows.Forms.Button();
            this.cb_running_config = new System.Windows.Forms.CheckBox();
            this.lb_master = new System.Windows.Forms.TextBox();
            this.lb_factory = new System.Windows.Forms.TextBox();
            this.lb_reboot = new System.Windows.Forms.TextBox();
            this.lb_running = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_remove_master = new System.Windows.Forms.Button();
            this.btn_master_file = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_remove_factory = new System.Windows.Forms.Button();
            this.btn_remove_reboot = new System.Windows.Forms.Button();
            this.btn_remove_runnig = new System.Windows.Forms.Button();
            this.btn_open_reboot = new System.Windows.Forms.Button();
            this.btn_open_factory = new System.Windows.Forms.Button();
            this.btn_open_running = new System.Windows.Forms.Button();
            this.btn_running_file = new System.Windows.Forms.Button();
            this.btn_factory_file = new System.Windows.Forms.Button();
            this.btn_reboot_file = new System.Windows.Forms.Button();
            this.groupBoxCurrent = new System.Windows.Forms.GroupBox();
            this.tb_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxCurrent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btn_start_update);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBoxCurrent);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 494);
            this.panel1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.nb_max_threads);
            this.groupBox3.Location = new System.Drawing.Point(13, 406);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(645, 49);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Maximum number of simultaneous updates";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(99, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 23);
            this.label7.TabIndex = 14;
            this.label7.Text = "(1...100) [10]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_max_threads
            // 
            this.nb_max_threads.Location = new System.Drawing.Point(7, 19);
            this.nb_max_threads.MaxValue = 0;
            this.nb_max_threads.MinValue = 0;
            this.nb_max_threads.Name = "nb_max_threads";
            this.nb_max_threads.Size = new System.Drawing.Size(81, 20);
            this.nb_max_threads.TabIndex = 2;
            // 
            // btn_start_update
            // 
            this.btn_start_update.Enabled = false;
            this.btn_start_update.Location = new System.Drawing.Point(187, 461);
            this.btn_start_update.Name = "btn_start_update";
            this.btn_start_update.Size = new System.Drawing.Size(76, 23);
            this.btn_start_update.TabIndex = 9;
            this.btn_start_update.Text = "Copy";
            this.btn_start_update.Click += new System.EventHandler(this.btn_start_update_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(426, 461);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(76, 23);
            this.btn_cancel.TabIndex = 10;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_edit_script);
            this.groupBox1.Controls.Add(this.lb_script);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btn_remove_script);
            this.groupBox1.Controls.Add(this.btn_script_file);
            this.groupBox1.Controls.Add(this.btn_edit_master);
            this.groupBox1.Controls.Add(this.cb_running_config);
            this.groupBox1.Controls.Add(this.lb_master);
            this.groupBox1.Controls.Add(this.lb_factory);
            this.groupBox1.Controls.Add(this.lb_reboot);
            this.groupBox1.Controls.Add(this.lb_running);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btn_remove_master);
            this.groupBox1.Controls.Add(this.btn_master_file);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btn_remove_factory);
            this.groupBox1.Controls.Add(this.btn_remove_reboot);
            this.groupBox1.Controls.Add(this.btn_remove_runnig);
            this.groupBox1.Controls.Add(this.btn_open_reboot);
            this.groupBox1.Controls.Add(this.btn_open_factory);
            this.groupBox1.Controls.Add(this.btn_open_running);
            this.groupBox1.Controls.Add(this.btn_running_file);
            this.groupBox1.Controls.Add(this.btn_factory_file);
            this.groupBox1.Controls.Add(this.btn_reboot_file);
            this.groupBox1.Location = new System.Drawing.Point(13, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(645, 258);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Configuration Files";
            // 
            // btn_edit_script
            // 
            this.btn_edit_script.Enabled = false;
            this.btn_edit_script.Location = new System.Drawing.Point(554, 56);
            this.btn_edit_script.Name = "btn_edit_script";
            this.btn_edit_script.Size = new System.Drawing.Size(76, 23);
            this.btn_edit_script.TabIndex = 28;
            this.btn_edit_script.Text = "Edit";
            this.btn_edit_script.Click += new System.EventHandler(this.btn_edit_script_Click);
            // 
            // lb_script
            // 
            this.lb_script.Location = new System.Drawing.Point(340, 58);
            this.lb_script.Name = "lb_script";
            this.lb_script.ReadOnly = true;
            this.lb_script.Size = new System.Drawing.Size(208, 20);
            this.lb_script.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 23);
            this.label9.TabIndex = 24;
            this.label9.Text = "Script File:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_remove_script
            // 
            this.btn_remove_script.Enabled = false;
            this.btn_remove_script.Location = new System.Drawing.Point(258, 56);
            this.btn_remove_script.Name = "btn_remove_script";
            this.btn_remove_script.Size = new System.Drawing.Size(76, 23);
            this.btn_remove_script.TabIndex = 26;
            this.btn_remove_script.Text = "Deselect";
            this.btn_remove_script.Click += new System.EventHandler(this.btn_remove_script_Click);
            // 
            // btn_script_file
            // 
            this.btn_script_file.Location = new System.Drawing.Point(174, 56);
            this.btn_script_file.Name = "btn_script_file";
            this.btn_script_file.Size = new System.Drawing.Size(76, 23);
            this.btn_script_file.TabIndex = 25;
            this.btn_script_file.Text = "Select";
            this.btn_script_file.Click += new System.EventHandler(this.btn_script_file_Click);
            // 
            // btn_edit_master
            // 
            this.btn_edit_master.Enabled = false;
            this.btn_edit_master.Location = new System.Drawing.Point(554, 16);
            this.btn_edit_master.Name = "btn_edit_master";
            this.btn_edit_master.Size = new System.Drawing.Size(76, 23);
            this.btn_edit_master.TabIndex = 23;
            this.btn_edit_master.Text = "Edit";
            this.btn_edit_master.Visible = false;
            this.btn_edit_master.Click += new System.EventHandler(this.btn_edit_master_Click);
            // 
            // cb_running_config
            // 
            this.cb_running_config.AutoSize = true;
            this.cb_running_config.Enabled = false;
            this.cb_running_config.Location = new System.Drawing.Point(340, 206);
            this.cb_running_config.Name = "cb_running_config";
            this.cb_running_config.Size = new System.Drawing.Size(271, 17);
            this.cb_running_config.TabIndex = 22;
            this.cb_running_config.Text = "Copy Running Config without reset to factory default";
            this.cb_running_config.UseVisualStyleBackColor = true;
            // 
            // lb_master
            // 
            this.lb_master.Location = new System.Drawing.Point(340, 18);
            this.lb_master.Name = "lb_master";
            this.lb_master.ReadOnly = true;
            this.lb_master.Size = new System.Drawing.Size(208, 20);
            this.lb_master.TabIndex = 21;
            // 
            // lb_factory
            // 
            this.lb_factory.Location = new System.Drawing.Point(340, 98);
            this.lb_factory.Name = "lb_factory";
            this.lb_factory.ReadOnly = true;
            this.lb_factory.Size = new System.Drawing.Size(208, 20);
            this.lb_factory.TabIndex = 20;
            // 
            // lb_reboot
            // 
            this.lb_reboot.Location = new System.Drawing.Point(340, 127);
            this.lb_reboot.Name = "lb_reboot";
            this.lb_reboot.ReadOnly = true;
            this.lb_reboot.Size = new System.Drawing.Size(208, 20);
            this.lb_reboot.TabIndex = 19;
            // 
            // lb_running
            // 
            this.lb_running.Location = new System.Drawing.Point(340, 167);
            this.lb_running.Name = "lb_running";
            this.lb_running.ReadOnly = true;
            this.lb_running.Size = new System.Drawing.Size(208, 20);
            this.lb_running.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(162, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Master Config:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_remove_master
            // 
            this.btn_remove_master.Enabled = false;
            this.btn_remove_master.Location = new System.Drawing.Point(258, 16);
            this.btn_remove_master.Name = "btn_remove_master";
            this.btn_remove_master.Size = new System.Drawing.Size(76, 23);
            this.btn_remove_master.TabIndex = 17;
            this.btn_remove_master.Text = "Deselect";
            this.btn_remove_master.Click += new System.EventHandler(this.btn_remove_master_Click);
            // 
            // btn_master_file
            // 
            this.btn_master_file.Location = new System.Drawing.Point(174, 16);
            this.btn_master_file.Name = "btn_master_file";
            this.btn_master_file.Size = new System.Drawing.Size(76, 23);
            this.btn_master_file.TabIndex = 15;
            this.btn_master_file.Text = "Select";
            this.btn_master_file.Click += new System.EventHandler(this.btn_master_file_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Customer Default CLI Config:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(162, 23);
            this.label5.TabIndex = 3;
            this.label5.Text = "Customer Reboot CLI Config:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "Running CLI Config:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(337, 226);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(274, 26);
            this.label3.TabIndex = 13;
            this.label3.Text = "Leave empty to keep current configuration";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_remove_factory
            // 
            this.btn_remove_factory.Enabled = false;
            this.btn_remove_factory.Location = new System.Drawing.Point(258, 96);
            this.btn_remove_factory.Name = "btn_remove_factory";
            this.btn_remove_factory.Size = new System.Drawing.Size(76, 23);
            this.btn_remove_factory.TabIndex = 9;
            this.btn_remove_factory.Text = "Deselect";
            this.btn_remove_factory.Click += new System.EventHandler(this.btn_remove_factory_Click);
            // 
            // btn_remove_reboot
            // 
            this.btn_remove_reboot.Enabled = false;
            this.btn_remove_reboot.Location = new System.Drawing.Point(258, 125);
            this.btn_remove_reboot.Name = "btn_remove_reboot";
            this.btn_remove_reboot.Size = new System.Drawing.Size(76, 23);
            this.btn_remove_reboot.TabIndex = 12;
            this.btn_remove_reboot.Text = "Deselect";
            this.btn_remove_reboot.Click += new System.EventHandler(this.btn_remove_reboot_Click);
            // 
            // btn_remove_runnig
            // 
            this.btn_remove_runnig.Enabled = false;
            this.btn_remove_runnig.Location = new System.Drawing.Point(258, 165);
            this.btn_remove_runnig.Name = "btn_remove_runnig";
            this.btn_remove_runnig.Size = new System.Drawing.Size(76, 23);
            this.btn_remove_runnig.TabIndex = 11;
            this.btn_remove_runnig.Text = "Deselect";
            this.btn_remove_runnig.Click += new System.EventHandler(this.btn_remove_runnig_Click);
            // 
            // btn_open_reboot
            // 
            this.btn_open_reboot.Enabled = false;
            this.btn_open_reboot.Location = new System.Drawing.Point(554, 125);
            this.btn_open_reboot.Name = "btn_open_reboot";
            this.btn_open_reboot.Size = new System.Drawing.Size(76, 23);
            this.btn_open_reboot.TabIndex = 10;
            this.btn_open_reboot.Text = "Edit";
            this.btn_open_reboot.Click += new System.EventHandler(this.btn_open_reboot_Click);
            // 
            // btn_open_factory
            // 
            this.btn_open_factory.Enabled = false;
            this.btn_open_factory.Location = new System.Drawing.Point(554, 96);
            this.btn_open_factory.Name = "btn_open_factory";
            this.btn_open_factory.Size = new System.Drawing.Size(76, 23);
            this.btn_open_factory.TabIndex = 9;
            this.btn_open_factory.Text = "Edit";
            this.btn_open_factory.Click += new System.EventHandler(this.btn_open_factory_Click);
            // 
            // btn_open_running
            // 
            this.btn_open_running.Enabled = false;
            this.btn_open_running.Location = new System.Drawing.Point(554, 165);
            this.btn_open_running.Name = "btn_open_running";
            this.btn_open_running.Size = new System.Drawing.Size(76, 23);
            this.btn_open_running.TabIndex = 8;
            this.btn_open_running.Text = "Edit";
            this.btn_open_running.Click += new System.EventHandler(this.btn_open_running_Click);
            // 
            // btn_running_file
            // 
            this.btn_running_file.Location = new System.Drawing.Point(174, 165);
            this.btn_running_file.Name = "btn_running_file";
            this.btn_running_file.Size = new System.Drawing.Size(76, 23);
            this.btn_running_file.TabIndex = 6;
            this.btn_running_file.Text = "Select";
            this.btn_running_file.Click += new System.EventHandler(this.btn_running_file_Click);
            // 
            // btn_factory_file
            // 
            this.btn_factory_file.Location = new System.Drawing.Point(174, 96);
            this.btn_factory_file.Name = "btn_factory_file";
            this.btn_factory_file.Size = new System.Drawing.Size(76, 23);
            this.btn_factory_file.TabIndex = 3;
            this.btn_factory_file.Text = "Select";
            this.btn_factory_file.Click += new System.EventHandler(this.btn_factory_file_Click);
            // 
            // btn_reboot_file
            // 
            this.btn_reboot_file.Location = new System.Drawing.Point(174, 125);
            this.btn_reboot_file.Name = "btn_reboot_file";
            this.btn_reboot_file.Size = new System.Drawing.Size(76, 23);
            this.btn_reboot_file.TabIndex = 2;
            this.btn_reboot_file.Text = "Select";
            this.btn_reboot_file.Click += new System.EventHandler(this.btn_reboot_file_Click);
            // 
            // groupBoxCurrent
            // 
            this.groupBoxCurrent.Controls.Add(this.tb_password);
            this.groupBoxCurrent.Controls.Add(this.tb_username);
            this.groupBoxCurrent.Controls.Add(this.label2);
            this.groupBoxCurrent.Controls.Add(this.label1);
            this.groupBoxCurrent.Location = new System.Drawing.Point(13, 45);
            this.groupBoxCurrent.Name = "groupBoxCurrent";
            this.groupBoxCurrent.Size = new System.Drawing.Size(645, 91);
            this.groupBoxCurrent.TabIndex = 8;
            this.groupBoxCurrent.TabStop = false;
            this.groupBoxCurrent.Text = "Admin Account";
            // 
            // tb_password
            // 
            this.tb_password.HEXonly = false;
            this.tb_password.IsEmptyAllowed = true;
            this.tb_password.IsPassword = true;
            this.tb_password.IsSpaceAllowed = false;
            this.tb_password.Location = new System.Drawing.Point(174, 59);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.ShowToolTip = false;
            this.tb_password.Size = new System.Drawing.Size(160, 20);
            this.tb_password.TabIndex = 1;
            this.tb_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_password.ValidateOnTextChanged = false;
            // 
            // tb_username
            // 
            this.tb_username.HEXonly = false;
            this.tb_username.IsEmptyAllowed = true;
            this.tb_username.IsPassword = false;
            this.tb_username.IsSpaceAllowed = false;
            this.tb_username.Location = new System.Drawing.Point(174, 26);
            this.tb_username.Name = "tb_username";
            this.tb_username.ShowToolTip = false;
            this.tb_username.Size = new System.Drawing.Size(160, 20);
            this.tb_username.TabIndex = 0;
            this.tb_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_username.ValidateOnTextChanged = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "Admin Password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Admin Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_msg
            // 
            this.label_msg.Location = new System.Drawing.Point(14, 11);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(302, 32);
            this.label_msg.TabIndex = 11;
            this.label_msg.Text = "Please enter Name and Password for Admin Account.";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserLoginSCPFileTransfer
            // 
            this.AcceptButton = this.btn_start_update;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(670, 494);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserLoginSCPFileTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Configuration Templates";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLoginFirmwareFormClosing);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxCurrent.ResumeLayout(false);
            this.groupBoxCurrent.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Control fields filled in by InitializeComponent. Controls named lb_ are read-only text
        /// boxes that show the selected file names.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private NORVIDOR.gui.common.NumberBox nb_max_threads;
        private System.Windows.Forms.Button btn_start_update;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_edit_master;
        private System.Windows.Forms.CheckBox cb_running_config;
        private System.Windows.Forms.TextBox lb_master;
        private System.Windows.Forms.TextBox lb_factory;
        private System.Windows.Forms.TextBox lb_reboot;
        private System.Windows.Forms.TextBox lb_running;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn_remove_master;
        private System.Windows.Forms.Button btn_master_file;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_remove_factory;
        private System.Windows.Forms.Button btn_remove_reboot;
        private System.Windows.Forms.Button btn_remove_runnig;
        private System.Windows.Forms.Button btn_open_reboot;
        private System.Windows.Forms.Button btn_open_factory;
        private System.Windows.Forms.Button btn_open_running;
        private System.Windows.Forms.Button btn_running_file;
        private System.Windows.Forms.Button btn_factory_file;
        private System.Windows.Forms.Button btn_reboot_file;
        private System.Windows.Forms.GroupBox groupBoxCurrent;
        private UnifiedTextbox tb_password;
        private UnifiedTextbox tb_username;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.Button btn_edit_script;
        private System.Windows.Forms.TextBox lb_script;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_remove_script;
        private System.Windows.Forms.Button btn_script_file;

        #endregion


        /// <summary>
        /// The checks run in a fixed order: files, then credentials, then thread count. The
        /// Deselect handlers never disable Copy, so the first check is what catches a dialog whose
        /// every file was deselected after Copy became enabled.
        /// </summary>
        private void btn_start_update_Click(object sender, EventArgs e)
        {
            // With no file chosen at all, the dialog closes as cancelled instead of staying open.
            if (_rebootFileName == null && _factoryFileName == null && _runningFileName == null && masterConfigFilename == null && _scriptFileName == null)
            {
                MessageBoxes.ShowEntryError("No file selected");
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Setting None keeps the dialog open through the closing handler so the user can
            // correct the credentials.
            if (tb_password.Text == String.Empty || tb_username.Text == String.Empty)
            {
                MessageBoxes.ShowEntryError("Empty Admin Name or Admin Password not allowed");
                DialogResult = DialogResult.None;
                return;
            }

            // This is read only on success, so Max_Threads reflects the box at the moment Copy was
            // accepted. Empty or non-numeric text keeps the dialog open and asks for a number.
            int threads;
            // Example: "12" sets max_threads to 12 and closes with OK. An empty box or "abc" shows
            // the error and leaves the dialog open.
            if (!int.TryParse(nb_max_threads.Text, out threads))
            {
                MessageBoxes.ShowEntryError("Please enter a valid number.");
                DialogResult = DialogResult.None;
                return;
            }
            max_threads = threads;
            // OK lets the closing handler pass, so ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Any result other than None lets the closing handler allow the close. The caller sees
        /// Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This handler sets the pattern that the factory, running and script handlers repeat. If
        /// the file dialog is cancelled, the earlier selection and button states are left
        /// unchanged.
        /// </summary>
        private void btn_reboot_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Title = "Select Reebot file";
            // The previous selection is used as the starting point, so reopening starts near the
            // last chosen file.
            Dialog.InitialDirectory = _rebootFileName;
            Dialog.Filter = @"Config files (*.cfg;*.txt)|*.cfg;*.txt|All files (*.*)|*.*";
            if (Dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Example: choosing C:\cfg\boot.cfg stores the full path here and shows only
            // "boot.cfg" in lb_reboot.
            _rebootFileName = Dialog.FileName;

            string filename = Path.GetFileName(_rebootFileName);
            lb_reboot.Text = filename;
            // Copy becomes available as soon as any one file is chosen.
            btn_start_update.Enabled = true;
            btn_open_reboot.Enabled = true;
            btn_remove_reboot.Enabled = true;
        }

        /// <summary>
        /// Same flow as the reboot handler, but for the customer default file, with its own Edit
        /// and Deselect buttons.
        /// </summary>
        private void btn_factory_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Title = "Select Default file";
            Dialog.InitialDirectory = _factoryFileName;
            Dialog.Filter = @"Config files (*.cfg;*.txt)|*.cfg;*.txt|All files (*.*)|*.*";
            if (Dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            _factoryFileName = Dialog.FileName;

            string filename = Path.GetFileName(_factoryFileName);
            lb_factory.Text = filename;
            btn_start_update.Enabled = true;
            btn_open_factory.Enabled = true;
            btn_remove_factory.Enabled = true;
        }

        /// <summary>
        /// Same flow as the reboot handler. It also locks out the master config, as shown below.
        /// </summary>
        private void btn_running_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Title = "Select Running file";
            Dialog.InitialDirectory = _runningFileName;
            Dialog.Filter = @"Config files (*.cfg;*.txt)|*.cfg;*.txt|All files (*.*)|*.*";
            if (Dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            _runningFileName = Dialog.FileName;

            string filename = Path.GetFileName(_runningFileName);
            lb_running.Text = filename;
            btn_start_update.Enabled = true;
            btn_open_running.Enabled = true;
            btn_remove_runnig.Enabled = true;

            // Running config and master config exclude each other. Choosing a running file locks
            // the master button and enables the running-config option.
            btn_master_file.Enabled = false;
            cb_running_config.Enabled = true;
        }

        /// <summary>
        /// Same flow as the reboot handler, but with a .script filter and its own starting folder.
        /// </summary>
        private void btn_script_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Title = "Select Script File";
            // On the first selection the dialog starts in the database path, and after that at the
            // last chosen script.
            Dialog.InitialDirectory = (_scriptFileName == null) ? _database_path : _scriptFileName;
            Dialog.Filter = @"Script file (*.script)|*.script|All files (*.*)|*.*";
            if (Dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            _scriptFileName = Dialog.FileName;

            string filename = Path.GetFileName(_scriptFileName);
            lb_script.Text = filename;
            btn_start_update.Enabled = true;
            btn_edit_script.Enabled = true;
            btn_remove_script.Enabled = true;
        }

        private void btn_open_running_Click(object sender, EventArgs e)
        {
            // Notepad is started only for a file that still exists on disk, so a file removed
            // since selection is silently ignored.
            if (File.Exists(_runningFileName))
                Process.Start("notepad.exe", _runningFileName);
        }

        /// <summary>
        /// Same existence check as the running-file editor, applied to the reboot file.
        /// </summary>
        private void btn_open_reboot_Click(object sender, EventArgs e)
        {
            if (File.Exists(_rebootFileName))
                Process.Start("notepad.exe", _rebootFileName);
        }

        /// <summary>
        /// Opens the factory file in Notepad only if it still exists.
        /// </summary>
        private void btn_open_factory_Click(object sender, EventArgs e)
        {
            if (File.Exists(_factoryFileName))
                Process.Start("notepad.exe", _factoryFileName);
        }

        /// <summary>
        /// Opens the script in Notepad only if it still exists.
        /// </summary>
        private void btn_edit_script_Click(object sender, EventArgs e)
        {
            if (File.Exists(_scriptFileName))
                Process.Start("notepad.exe", _scriptFileName);
        }

        /// <summary>
        /// Copy stays enabled after this. If no file remains, the Copy handler closes the dialog as
        /// cancelled.
        /// </summary>
        private void btn_remove_runnig_Click(object sender, EventArgs e)
        {
            _runningFileName = null;
            btn_open_running.Enabled = false;
            btn_remove_runnig.Enabled = false;
            
            // Deselecting the running file lifts the lock on the master config. The running-config
            // option is also unchecked so RunningCheck cannot stay true without a running file.
            btn_master_file.Enabled = true;
            cb_running_config.Enabled = false;
            cb_running_config.Checked = false;
            lb_running.Text = "";
        }

        /// <summary>
        /// Clears only the reboot row. Copy stays enabled, as in the other Deselect handlers.
        /// </summary>
        private void btn_remove_reboot_Click(object sender, EventArgs e)
        {
            _rebootFileName = null;
            btn_open_reboot.Enabled = false;
            btn_remove_reboot.Enabled = false;
            lb_reboot.Text = "";
        }

        /// <summary>
        /// Clears only the factory row, mirroring the reboot Deselect handler.
        /// </summary>
        private void btn_remove_factory_Click(object sender, EventArgs e)
        {
            _factoryFileName = null;
            btn_open_factory.Enabled = false;
            btn_remove_factory.Enabled = false;
            lb_factory.Text = "";
        }

        /// <summary>
        /// Unlike the other rows, this one parses the chosen .dat file before storing anything.
        /// Edit stays unavailable for it.
        /// </summary>
        private void btn_master_file_Click(object sender, EventArgs e)
        {
            // Config File
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Title = "Open Master-Config file";
            ofDialog.InitialDirectory = _master_path;
            ofDialog.Filter = "Master-Config files (*.dat)|*.dat";

            if (ofDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The name and file are stored only after the file is parsed. If parsing fails below,
            // the buttons and label are not updated.
            string selectedFilename = ofDialog.FileName;
            // An empty name ends the handler with nothing stored.
            if(selectedFilename == string.Empty)
            {
                return;
            }

            // A new ConfigFile is made for each selection, so a failed read never mixes with an
            // earlier master file.
            ConfigFile selectedFile = new ConfigFile();
            try
            {
                // ReadConfigFile may throw. A ChecksumException shows a warning that includes the
                // file name, and any other exception shows its message. In both cases the handler
                // returns and any earlier master selection stays in place.
                selectedFile.ReadConfigFile(selectedFilename);
            }
            catch (ChecksumException ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowWarning(
                    string.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, FileUtils.Filename(selectedFilename)));
                return;
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
                return;
            }

            // Reached only after a successful read, so the stored name always matches the parsed
            // file.
            masterConfigFilename = selectedFilename;
            masterConfigFile = selectedFile;
            btn_start_update.Enabled = true;
            btn_remove_master.Enabled = true;

            // A loaded master config locks out the running file and forces the running-config
            // option off, mirroring the running-file handler.
            btn_running_file.Enabled = false;
            
            cb_running_config.Enabled = false;
            cb_running_config.Checked = false;
            
            string filename = Path.GetFileName(masterConfigFilename);
            lb_master.Text = filename;
        }

        /// <summary>
        /// Copy remains enabled here too. The Copy handler's no-file check covers the case where
        /// nothing is left.
        /// </summary>
        private void btn_remove_master_Click(object sender, EventArgs e)
        {
            // Both the name and the parsed file are cleared, so MasterConfigFile and
            // MasterConfigFilename return null after deselection.
            btn_running_file.Enabled = true;
          
            masterConfigFilename = null;
            masterConfigFile = null;
            btn_remove_master.Enabled = false;
            
            // The option becomes usable again only if a running file is still selected. Otherwise
            // it stays disabled.
            cb_running_config.Enabled = _runningFileName != null;
            
            lb_master.Text = string.Empty;
        }

        /// <summary>
        /// Clears the script row. The next Select starts again in the database path because the
        /// field is null.
        /// </summary>
        private void btn_remove_script_Click(object sender, EventArgs e)
        {
            _scriptFileName = null;
            btn_edit_script.Enabled = false;
            btn_remove_script.Enabled = false;
            lb_script.Text = string.Empty;
        }

        private void btn_edit_master_Click(object sender, EventArgs e)
        {
        }
    }
}
