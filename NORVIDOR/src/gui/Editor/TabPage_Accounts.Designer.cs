using System.Windows.Forms;

namespace NORVIDOR.gui.Editor
{
    partial class TabPage_Accounts
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_admin_password_char = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Admin_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_admin_password = new System.Windows.Forms.Label();
            this.tb_Admin_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_admin_password_confirm = new System.Windows.Forms.Label();
            this.tb_Confirm_Admin_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.master_accounts_Admin_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_User_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_user_password = new System.Windows.Forms.Label();
            this.tb_User_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_user_password_confirm = new System.Windows.Forms.Label();
            this.master_accounts_User_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.tb_Confirm_User_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.master_accounts_User_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxPasswordEncryption = new System.Windows.Forms.GroupBox();
            this.comboBox_password_encryption_mode = new System.Windows.Forms.ComboBox();
            this.labelSNTP_summertime_correction = new System.Windows.Forms.Label();
            this.master_accounts_password_encryption_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_password_length_strength_checker = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_password_strength_checker = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_User_password_hash = new System.Windows.Forms.Label();
            this.tb_User_password_hash = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_user_password_char = new System.Windows.Forms.Label();
            this.btn_CalcHashUser = new System.Windows.Forms.Button();
            this.label_user_hash_char = new System.Windows.Forms.Label();
            this.groupBoxPasswordStrengthChecker = new System.Windows.Forms.GroupBox();
            this.comboBox_password_strength_checker = new System.Windows.Forms.ComboBox();
            this.label_password_strength_checker2 = new System.Windows.Forms.Label();
            this.label_password_length_strength_checker2 = new System.Windows.Forms.Label();
            this.nb_password_length_strength_checker = new NORVIDOR.gui.common.NumberBox();
            this.label_password_length_strength_checker = new System.Windows.Forms.Label();
            this.label_password_strength_checker = new System.Windows.Forms.Label();
            this.gB_Extendet_admin = new System.Windows.Forms.GroupBox();
            this.label_extended_admin_chars_2 = new System.Windows.Forms.Label();
            this.master_accounts_Admin_1_Access_Rights = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_admin_1_access_rights = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Admin_5_Password_Confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.master_accounts_Admin_5_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_extended_admin_chars_1 = new System.Windows.Forms.Label();
            this.master_accounts_Admin_5_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_4_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_4_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_3_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_3_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_2_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_2_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_1_Password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_accounts_Admin_1_Username = new NORVIDOR.gui.common.MasterCheckBox();
            this.lb_Admin_5_Confirm = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Admin_4_Password_Confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Admin_3_Password_Confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Admin_2_Password_Confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.lb_admin_3_password = new System.Windows.Forms.Label();
            this.tb_Admin_1_Password_Confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.lb_admin_5_password = new System.Windows.Forms.Label();
            this.lb_admin_2_password = new System.Windows.Forms.Label();
            this.lb_admin_4_password = new System.Windows.Forms.Label();
            this.lb_admin_1_password = new System.Windows.Forms.Label();
            this.tb_Admin_3_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_5_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_2_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_4_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_1_Username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_3_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_5_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_2_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_4_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_Admin_1_Password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.lb_admin_3_name = new System.Windows.Forms.Label();
            this.lb_admin_5_name = new System.Windows.Forms.Label();
            this.lb_admin_2_name = new System.Windows.Forms.Label();
            this.lb_admin_4_name = new System.Windows.Forms.Label();
            this.lb_admin_1_name = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBoxPasswordEncryption.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxPasswordStrengthChecker.SuspendLayout();
            this.gB_Extendet_admin.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_admin_password_char);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_Admin_Username);
            this.groupBox1.Controls.Add(this.label_admin_password);
            this.groupBox1.Controls.Add(this.tb_Admin_Password);
            this.groupBox1.Controls.Add(this.label_admin_password_confirm);
            this.groupBox1.Controls.Add(this.tb_Confirm_Admin_Password);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.master_accounts_Admin_Password);
            this.groupBox1.Controls.Add(this.master_accounts_Admin_Username);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(827, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Admin Account Setup (Read/Write)";
            // 
            // label_admin_password_char
            // 
            this.label_admin_password_char.Location = new System.Drawing.Point(368, 40);
            this.label_admin_password_char.Name = "label_admin_password_char";
            this.label_admin_password_char.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_admin_password_char.Size = new System.Drawing.Size(80, 20);
            this.label_admin_password_char.TabIndex = 41;
            this.label_admin_password_char.Text = "(1...14 chars)";
            this.label_admin_password_char.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Admin Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_Username
            // 
            this.tb_Admin_Username.HEXonly = false;
            this.tb_Admin_Username.IsEmptyAllowed = true;
            this.tb_Admin_Username.IsPassword = false;
            this.tb_Admin_Username.IsSpaceAllowed = false;
            this.tb_Admin_Username.Location = new System.Drawing.Point(186, 17);
            this.tb_Admin_Username.Name = "tb_Admin_Username";
            this.tb_Admin_Username.ShowToolTip = false;
            this.tb_Admin_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_Username.TabIndex = 0;
            this.tb_Admin_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_Username.ValidateOnTextChanged = false;
            // 
            // label_admin_password
            // 
            this.label_admin_password.Location = new System.Drawing.Point(32, 40);
            this.label_admin_password.Name = "label_admin_password";
            this.label_admin_password.Size = new System.Drawing.Size(109, 23);
            this.label_admin_password.TabIndex = 2;
            this.label_admin_password.Text = "Admin Password:";
            this.label_admin_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_Password
            // 
            this.tb_Admin_Password.HEXonly = false;
            this.tb_Admin_Password.IsEmptyAllowed = true;
            this.tb_Admin_Password.IsPassword = true;
            this.tb_Admin_Password.IsSpaceAllowed = false;
            this.tb_Admin_Password.Location = new System.Drawing.Point(186, 40);
            this.tb_Admin_Password.Name = "tb_Admin_Password";
            this.tb_Admin_Password.PasswordChar = '*';
            this.tb_Admin_Password.ShowToolTip = false;
            this.tb_Admin_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_Password.TabIndex = 1;
            this.tb_Admin_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_Password.ValidateOnTextChanged = false;
            // 
            // label_admin_password_confirm
            // 
            this.label_admin_password_confirm.Location = new System.Drawing.Point(32, 63);
            this.label_admin_password_confirm.Name = "label_admin_password_confirm";
            this.label_admin_password_confirm.Size = new System.Drawing.Size(109, 23);
            this.label_admin_password_confirm.TabIndex = 4;
            this.label_admin_password_confirm.Text = "Confirm Password:";
            this.label_admin_password_confirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Confirm_Admin_Password
            // 
            this.tb_Confirm_Admin_Password.HEXonly = false;
            this.tb_Confirm_Admin_Password.IsEmptyAllowed = true;
            this.tb_Confirm_Admin_Password.IsPassword = true;
            this.tb_Confirm_Admin_Password.IsSpaceAllowed = false;
            this.tb_Confirm_Admin_Password.Location = new System.Drawing.Point(186, 63);
            this.tb_Confirm_Admin_Password.Name = "tb_Confirm_Admin_Password";
            this.tb_Confirm_Admin_Password.PasswordChar = '*';
            this.tb_Confirm_Admin_Password.ShowToolTip = false;
            this.tb_Confirm_Admin_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Confirm_Admin_Password.TabIndex = 2;
            this.tb_Confirm_Admin_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Confirm_Admin_Password.ValidateOnTextChanged = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(368, 17);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.TabIndex = 33;
            this.label13.Text = "(1...14 chars)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_accounts_Admin_Password
            // 
            this.master_accounts_Admin_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_Password.Location = new System.Drawing.Point(10, 40);
            this.master_accounts_Admin_Password.Name = "master_accounts_Admin_Password";
            this.master_accounts_Admin_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_Password.TabIndex = 5;
            this.master_accounts_Admin_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_Password.Visible = false;
            // 
            // master_accounts_Admin_Username
            // 
            this.master_accounts_Admin_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_Username.Location = new System.Drawing.Point(10, 17);
            this.master_accounts_Admin_Username.Name = "master_accounts_Admin_Username";
            this.master_accounts_Admin_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_Username.TabIndex = 4;
            this.master_accounts_Admin_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_Username.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(32, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "User Name:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_User_Username
            // 
            this.tb_User_Username.HEXonly = false;
            this.tb_User_Username.IsEmptyAllowed = true;
            this.tb_User_Username.IsPassword = false;
            this.tb_User_Username.IsSpaceAllowed = false;
            this.tb_User_Username.Location = new System.Drawing.Point(186, 17);
            this.tb_User_Username.Name = "tb_User_Username";
            this.tb_User_Username.ShowToolTip = false;
            this.tb_User_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_User_Username.TabIndex = 0;
            this.tb_User_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_User_Username.ValidateOnTextChanged = false;
            // 
            // label_user_password
            // 
            this.label_user_password.Location = new System.Drawing.Point(32, 40);
            this.label_user_password.Name = "label_user_password";
            this.label_user_password.Size = new System.Drawing.Size(109, 23);
            this.label_user_password.TabIndex = 8;
            this.label_user_password.Text = "User Password:";
            this.label_user_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_User_Password
            // 
            this.tb_User_Password.HEXonly = false;
            this.tb_User_Password.IsEmptyAllowed = true;
            this.tb_User_Password.IsPassword = true;
            this.tb_User_Password.IsSpaceAllowed = false;
            this.tb_User_Password.Location = new System.Drawing.Point(186, 40);
            this.tb_User_Password.Name = "tb_User_Password";
            this.tb_User_Password.PasswordChar = '*';
            this.tb_User_Password.ShowToolTip = false;
            this.tb_User_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_User_Password.TabIndex = 1;
            this.tb_User_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_User_Password.ValidateOnTextChanged = false;
            // 
            // label_user_password_confirm
            // 
            this.label_user_password_confirm.Location = new System.Drawing.Point(32, 63);
            this.label_user_password_confirm.Name = "label_user_password_confirm";
            this.label_user_password_confirm.Size = new System.Drawing.Size(109, 23);
            this.label_user_password_confirm.TabIndex = 10;
            this.label_user_password_confirm.Text = "Confirm Password:";
            this.label_user_password_confirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_accounts_User_Password
            // 
            this.master_accounts_User_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_User_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_User_Password.Location = new System.Drawing.Point(10, 40);
            this.master_accounts_User_Password.Name = "master_accounts_User_Password";
            this.master_accounts_User_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_User_Password.TabIndex = 5;
            this.master_accounts_User_Password.UseVisualStyleBackColor = false;
            this.master_accounts_User_Password.Visible = false;
            // 
            // tb_Confirm_User_Password
            // 
            this.tb_Confirm_User_Password.HEXonly = false;
            this.tb_Confirm_User_Password.IsEmptyAllowed = true;
            this.tb_Confirm_User_Password.IsPassword = true;
            this.tb_Confirm_User_Password.IsSpaceAllowed = false;
            this.tb_Confirm_User_Password.Location = new System.Drawing.Point(186, 63);
            this.tb_Confirm_User_Password.Name = "tb_Confirm_User_Password";
            this.tb_Confirm_User_Password.PasswordChar = '*';
            this.tb_Confirm_User_Password.ShowToolTip = false;
            this.tb_Confirm_User_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Confirm_User_Password.TabIndex = 2;
            this.tb_Confirm_User_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Confirm_User_Password.ValidateOnTextChanged = false;
            // 
            // master_accounts_User_Username
            // 
            this.master_accounts_User_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_User_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_User_Username.Location = new System.Drawing.Point(10, 17);
            this.master_accounts_User_Username.Name = "master_accounts_User_Username";
            this.master_accounts_User_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_User_Username.TabIndex = 4;
            this.master_accounts_User_Username.UseVisualStyleBackColor = false;
            this.master_accounts_User_Username.Visible = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(368, 17);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label15.Size = new System.Drawing.Size(80, 23);
            this.label15.TabIndex = 35;
            this.label15.Text = "(1...14 chars)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxPasswordEncryption
            // 
            this.groupBoxPasswordEncryption.Controls.Add(this.comboBox_password_encryption_mode);
            this.groupBoxPasswordEncryption.Controls.Add(this.labelSNTP_summertime_correction);
            this.groupBoxPasswordEncryption.Controls.Add(this.master_accounts_password_encryption_mode);
            this.groupBoxPasswordEncryption.Location = new System.Drawing.Point(8, 468);
            this.groupBoxPasswordEncryption.Name = "groupBoxPasswordEncryption";
            this.groupBoxPasswordEncryption.Size = new System.Drawing.Size(827, 50);
            this.groupBoxPasswordEncryption.TabIndex = 2;
            this.groupBoxPasswordEncryption.TabStop = false;
            this.groupBoxPasswordEncryption.Text = "Password Encryption";
            // 
            // comboBox_password_encryption_mode
            // 
            this.comboBox_password_encryption_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_password_encryption_mode.Items.AddRange(new object[] {
            "Suffix",
            "Prefix"});
            this.comboBox_password_encryption_mode.Location = new System.Drawing.Point(186, 16);
            this.comboBox_password_encryption_mode.Name = "comboBox_password_encryption_mode";
            this.comboBox_password_encryption_mode.Size = new System.Drawing.Size(176, 21);
            this.comboBox_password_encryption_mode.TabIndex = 0;
            // 
            // labelSNTP_summertime_correction
            // 
            this.labelSNTP_summertime_correction.Location = new System.Drawing.Point(32, 15);
            this.labelSNTP_summertime_correction.Name = "labelSNTP_summertime_correction";
            this.labelSNTP_summertime_correction.Size = new System.Drawing.Size(177, 23);
            this.labelSNTP_summertime_correction.TabIndex = 81;
            this.labelSNTP_summertime_correction.Text = "Passwords Encryption Mode:";
            this.labelSNTP_summertime_correction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_accounts_password_encryption_mode
            // 
            this.master_accounts_password_encryption_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_password_encryption_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_password_encryption_mode.Location = new System.Drawing.Point(10, 15);
            this.master_accounts_password_encryption_mode.Name = "master_accounts_password_encryption_mode";
            this.master_accounts_password_encryption_mode.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_password_encryption_mode.TabIndex = 1;
            this.master_accounts_password_encryption_mode.UseVisualStyleBackColor = false;
            this.master_accounts_password_encryption_mode.Visible = false;
            // 
            // master_accounts_password_length_strength_checker
            // 
            this.master_accounts_password_length_strength_checker.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_password_length_strength_checker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_password_length_strength_checker.Location = new System.Drawing.Point(10, 76);
            this.master_accounts_password_length_strength_checker.Name = "master_accounts_password_length_strength_checker";
            this.master_accounts_password_length_strength_checker.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_password_length_strength_checker.TabIndex = 83;
            this.master_accounts_password_length_strength_checker.UseVisualStyleBackColor = false;
            this.master_accounts_password_length_strength_checker.Visible = false;
            // 
            // master_accounts_password_strength_checker
            // 
            this.master_accounts_password_strength_checker.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_password_strength_checker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_password_strength_checker.Location = new System.Drawing.Point(10, 23);
            this.master_accounts_password_strength_checker.Name = "master_accounts_password_strength_checker";
            this.master_accounts_password_strength_checker.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_password_strength_checker.TabIndex = 82;
            this.master_accounts_password_strength_checker.UseVisualStyleBackColor = false;
            this.master_accounts_password_strength_checker.Visible = false;
            // 
            // label_User_password_hash
            // 
            this.label_User_password_hash.Location = new System.Drawing.Point(32, 109);
            this.label_User_password_hash.Name = "label_User_password_hash";
            this.label_User_password_hash.Size = new System.Drawing.Size(148, 23);
            this.label_User_password_hash.TabIndex = 85;
            this.label_User_password_hash.Text = "User Password Hash:";
            this.label_User_password_hash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_User_password_hash.Visible = false;
            // 
            // tb_User_password_hash
            // 
            this.tb_User_password_hash.HEXonly = false;
            this.tb_User_password_hash.IsEmptyAllowed = true;
            this.tb_User_password_hash.IsPassword = false;
            this.tb_User_password_hash.IsSpaceAllowed = true;
            this.tb_User_password_hash.Location = new System.Drawing.Point(186, 110);
            this.tb_User_password_hash.MaxLength = 25;
            this.tb_User_password_hash.Name = "tb_User_password_hash";
            this.tb_User_password_hash.ShowToolTip = false;
            this.tb_User_password_hash.Size = new System.Drawing.Size(176, 20);
            this.tb_User_password_hash.TabIndex = 3;
            this.tb_User_password_hash.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_User_password_hash.ValidateOnTextChanged = false;
            this.tb_User_password_hash.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_user_password_char);
            this.groupBox2.Controls.Add(this.btn_CalcHashUser);
            this.groupBox2.Controls.Add(this.label_user_hash_char);
            this.groupBox2.Controls.Add(this.label_User_password_hash);
            this.groupBox2.Controls.Add(this.tb_User_password_hash);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.master_accounts_User_Username);
            this.groupBox2.Controls.Add(this.tb_Confirm_User_Password);
            this.groupBox2.Controls.Add(this.master_accounts_User_Password);
            this.groupBox2.Controls.Add(this.label_user_password_confirm);
            this.groupBox2.Controls.Add(this.tb_User_Username);
            this.groupBox2.Controls.Add(this.tb_User_Password);
            this.groupBox2.Controls.Add(this.label_user_password);
            this.groupBox2.Location = new System.Drawing.Point(8, 375);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(827, 94);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Account Setup (Read/Only)";
            // 
            // label_user_password_char
            // 
            this.label_user_password_char.Location = new System.Drawing.Point(368, 40);
            this.label_user_password_char.Name = "label_user_password_char";
            this.label_user_password_char.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_user_password_char.Size = new System.Drawing.Size(453, 23);
            this.label_user_password_char.TabIndex = 86;
            this.label_user_password_char.Text = "(1...14 chars)";
            this.label_user_password_char.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_CalcHashUser
            // 
            this.btn_CalcHashUser.Location = new System.Drawing.Point(443, 109);
            this.btn_CalcHashUser.Name = "btn_CalcHashUser";
            this.btn_CalcHashUser.Size = new System.Drawing.Size(98, 23);
            this.btn_CalcHashUser.TabIndex = 40;
            this.btn_CalcHashUser.Text = "Calculate Hash";
            this.btn_CalcHashUser.UseVisualStyleBackColor = true;
            this.btn_CalcHashUser.Visible = false;
            // 
            // label_user_hash_char
            // 
            this.label_user_hash_char.Location = new System.Drawing.Point(368, 109);
            this.label_user_hash_char.Name = "label_user_hash_char";
            this.label_user_hash_char.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_user_hash_char.Size = new System.Drawing.Size(67, 23);
            this.label_user_hash_char.TabIndex = 40;
            this.label_user_hash_char.Text = "(25 chars)";
            this.label_user_hash_char.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_user_hash_char.Visible = false;
            // 
            // groupBoxPasswordStrengthChecker
            // 
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.master_accounts_password_length_strength_checker);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.comboBox_password_strength_checker);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.master_accounts_password_strength_checker);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.label_password_strength_checker2);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.label_password_length_strength_checker2);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.nb_password_length_strength_checker);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.label_password_length_strength_checker);
            this.groupBoxPasswordStrengthChecker.Controls.Add(this.label_password_strength_checker);
            this.groupBoxPasswordStrengthChecker.Location = new System.Drawing.Point(8, 517);
            this.groupBoxPasswordStrengthChecker.Name = "groupBoxPasswordStrengthChecker";
            this.groupBoxPasswordStrengthChecker.Size = new System.Drawing.Size(827, 112);
            this.groupBoxPasswordStrengthChecker.TabIndex = 3;
            this.groupBoxPasswordStrengthChecker.TabStop = false;
            this.groupBoxPasswordStrengthChecker.Text = "Password strength checker";
            // 
            // comboBox_password_strength_checker
            // 
            this.comboBox_password_strength_checker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_password_strength_checker.Location = new System.Drawing.Point(186, 25);
            this.comboBox_password_strength_checker.Name = "comboBox_password_strength_checker";
            this.comboBox_password_strength_checker.Size = new System.Drawing.Size(94, 21);
            this.comboBox_password_strength_checker.TabIndex = 82;
            // 
            // label_password_strength_checker2
            // 
            this.label_password_strength_checker2.Location = new System.Drawing.Point(32, 24);
            this.label_password_strength_checker2.Name = "label_password_strength_checker2";
            this.label_password_strength_checker2.Size = new System.Drawing.Size(148, 23);
            this.label_password_strength_checker2.TabIndex = 4;
            this.label_password_strength_checker2.Text = "Password strength checker:";
            this.label_password_strength_checker2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_password_length_strength_checker2
            // 
            this.label_password_length_strength_checker2.Location = new System.Drawing.Point(253, 75);
            this.label_password_length_strength_checker2.Name = "label_password_length_strength_checker2";
            this.label_password_length_strength_checker2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_password_length_strength_checker2.Size = new System.Drawing.Size(182, 23);
            this.label_password_length_strength_checker2.TabIndex = 42;
            this.label_password_length_strength_checker2.Text = "({0}...{1})";
            this.label_password_length_strength_checker2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_password_length_strength_checker
            // 
            this.nb_password_length_strength_checker.Location = new System.Drawing.Point(186, 76);
            this.nb_password_length_strength_checker.MaxValue = 0;
            this.nb_password_length_strength_checker.MinValue = 0;
            this.nb_password_length_strength_checker.Name = "nb_password_length_strength_checker";
            this.nb_password_length_strength_checker.Size = new System.Drawing.Size(56, 20);
            this.nb_password_length_strength_checker.TabIndex = 3;
            // 
            // label_password_length_strength_checker
            // 
            this.label_password_length_strength_checker.Location = new System.Drawing.Point(32, 75);
            this.label_password_length_strength_checker.Name = "label_password_length_strength_checker";
            this.label_password_length_strength_checker.Size = new System.Drawing.Size(148, 23);
            this.label_password_length_strength_checker.TabIndex = 41;
            this.label_password_length_strength_checker.Text = "Minimum password length:";
            this.label_password_length_strength_checker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_password_strength_checker
            // 
            this.label_password_strength_checker.Location = new System.Drawing.Point(286, 25);
            this.label_password_strength_checker.Name = "label_password_strength_checker";
            this.label_password_strength_checker.Size = new System.Drawing.Size(534, 62);
            this.label_password_strength_checker.TabIndex = 43;
            this.label_password_strength_checker.Text = "Passwort strength checker requirements:\r\n8...14 characters with at least 1 lower " +
    "letter (a-z), 1 upper letter (A-Z), \r\n1 digit (0-9) and 1 special character ({0" +
    "})";
            // 
            // gB_Extendet_admin
            // 
            this.gB_Extendet_admin.Controls.Add(this.label_extended_admin_chars_2);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_1_Access_Rights);
            this.gB_Extendet_admin.Controls.Add(this.comboBox_admin_1_access_rights);
            this.gB_Extendet_admin.Controls.Add(this.label7);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_5_Password_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_5_Password);
            this.gB_Extendet_admin.Controls.Add(this.label_extended_admin_chars_1);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_5_Username);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_4_Password);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_4_Username);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_3_Password);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_3_Username);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_2_Password);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_2_Username);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_1_Password);
            this.gB_Extendet_admin.Controls.Add(this.master_accounts_Admin_1_Username);
            this.gB_Extendet_admin.Controls.Add(this.lb_Admin_5_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.label5);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_4_Password_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.label4);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_3_Password_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.label3);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_2_Password_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.label2);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_3_password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_1_Password_Confirm);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_5_password);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_2_password);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_4_password);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_1_password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_3_Username);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_5_Username);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_2_Username);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_4_Username);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_1_Username);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_3_Password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_5_Password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_2_Password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_4_Password);
            this.gB_Extendet_admin.Controls.Add(this.tb_Admin_1_Password);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_3_name);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_5_name);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_2_name);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_4_name);
            this.gB_Extendet_admin.Controls.Add(this.lb_admin_1_name);
            this.gB_Extendet_admin.Enabled = false;
            this.gB_Extendet_admin.Location = new System.Drawing.Point(8, 104);
            this.gB_Extendet_admin.Name = "gB_Extendet_admin";
            this.gB_Extendet_admin.Size = new System.Drawing.Size(827, 265);
            this.gB_Extendet_admin.TabIndex = 4;
            this.gB_Extendet_admin.TabStop = false;
            this.gB_Extendet_admin.Text = "Extended Admin Account Setup (Read/Write)";
            // 
            // label_extended_admin_chars_2
            // 
            this.label_extended_admin_chars_2.Location = new System.Drawing.Point(502, 197);
            this.label_extended_admin_chars_2.Name = "label_extended_admin_chars_2";
            this.label_extended_admin_chars_2.Size = new System.Drawing.Size(318, 43);
            this.label_extended_admin_chars_2.TabIndex = 90;
            this.label_extended_admin_chars_2.Text = "(0...14 chars)\r\n(0...14 chars, leave empty to keep existing Password Hash)";
            // 
            // master_accounts_Admin_1_Access_Rights
            // 
            this.master_accounts_Admin_1_Access_Rights.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_1_Access_Rights.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_1_Access_Rights.Location = new System.Drawing.Point(10, 85);
            this.master_accounts_Admin_1_Access_Rights.Name = "master_accounts_Admin_1_Access_Rights";
            this.master_accounts_Admin_1_Access_Rights.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_1_Access_Rights.TabIndex = 89;
            this.master_accounts_Admin_1_Access_Rights.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_1_Access_Rights.Visible = false;
            // 
            // comboBox_admin_1_access_rights
            // 
            this.comboBox_admin_1_access_rights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_admin_1_access_rights.Items.AddRange(new object[] {
            "Suffix",
            "Prefix"});
            this.comboBox_admin_1_access_rights.Location = new System.Drawing.Point(184, 85);
            this.comboBox_admin_1_access_rights.Name = "comboBox_admin_1_access_rights";
            this.comboBox_admin_1_access_rights.Size = new System.Drawing.Size(302, 21);
            this.comboBox_admin_1_access_rights.TabIndex = 82;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(32, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 23);
            this.label7.TabIndex = 88;
            this.label7.Text = "Admin-1 Access Rights:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_5_Password_Confirm
            // 
            this.tb_Admin_5_Password_Confirm.HEXonly = false;
            this.tb_Admin_5_Password_Confirm.IsEmptyAllowed = true;
            this.tb_Admin_5_Password_Confirm.IsPassword = true;
            this.tb_Admin_5_Password_Confirm.IsSpaceAllowed = false;
            this.tb_Admin_5_Password_Confirm.Location = new System.Drawing.Point(644, 165);
            this.tb_Admin_5_Password_Confirm.Name = "tb_Admin_5_Password_Confirm";
            this.tb_Admin_5_Password_Confirm.PasswordChar = '*';
            this.tb_Admin_5_Password_Confirm.ShowToolTip = false;
            this.tb_Admin_5_Password_Confirm.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_5_Password_Confirm.TabIndex = 14;
            this.tb_Admin_5_Password_Confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_5_Password_Confirm.ValidateOnTextChanged = false;
            // 
            // master_accounts_Admin_5_Password
            // 
            this.master_accounts_Admin_5_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_5_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_5_Password.Location = new System.Drawing.Point(483, 143);
            this.master_accounts_Admin_5_Password.Name = "master_accounts_Admin_5_Password";
            this.master_accounts_Admin_5_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_5_Password.TabIndex = 80;
            this.master_accounts_Admin_5_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_5_Password.Visible = false;
            // 
            // label_extended_admin_chars_1
            // 
            this.label_extended_admin_chars_1.Location = new System.Drawing.Point(368, 197);
            this.label_extended_admin_chars_1.Name = "label_extended_admin_chars_1";
            this.label_extended_admin_chars_1.Size = new System.Drawing.Size(128, 63);
            this.label_extended_admin_chars_1.TabIndex = 87;
            this.label_extended_admin_chars_1.Text = "Admin Names:         \r\nAdmin Passwords:     ";
            // 
            // master_accounts_Admin_5_Username
            // 
            this.master_accounts_Admin_5_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_5_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_5_Username.Location = new System.Drawing.Point(483, 120);
            this.master_accounts_Admin_5_Username.Name = "master_accounts_Admin_5_Username";
            this.master_accounts_Admin_5_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_5_Username.TabIndex = 79;
            this.master_accounts_Admin_5_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_5_Username.Visible = false;
            // 
            // master_accounts_Admin_4_Password
            // 
            this.master_accounts_Admin_4_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_4_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_4_Password.Location = new System.Drawing.Point(483, 41);
            this.master_accounts_Admin_4_Password.Name = "master_accounts_Admin_4_Password";
            this.master_accounts_Admin_4_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_4_Password.TabIndex = 78;
            this.master_accounts_Admin_4_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_4_Password.Visible = false;
            // 
            // master_accounts_Admin_4_Username
            // 
            this.master_accounts_Admin_4_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_4_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_4_Username.Location = new System.Drawing.Point(483, 18);
            this.master_accounts_Admin_4_Username.Name = "master_accounts_Admin_4_Username";
            this.master_accounts_Admin_4_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_4_Username.TabIndex = 77;
            this.master_accounts_Admin_4_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_4_Username.Visible = false;
            // 
            // master_accounts_Admin_3_Password
            // 
            this.master_accounts_Admin_3_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_3_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_3_Password.Location = new System.Drawing.Point(10, 217);
            this.master_accounts_Admin_3_Password.Name = "master_accounts_Admin_3_Password";
            this.master_accounts_Admin_3_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_3_Password.TabIndex = 76;
            this.master_accounts_Admin_3_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_3_Password.Visible = false;
            // 
            // master_accounts_Admin_3_Username
            // 
            this.master_accounts_Admin_3_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_3_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_3_Username.Location = new System.Drawing.Point(10, 194);
            this.master_accounts_Admin_3_Username.Name = "master_accounts_Admin_3_Username";
            this.master_accounts_Admin_3_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_3_Username.TabIndex = 75;
            this.master_accounts_Admin_3_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_3_Username.Visible = false;
            // 
            // master_accounts_Admin_2_Password
            // 
            this.master_accounts_Admin_2_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_2_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_2_Password.Location = new System.Drawing.Point(10, 143);
            this.master_accounts_Admin_2_Password.Name = "master_accounts_Admin_2_Password";
            this.master_accounts_Admin_2_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_2_Password.TabIndex = 74;
            this.master_accounts_Admin_2_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_2_Password.Visible = false;
            // 
            // master_accounts_Admin_2_Username
            // 
            this.master_accounts_Admin_2_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_2_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_2_Username.Location = new System.Drawing.Point(10, 120);
            this.master_accounts_Admin_2_Username.Name = "master_accounts_Admin_2_Username";
            this.master_accounts_Admin_2_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_2_Username.TabIndex = 73;
            this.master_accounts_Admin_2_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_2_Username.Visible = false;
            // 
            // master_accounts_Admin_1_Password
            // 
            this.master_accounts_Admin_1_Password.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_1_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_1_Password.Location = new System.Drawing.Point(10, 41);
            this.master_accounts_Admin_1_Password.Name = "master_accounts_Admin_1_Password";
            this.master_accounts_Admin_1_Password.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_1_Password.TabIndex = 72;
            this.master_accounts_Admin_1_Password.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_1_Password.Visible = false;
            // 
            // master_accounts_Admin_1_Username
            // 
            this.master_accounts_Admin_1_Username.BackColor = System.Drawing.SystemColors.Control;
            this.master_accounts_Admin_1_Username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_accounts_Admin_1_Username.Location = new System.Drawing.Point(10, 18);
            this.master_accounts_Admin_1_Username.Name = "master_accounts_Admin_1_Username";
            this.master_accounts_Admin_1_Username.Size = new System.Drawing.Size(16, 24);
            this.master_accounts_Admin_1_Username.TabIndex = 71;
            this.master_accounts_Admin_1_Username.UseVisualStyleBackColor = false;
            this.master_accounts_Admin_1_Username.Visible = false;
            // 
            // lb_Admin_5_Confirm
            // 
            this.lb_Admin_5_Confirm.Location = new System.Drawing.Point(499, 165);
            this.lb_Admin_5_Confirm.Name = "lb_Admin_5_Confirm";
            this.lb_Admin_5_Confirm.Size = new System.Drawing.Size(144, 23);
            this.lb_Admin_5_Confirm.TabIndex = 70;
            this.lb_Admin_5_Confirm.Text = "Confirm Password:";
            this.lb_Admin_5_Confirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(499, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 23);
            this.label5.TabIndex = 68;
            this.label5.Text = "Confirm Password:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_4_Password_Confirm
            // 
            this.tb_Admin_4_Password_Confirm.HEXonly = false;
            this.tb_Admin_4_Password_Confirm.IsEmptyAllowed = true;
            this.tb_Admin_4_Password_Confirm.IsPassword = true;
            this.tb_Admin_4_Password_Confirm.IsSpaceAllowed = false;
            this.tb_Admin_4_Password_Confirm.Location = new System.Drawing.Point(644, 63);
            this.tb_Admin_4_Password_Confirm.Name = "tb_Admin_4_Password_Confirm";
            this.tb_Admin_4_Password_Confirm.PasswordChar = '*';
            this.tb_Admin_4_Password_Confirm.ShowToolTip = false;
            this.tb_Admin_4_Password_Confirm.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_4_Password_Confirm.TabIndex = 11;
            this.tb_Admin_4_Password_Confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_4_Password_Confirm.ValidateOnTextChanged = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(32, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 23);
            this.label4.TabIndex = 66;
            this.label4.Text = "Confirm Password:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_3_Password_Confirm
            // 
            this.tb_Admin_3_Password_Confirm.HEXonly = false;
            this.tb_Admin_3_Password_Confirm.IsEmptyAllowed = true;
            this.tb_Admin_3_Password_Confirm.IsPassword = true;
            this.tb_Admin_3_Password_Confirm.IsSpaceAllowed = false;
            this.tb_Admin_3_Password_Confirm.Location = new System.Drawing.Point(186, 240);
            this.tb_Admin_3_Password_Confirm.Name = "tb_Admin_3_Password_Confirm";
            this.tb_Admin_3_Password_Confirm.PasswordChar = '*';
            this.tb_Admin_3_Password_Confirm.ShowToolTip = false;
            this.tb_Admin_3_Password_Confirm.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_3_Password_Confirm.TabIndex = 8;
            this.tb_Admin_3_Password_Confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_3_Password_Confirm.ValidateOnTextChanged = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 23);
            this.label3.TabIndex = 64;
            this.label3.Text = "Confirm Password:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_2_Password_Confirm
            // 
            this.tb_Admin_2_Password_Confirm.HEXonly = false;
            this.tb_Admin_2_Password_Confirm.IsEmptyAllowed = true;
            this.tb_Admin_2_Password_Confirm.IsPassword = true;
            this.tb_Admin_2_Password_Confirm.IsSpaceAllowed = false;
            this.tb_Admin_2_Password_Confirm.Location = new System.Drawing.Point(186, 165);
            this.tb_Admin_2_Password_Confirm.Name = "tb_Admin_2_Password_Confirm";
            this.tb_Admin_2_Password_Confirm.PasswordChar = '*';
            this.tb_Admin_2_Password_Confirm.ShowToolTip = false;
            this.tb_Admin_2_Password_Confirm.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_2_Password_Confirm.TabIndex = 5;
            this.tb_Admin_2_Password_Confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_2_Password_Confirm.ValidateOnTextChanged = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 23);
            this.label2.TabIndex = 42;
            this.label2.Text = "Confirm Password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_3_password
            // 
            this.lb_admin_3_password.Location = new System.Drawing.Point(32, 217);
            this.lb_admin_3_password.Name = "lb_admin_3_password";
            this.lb_admin_3_password.Size = new System.Drawing.Size(109, 23);
            this.lb_admin_3_password.TabIndex = 62;
            this.lb_admin_3_password.Text = "Admin-3 Password:";
            this.lb_admin_3_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_1_Password_Confirm
            // 
            this.tb_Admin_1_Password_Confirm.HEXonly = false;
            this.tb_Admin_1_Password_Confirm.IsEmptyAllowed = true;
            this.tb_Admin_1_Password_Confirm.IsPassword = true;
            this.tb_Admin_1_Password_Confirm.IsSpaceAllowed = false;
            this.tb_Admin_1_Password_Confirm.Location = new System.Drawing.Point(185, 63);
            this.tb_Admin_1_Password_Confirm.Name = "tb_Admin_1_Password_Confirm";
            this.tb_Admin_1_Password_Confirm.PasswordChar = '*';
            this.tb_Admin_1_Password_Confirm.ShowToolTip = false;
            this.tb_Admin_1_Password_Confirm.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_1_Password_Confirm.TabIndex = 2;
            this.tb_Admin_1_Password_Confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_1_Password_Confirm.ValidateOnTextChanged = false;
            // 
            // lb_admin_5_password
            // 
            this.lb_admin_5_password.Location = new System.Drawing.Point(499, 143);
            this.lb_admin_5_password.Name = "lb_admin_5_password";
            this.lb_admin_5_password.Size = new System.Drawing.Size(109, 23);
            this.lb_admin_5_password.TabIndex = 61;
            this.lb_admin_5_password.Text = "Admin-5 Password:";
            this.lb_admin_5_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_2_password
            // 
            this.lb_admin_2_password.Location = new System.Drawing.Point(32, 143);
            this.lb_admin_2_password.Name = "lb_admin_2_password";
            this.lb_admin_2_password.Size = new System.Drawing.Size(109, 23);
            this.lb_admin_2_password.TabIndex = 60;
            this.lb_admin_2_password.Text = "Admin-2 Password:";
            this.lb_admin_2_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_4_password
            // 
            this.lb_admin_4_password.Location = new System.Drawing.Point(499, 41);
            this.lb_admin_4_password.Name = "lb_admin_4_password";
            this.lb_admin_4_password.Size = new System.Drawing.Size(109, 23);
            this.lb_admin_4_password.TabIndex = 58;
            this.lb_admin_4_password.Text = "Admin-4 Password:";
            this.lb_admin_4_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_1_password
            // 
            this.lb_admin_1_password.Location = new System.Drawing.Point(32, 41);
            this.lb_admin_1_password.Name = "lb_admin_1_password";
            this.lb_admin_1_password.Size = new System.Drawing.Size(109, 23);
            this.lb_admin_1_password.TabIndex = 56;
            this.lb_admin_1_password.Text = "Admin-1 Password:";
            this.lb_admin_1_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Admin_3_Username
            // 
            this.tb_Admin_3_Username.HEXonly = false;
            this.tb_Admin_3_Username.IsEmptyAllowed = true;
            this.tb_Admin_3_Username.IsPassword = false;
            this.tb_Admin_3_Username.IsSpaceAllowed = false;
            this.tb_Admin_3_Username.Location = new System.Drawing.Point(186, 194);
            this.tb_Admin_3_Username.Name = "tb_Admin_3_Username";
            this.tb_Admin_3_Username.ShowToolTip = false;
            this.tb_Admin_3_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_3_Username.TabIndex = 6;
            this.tb_Admin_3_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_3_Username.ValidateOnTextChanged = false;
            // 
            // tb_Admin_5_Username
            // 
            this.tb_Admin_5_Username.HEXonly = false;
            this.tb_Admin_5_Username.IsEmptyAllowed = true;
            this.tb_Admin_5_Username.IsPassword = false;
            this.tb_Admin_5_Username.IsSpaceAllowed = false;
            this.tb_Admin_5_Username.Location = new System.Drawing.Point(644, 120);
            this.tb_Admin_5_Username.Name = "tb_Admin_5_Username";
            this.tb_Admin_5_Username.ShowToolTip = false;
            this.tb_Admin_5_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_5_Username.TabIndex = 12;
            this.tb_Admin_5_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_5_Username.ValidateOnTextChanged = false;
            // 
            // tb_Admin_2_Username
            // 
            this.tb_Admin_2_Username.HEXonly = false;
            this.tb_Admin_2_Username.IsEmptyAllowed = true;
            this.tb_Admin_2_Username.IsPassword = false;
            this.tb_Admin_2_Username.IsSpaceAllowed = false;
            this.tb_Admin_2_Username.Location = new System.Drawing.Point(185, 120);
            this.tb_Admin_2_Username.Name = "tb_Admin_2_Username";
            this.tb_Admin_2_Username.ShowToolTip = false;
            this.tb_Admin_2_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_2_Username.TabIndex = 3;
            this.tb_Admin_2_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_2_Username.ValidateOnTextChanged = false;
            // 
            // tb_Admin_4_Username
            // 
            this.tb_Admin_4_Username.HEXonly = false;
            this.tb_Admin_4_Username.IsEmptyAllowed = true;
            this.tb_Admin_4_Username.IsPassword = false;
            this.tb_Admin_4_Username.IsSpaceAllowed = false;
            this.tb_Admin_4_Username.Location = new System.Drawing.Point(644, 18);
            this.tb_Admin_4_Username.Name = "tb_Admin_4_Username";
            this.tb_Admin_4_Username.ShowToolTip = false;
            this.tb_Admin_4_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_4_Username.TabIndex = 9;
            this.tb_Admin_4_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_4_Username.ValidateOnTextChanged = false;
            // 
            // tb_Admin_1_Username
            // 
            this.tb_Admin_1_Username.HEXonly = false;
            this.tb_Admin_1_Username.IsEmptyAllowed = true;
            this.tb_Admin_1_Username.IsPassword = false;
            this.tb_Admin_1_Username.IsSpaceAllowed = false;
            this.tb_Admin_1_Username.Location = new System.Drawing.Point(185, 18);
            this.tb_Admin_1_Username.Name = "tb_Admin_1_Username";
            this.tb_Admin_1_Username.ShowToolTip = false;
            this.tb_Admin_1_Username.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_1_Username.TabIndex = 0;
            this.tb_Admin_1_Username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_1_Username.ValidateOnTextChanged = false;
            // 
            // tb_Admin_3_Password
            // 
            this.tb_Admin_3_Password.HEXonly = false;
            this.tb_Admin_3_Password.IsEmptyAllowed = true;
            this.tb_Admin_3_Password.IsPassword = true;
            this.tb_Admin_3_Password.IsSpaceAllowed = false;
            this.tb_Admin_3_Password.Location = new System.Drawing.Point(186, 217);
            this.tb_Admin_3_Password.Name = "tb_Admin_3_Password";
            this.tb_Admin_3_Password.PasswordChar = '*';
            this.tb_Admin_3_Password.ShowToolTip = false;
            this.tb_Admin_3_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_3_Password.TabIndex = 7;
            this.tb_Admin_3_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_3_Password.ValidateOnTextChanged = false;
            // 
            // tb_Admin_5_Password
            // 
            this.tb_Admin_5_Password.HEXonly = false;
            this.tb_Admin_5_Password.IsEmptyAllowed = true;
            this.tb_Admin_5_Password.IsPassword = true;
            this.tb_Admin_5_Password.IsSpaceAllowed = false;
            this.tb_Admin_5_Password.Location = new System.Drawing.Point(644, 143);
            this.tb_Admin_5_Password.Name = "tb_Admin_5_Password";
            this.tb_Admin_5_Password.PasswordChar = '*';
            this.tb_Admin_5_Password.ShowToolTip = false;
            this.tb_Admin_5_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_5_Password.TabIndex = 13;
            this.tb_Admin_5_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_5_Password.ValidateOnTextChanged = false;
            // 
            // tb_Admin_2_Password
            // 
            this.tb_Admin_2_Password.HEXonly = false;
            this.tb_Admin_2_Password.IsEmptyAllowed = true;
            this.tb_Admin_2_Password.IsPassword = true;
            this.tb_Admin_2_Password.IsSpaceAllowed = false;
            this.tb_Admin_2_Password.Location = new System.Drawing.Point(185, 143);
            this.tb_Admin_2_Password.Name = "tb_Admin_2_Password";
            this.tb_Admin_2_Password.PasswordChar = '*';
            this.tb_Admin_2_Password.ShowToolTip = false;
            this.tb_Admin_2_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_2_Password.TabIndex = 4;
            this.tb_Admin_2_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_2_Password.ValidateOnTextChanged = false;
            // 
            // tb_Admin_4_Password
            // 
            this.tb_Admin_4_Password.HEXonly = false;
            this.tb_Admin_4_Password.IsEmptyAllowed = true;
            this.tb_Admin_4_Password.IsPassword = true;
            this.tb_Admin_4_Password.IsSpaceAllowed = false;
            this.tb_Admin_4_Password.Location = new System.Drawing.Point(644, 41);
            this.tb_Admin_4_Password.Name = "tb_Admin_4_Password";
            this.tb_Admin_4_Password.PasswordChar = '*';
            this.tb_Admin_4_Password.ShowToolTip = false;
            this.tb_Admin_4_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_4_Password.TabIndex = 10;
            this.tb_Admin_4_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_4_Password.ValidateOnTextChanged = false;
            // 
            // tb_Admin_1_Password
            // 
            this.tb_Admin_1_Password.HEXonly = false;
            this.tb_Admin_1_Password.IsEmptyAllowed = true;
            this.tb_Admin_1_Password.IsPassword = true;
            this.tb_Admin_1_Password.IsSpaceAllowed = false;
            this.tb_Admin_1_Password.Location = new System.Drawing.Point(185, 41);
            this.tb_Admin_1_Password.Name = "tb_Admin_1_Password";
            this.tb_Admin_1_Password.PasswordChar = '*';
            this.tb_Admin_1_Password.ShowToolTip = false;
            this.tb_Admin_1_Password.Size = new System.Drawing.Size(176, 20);
            this.tb_Admin_1_Password.TabIndex = 1;
            this.tb_Admin_1_Password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Admin_1_Password.ValidateOnTextChanged = false;
            // 
            // lb_admin_3_name
            // 
            this.lb_admin_3_name.Location = new System.Drawing.Point(32, 194);
            this.lb_admin_3_name.Name = "lb_admin_3_name";
            this.lb_admin_3_name.Size = new System.Drawing.Size(100, 23);
            this.lb_admin_3_name.TabIndex = 45;
            this.lb_admin_3_name.Text = "Admin-3 Name:";
            this.lb_admin_3_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_5_name
            // 
            this.lb_admin_5_name.Location = new System.Drawing.Point(499, 120);
            this.lb_admin_5_name.Name = "lb_admin_5_name";
            this.lb_admin_5_name.Size = new System.Drawing.Size(100, 23);
            this.lb_admin_5_name.TabIndex = 44;
            this.lb_admin_5_name.Text = "Admin-5 Name";
            this.lb_admin_5_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_2_name
            // 
            this.lb_admin_2_name.Location = new System.Drawing.Point(32, 120);
            this.lb_admin_2_name.Name = "lb_admin_2_name";
            this.lb_admin_2_name.Size = new System.Drawing.Size(100, 23);
            this.lb_admin_2_name.TabIndex = 43;
            this.lb_admin_2_name.Text = "Admin-2 Name:";
            this.lb_admin_2_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_4_name
            // 
            this.lb_admin_4_name.Location = new System.Drawing.Point(499, 18);
            this.lb_admin_4_name.Name = "lb_admin_4_name";
            this.lb_admin_4_name.Size = new System.Drawing.Size(100, 23);
            this.lb_admin_4_name.TabIndex = 42;
            this.lb_admin_4_name.Text = "Admin-4 Name:";
            this.lb_admin_4_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_admin_1_name
            // 
            this.lb_admin_1_name.Location = new System.Drawing.Point(32, 18);
            this.lb_admin_1_name.Name = "lb_admin_1_name";
            this.lb_admin_1_name.Size = new System.Drawing.Size(100, 23);
            this.lb_admin_1_name.TabIndex = 41;
            this.lb_admin_1_name.Text = "Admin-1 Name:";
            this.lb_admin_1_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_Accounts
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.gB_Extendet_admin);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxPasswordStrengthChecker);
            this.Controls.Add(this.groupBoxPasswordEncryption);
            this.Name = "TabPage_Accounts";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(843, 636);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxPasswordEncryption.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxPasswordStrengthChecker.ResumeLayout(false);
            this.groupBoxPasswordStrengthChecker.PerformLayout();
            this.gB_Extendet_admin.ResumeLayout(false);
            this.gB_Extendet_admin.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private GroupBox groupBox1;
        private Label label1;
        private Label label_admin_password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_Password;
        private Label label_admin_password_confirm;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Confirm_Admin_Password;
        private Label label6;
        private NORVIDOR.gui.common.UnifiedTextbox tb_User_Username;
        private Label label_user_password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_User_Password;
        private Label label_user_password_confirm;
        private gui.common.MasterCheckBox master_accounts_User_Password;
        private NORVIDOR.gui.common.UnifiedTextbox tb_Confirm_User_Password;
        private gui.common.MasterCheckBox master_accounts_User_Username;
        private Label label13;
        private gui.common.MasterCheckBox master_accounts_Admin_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_Username;
        private Label label15;
        private GroupBox groupBoxPasswordEncryption;
        private Label labelSNTP_summertime_correction;
        private NORVIDOR.gui.common.MasterCheckBox master_accounts_password_encryption_mode;
        private Label label_User_password_hash;
        private common.UnifiedTextbox tb_User_password_hash;
        private GroupBox groupBox2;
        private Label label_user_hash_char;
        private Button btn_CalcHashUser;
        private GroupBox groupBoxPasswordStrengthChecker;
        private Label label_password_length_strength_checker2;
        public common.NumberBox nb_password_length_strength_checker;
        private Label label_password_length_strength_checker;
        private Label label_password_strength_checker;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_Username;
        public ComboBox comboBox_password_encryption_mode;
        private Label label_password_strength_checker2;
        public ComboBox comboBox_password_strength_checker;
        private gui.common.MasterCheckBox master_accounts_password_length_strength_checker;
        private gui.common.MasterCheckBox master_accounts_password_strength_checker;
        private GroupBox gB_Extendet_admin;
        private Label lb_admin_3_password;
        private Label lb_admin_5_password;
        private Label lb_admin_2_password;
        private Label lb_admin_4_password;
        private Label lb_admin_1_password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_3_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_5_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_2_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_4_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_1_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_3_Password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_5_Password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_2_Password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_4_Password;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_1_Password;
        private Label lb_admin_3_name;
        private Label lb_admin_5_name;
        private Label lb_admin_2_name;
        private Label lb_admin_4_name;
        private Label lb_admin_1_name;
        private Label label5;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_4_Password_Confirm;
        private Label label4;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_3_Password_Confirm;
        private Label label3;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_2_Password_Confirm;
        private Label label2;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_1_Password_Confirm;
        private Label lb_Admin_5_Confirm;
        private Label label_admin_password_char;
        private gui.common.MasterCheckBox master_accounts_Admin_5_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_5_Username;
        private gui.common.MasterCheckBox master_accounts_Admin_4_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_4_Username;
        private gui.common.MasterCheckBox master_accounts_Admin_3_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_3_Username;
        private gui.common.MasterCheckBox master_accounts_Admin_2_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_2_Username;
        private gui.common.MasterCheckBox master_accounts_Admin_1_Password;
        private gui.common.MasterCheckBox master_accounts_Admin_1_Username;
        public NORVIDOR.gui.common.UnifiedTextbox tb_Admin_5_Password_Confirm;
        private Label label_extended_admin_chars_1;
        public ComboBox comboBox_admin_1_access_rights;
        private Label label7;
        private gui.common.MasterCheckBox master_accounts_Admin_1_Access_Rights;
        private Label label_user_password_char;
        private Label label_extended_admin_chars_2;
    }
}
