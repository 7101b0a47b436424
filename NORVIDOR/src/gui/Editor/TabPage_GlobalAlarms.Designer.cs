using System.ComponentModel;
using System.Windows.Forms;

namespace NORVIDOR.gui.Editor
{
    partial class TabPage_GlobalAlarms
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_over_temp_action = new System.Windows.Forms.Label();
            this.comboBox_over_temp_action = new System.Windows.Forms.ComboBox();
            this.master_over_temp_action = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_globalalarms_temperature_high_limit = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_globalalarms_temperature_low_limit = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_temperature_high_limit2 = new System.Windows.Forms.Label();
            this.nb_temperature_high_limit = new NORVIDOR.gui.common.NumberBox();
            this.label_temperature_low_limit2 = new System.Windows.Forms.Label();
            this.nb_temperature_low_limit = new NORVIDOR.gui.common.NumberBox();
            this.label_temperature_high_limit = new System.Windows.Forms.Label();
            this.label_temperature_low_limit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_poe_power_source = new System.Windows.Forms.Label();
            this.master_globalalarms_poe_input_voltage_upper_limit = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_poe_power_source = new System.Windows.Forms.ComboBox();
            this.master_poe_power_source = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_poe_input_voltage_upper_limit = new NORVIDOR.gui.common.NumberBox();
            this.label2_poe_input_voltage_upper_limit = new System.Windows.Forms.Label();
            this.master_globalalarms_poe_input_voltage_lower_limit = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_poe_input_voltage_lower_limit = new NORVIDOR.gui.common.NumberBox();
            this.label2_poe_input_voltage_lower_limit = new System.Windows.Forms.Label();
            this.master_globalalarms_POE_Power_Limit_Total = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_POE_Power_Limit_Total = new NORVIDOR.gui.common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1_poe_input_voltage_upper_limit = new System.Windows.Forms.Label();
            this.label1_poe_input_voltage_lower_limit = new System.Windows.Forms.Label();
            this.label_POE_Power_Limit_Total = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_over_temp_action);
            this.groupBox5.Controls.Add(this.comboBox_over_temp_action);
            this.groupBox5.Controls.Add(this.master_over_temp_action);
            this.groupBox5.Controls.Add(this.master_globalalarms_temperature_high_limit);
            this.groupBox5.Controls.Add(this.master_globalalarms_temperature_low_limit);
            this.groupBox5.Controls.Add(this.label_temperature_high_limit2);
            this.groupBox5.Controls.Add(this.nb_temperature_high_limit);
            this.groupBox5.Controls.Add(this.label_temperature_low_limit2);
            this.groupBox5.Controls.Add(this.nb_temperature_low_limit);
            this.groupBox5.Controls.Add(this.label_temperature_high_limit);
            this.groupBox5.Controls.Add(this.label_temperature_low_limit);
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(833, 123);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Temperature Alarm Setup";
            // 
            // label_over_temp_action
            // 
            this.label_over_temp_action.Location = new System.Drawing.Point(44, 89);
            this.label_over_temp_action.Name = "label_over_temp_action";
            this.label_over_temp_action.Size = new System.Drawing.Size(204, 23);
            this.label_over_temp_action.TabIndex = 65;
            this.label_over_temp_action.Text = "Overtemperature Powersave Action:";
            this.label_over_temp_action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_over_temp_action
            // 
            this.comboBox_over_temp_action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_over_temp_action.Items.AddRange(new object[] {
            "Invisible",
            "Visible"});
            this.comboBox_over_temp_action.Location = new System.Drawing.Point(254, 90);
            this.comboBox_over_temp_action.Name = "comboBox_over_temp_action";
            this.comboBox_over_temp_action.Size = new System.Drawing.Size(391, 21);
            this.comboBox_over_temp_action.TabIndex = 2;
            // 
            // master_over_temp_action
            // 
            this.master_over_temp_action.BackColor = System.Drawing.SystemColors.Control;
            this.master_over_temp_action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_over_temp_action.Location = new System.Drawing.Point(12, 88);
            this.master_over_temp_action.Name = "master_over_temp_action";
            this.master_over_temp_action.Size = new System.Drawing.Size(16, 24);
            this.master_over_temp_action.TabIndex = 66;
            this.master_over_temp_action.UseVisualStyleBackColor = false;
            this.master_over_temp_action.Visible = false;
            // 
            // master_globalalarms_temperature_high_limit
            // 
            this.master_globalalarms_temperature_high_limit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_globalalarms_temperature_high_limit.Location = new System.Drawing.Point(12, 56);
            this.master_globalalarms_temperature_high_limit.Name = "master_globalalarms_temperature_high_limit";
            this.master_globalalarms_temperature_high_limit.Size = new System.Drawing.Size(16, 24);
            this.master_globalalarms_temperature_high_limit.TabIndex = 2;
            this.master_globalalarms_temperature_high_limit.Visible = false;
            // 
            // master_globalalarms_temperature_low_limit
            // 
            this.master_globalalarms_temperature_low_limit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_globalalarms_temperature_low_limit.Location = new System.Drawing.Point(12, 24);
            this.master_globalalarms_temperature_low_limit.Name = "master_globalalarms_temperature_low_limit";
            this.master_globalalarms_temperature_low_limit.Size = new System.Drawing.Size(16, 24);
            this.master_globalalarms_temperature_low_limit.TabIndex = 0;
            this.master_globalalarms_temperature_low_limit.Visible = false;
            // 
            // label_temperature_high_limit2
            // 
            this.label_temperature_high_limit2.AutoSize = true;
            this.label_temperature_high_limit2.Location = new System.Drawing.Point(309, 62);
            this.label_temperature_high_limit2.Name = "label_temperature_high_limit2";
            this.label_temperature_high_limit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_temperature_high_limit2.Size = new System.Drawing.Size(70, 13);
            this.label_temperature_high_limit2.TabIndex = 63;
            this.label_temperature_high_limit2.Text = "(30…100) [70]";
            this.label_temperature_high_limit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_temperature_high_limit
            // 
            this.nb_temperature_high_limit.Location = new System.Drawing.Point(254, 58);
            this.nb_temperature_high_limit.MaxValue = 0;
            this.nb_temperature_high_limit.MinValue = 0;
            this.nb_temperature_high_limit.Name = "nb_temperature_high_limit";
            this.nb_temperature_high_limit.Size = new System.Drawing.Size(40, 20);
            this.nb_temperature_high_limit.TabIndex = 1;
            // 
            // label_temperature_low_limit2
            // 
            this.label_temperature_low_limit2.AutoSize = true;
            this.label_temperature_low_limit2.Location = new System.Drawing.Point(309, 30);
            this.label_temperature_low_limit2.Name = "label_temperature_low_limit2";
            this.label_temperature_low_limit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_temperature_low_limit2.Size = new System.Drawing.Size(64, 13);
            this.label_temperature_low_limit2.TabIndex = 63;
            this.label_temperature_low_limit2.Text = "(-40...20) [0]";
            this.label_temperature_low_limit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_temperature_low_limit
            // 
            this.nb_temperature_low_limit.Location = new System.Drawing.Point(254, 26);
            this.nb_temperature_low_limit.MaxValue = 0;
            this.nb_temperature_low_limit.MinValue = 0;
            this.nb_temperature_low_limit.Name = "nb_temperature_low_limit";
            this.nb_temperature_low_limit.Size = new System.Drawing.Size(40, 20);
            this.nb_temperature_low_limit.TabIndex = 0;
            // 
            // label_temperature_high_limit
            // 
            this.label_temperature_high_limit.Location = new System.Drawing.Point(44, 57);
            this.label_temperature_high_limit.Name = "label_temperature_high_limit";
            this.label_temperature_high_limit.Size = new System.Drawing.Size(212, 23);
            this.label_temperature_high_limit.TabIndex = 62;
            this.label_temperature_high_limit.Text = "High Alarm Limit (°C):";
            this.label_temperature_high_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_temperature_low_limit
            // 
            this.label_temperature_low_limit.Location = new System.Drawing.Point(44, 25);
            this.label_temperature_low_limit.Name = "label_temperature_low_limit";
            this.label_temperature_low_limit.Size = new System.Drawing.Size(212, 23);
            this.label_temperature_low_limit.TabIndex = 62;
            this.label_temperature_low_limit.Text = "Low Alarm Limit (°C):";
            this.label_temperature_low_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_poe_power_source);
            this.groupBox1.Controls.Add(this.master_globalalarms_poe_input_voltage_upper_limit);
            this.groupBox1.Controls.Add(this.comboBox_poe_power_source);
            this.groupBox1.Controls.Add(this.master_poe_power_source);
            this.groupBox1.Controls.Add(this.nb_poe_input_voltage_upper_limit);
            this.groupBox1.Controls.Add(this.label2_poe_input_voltage_upper_limit);
            this.groupBox1.Controls.Add(this.master_globalalarms_poe_input_voltage_lower_limit);
            this.groupBox1.Controls.Add(this.nb_poe_input_voltage_lower_limit);
            this.groupBox1.Controls.Add(this.label2_poe_input_voltage_lower_limit);
            this.groupBox1.Controls.Add(this.master_globalalarms_POE_Power_Limit_Total);
            this.groupBox1.Controls.Add(this.nb_POE_Power_Limit_Total);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1_poe_input_voltage_upper_limit);
            this.groupBox1.Controls.Add(this.label1_poe_input_voltage_lower_limit);
            this.groupBox1.Controls.Add(this.label_POE_Power_Limit_Total);
            this.groupBox1.Location = new System.Drawing.Point(8, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(833, 132);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PoE Input Alarm Setup";
            // 
            // label_poe_power_source
            // 
            this.label_poe_power_source.Location = new System.Drawing.Point(44, 18);
            this.label_poe_power_source.Name = "label_poe_power_source";
            this.label_poe_power_source.Size = new System.Drawing.Size(204, 23);
            this.label_poe_power_source.TabIndex = 68;
            this.label_poe_power_source.Text = "PoE Power Source";
            this.label_poe_power_source.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_globalalarms_poe_input_voltage_upper_limit
            // 
            this.master_globalalarms_poe_input_voltage_upper_limit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_globalalarms_poe_input_voltage_upper_limit.Location = new System.Drawing.Point(12, 95);
            this.master_globalalarms_poe_input_voltage_upper_limit.Name = "master_globalalarms_poe_input_voltage_upper_limit";
            this.master_globalalarms_poe_input_voltage_upper_limit.Size = new System.Drawing.Size(16, 24);
            this.master_globalalarms_poe_input_voltage_upper_limit.TabIndex = 4;
            this.master_globalalarms_poe_input_voltage_upper_limit.Visible = false;
            // 
            // comboBox_poe_power_source
            // 
            this.comboBox_poe_power_source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_poe_power_source.Items.AddRange(new object[] {
            "Invisible",
            "Visible"});
            this.comboBox_poe_power_source.Location = new System.Drawing.Point(254, 19);
            this.comboBox_poe_power_source.Name = "comboBox_poe_power_source";
            this.comboBox_poe_power_source.Size = new System.Drawing.Size(573, 21);
            this.comboBox_poe_power_source.TabIndex = 67;
            // 
            // master_poe_power_source
            // 
            this.master_poe_power_source.BackColor = System.Drawing.SystemColors.Control;
            this.master_poe_power_source.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_poe_power_source.Location = new System.Drawing.Point(12, 17);
            this.master_poe_power_source.Name = "master_poe_power_source";
            this.master_poe_power_source.Size = new System.Drawing.Size(16, 24);
            this.master_poe_power_source.TabIndex = 69;
            this.master_poe_power_source.UseVisualStyleBackColor = false;
            this.master_poe_power_source.Visible = false;
            // 
            // nb_poe_input_voltage_upper_limit
            // 
            this.nb_poe_input_voltage_upper_limit.Location = new System.Drawing.Point(254, 97);
            this.nb_poe_input_voltage_upper_limit.MaxValue = 0;
            this.nb_poe_input_voltage_upper_limit.MinValue = 0;
            this.nb_poe_input_voltage_upper_limit.Name = "nb_poe_input_voltage_upper_limit";
            this.nb_poe_input_voltage_upper_limit.Size = new System.Drawing.Size(40, 20);
            this.nb_poe_input_voltage_upper_limit.TabIndex = 5;
            // 
            // label2_poe_input_voltage_upper_limit
            // 
            this.label2_poe_input_voltage_upper_limit.Location = new System.Drawing.Point(309, 96);
            this.label2_poe_input_voltage_upper_limit.Name = "label2_poe_input_voltage_upper_limit";
            this.label2_poe_input_voltage_upper_limit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2_poe_input_voltage_upper_limit.Size = new System.Drawing.Size(84, 23);
            this.label2_poe_input_voltage_upper_limit.TabIndex = 48;
            this.label2_poe_input_voltage_upper_limit.Text = "({0}...{1}) [{2}]";
            this.label2_poe_input_voltage_upper_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_globalalarms_poe_input_voltage_lower_limit
            // 
            this.master_globalalarms_poe_input_voltage_lower_limit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_globalalarms_poe_input_voltage_lower_limit.Location = new System.Drawing.Point(12, 69);
            this.master_globalalarms_poe_input_voltage_lower_limit.Name = "master_globalalarms_poe_input_voltage_lower_limit";
            this.master_globalalarms_poe_input_voltage_lower_limit.Size = new System.Drawing.Size(16, 24);
            this.master_globalalarms_poe_input_voltage_lower_limit.TabIndex = 2;
            this.master_globalalarms_poe_input_voltage_lower_limit.Visible = false;
            // 
            // nb_poe_input_voltage_lower_limit
            // 
            this.nb_poe_input_voltage_lower_limit.Location = new System.Drawing.Point(254, 71);
            this.nb_poe_input_voltage_lower_limit.MaxValue = 0;
            this.nb_poe_input_voltage_lower_limit.MinValue = 0;
            this.nb_poe_input_voltage_lower_limit.Name = "nb_poe_input_voltage_lower_limit";
            this.nb_poe_input_voltage_lower_limit.Size = new System.Drawing.Size(40, 20);
            this.nb_poe_input_voltage_lower_limit.TabIndex = 3;
            // 
            // label2_poe_input_voltage_lower_limit
            // 
            this.label2_poe_input_voltage_lower_limit.Location = new System.Drawing.Point(309, 70);
            this.label2_poe_input_voltage_lower_limit.Name = "label2_poe_input_voltage_lower_limit";
            this.label2_poe_input_voltage_lower_limit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2_poe_input_voltage_lower_limit.Size = new System.Drawing.Size(84, 23);
            this.label2_poe_input_voltage_lower_limit.TabIndex = 44;
            this.label2_poe_input_voltage_lower_limit.Text = "({0}...{1}) [{2}]";
            this.label2_poe_input_voltage_lower_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_globalalarms_POE_Power_Limit_Total
            // 
            this.master_globalalarms_POE_Power_Limit_Total.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_globalalarms_POE_Power_Limit_Total.Location = new System.Drawing.Point(12, 42);
            this.master_globalalarms_POE_Power_Limit_Total.Name = "master_globalalarms_POE_Power_Limit_Total";
            this.master_globalalarms_POE_Power_Limit_Total.Size = new System.Drawing.Size(16, 24);
            this.master_globalalarms_POE_Power_Limit_Total.TabIndex = 0;
            this.master_globalalarms_POE_Power_Limit_Total.Visible = false;
            // 
            // nb_POE_Power_Limit_Total
            // 
            this.nb_POE_Power_Limit_Total.Location = new System.Drawing.Point(254, 44);
            this.nb_POE_Power_Limit_Total.MaxValue = 0;
            this.nb_POE_Power_Limit_Total.MinValue = 0;
            this.nb_POE_Power_Limit_Total.Name = "nb_POE_Power_Limit_Total";
            this.nb_POE_Power_Limit_Total.Size = new System.Drawing.Size(40, 20);
            this.nb_POE_Power_Limit_Total.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(309, 43);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(84, 23);
            this.label4.TabIndex = 40;
            this.label4.Text = "(0...250) [60]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1_poe_input_voltage_upper_limit
            // 
            this.label1_poe_input_voltage_upper_limit.Location = new System.Drawing.Point(44, 96);
            this.label1_poe_input_voltage_upper_limit.Name = "label1_poe_input_voltage_upper_limit";
            this.label1_poe_input_voltage_upper_limit.Size = new System.Drawing.Size(212, 23);
            this.label1_poe_input_voltage_upper_limit.TabIndex = 47;
            this.label1_poe_input_voltage_upper_limit.Text = "PoE Input Voltage Upper Alarm Limit (V):";
            this.label1_poe_input_voltage_upper_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1_poe_input_voltage_lower_limit
            // 
            this.label1_poe_input_voltage_lower_limit.Location = new System.Drawing.Point(44, 70);
            this.label1_poe_input_voltage_lower_limit.Name = "label1_poe_input_voltage_lower_limit";
            this.label1_poe_input_voltage_lower_limit.Size = new System.Drawing.Size(212, 23);
            this.label1_poe_input_voltage_lower_limit.TabIndex = 43;
            this.label1_poe_input_voltage_lower_limit.Text = "PoE Input Voltage Low Alarm Limit (V):";
            this.label1_poe_input_voltage_lower_limit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_POE_Power_Limit_Total
            // 
            this.label_POE_Power_Limit_Total.Location = new System.Drawing.Point(44, 43);
            this.label_POE_Power_Limit_Total.Name = "label_POE_Power_Limit_Total";
            this.label_POE_Power_Limit_Total.Size = new System.Drawing.Size(212, 23);
            this.label_POE_Power_Limit_Total.TabIndex = 39;
            this.label_POE_Power_Limit_Total.Text = "PoE Input Power Limit (W):";
            this.label_POE_Power_Limit_Total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_GlobalAlarms
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Name = "TabPage_GlobalAlarms";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(849, 608);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox5;
        private Label label_temperature_high_limit;
        private Label label_temperature_low_limit;
        private gui.common.MasterCheckBox master_globalalarms_temperature_high_limit;
        private gui.common.MasterCheckBox master_globalalarms_temperature_low_limit;
        private Label label_temperature_high_limit2;
        private gui.common.NumberBox nb_temperature_high_limit;
        private Label label_temperature_low_limit2;
        private gui.common.NumberBox nb_temperature_low_limit;
        private GroupBox groupBox1;
        private Label label_POE_Power_Limit_Total;
        private gui.common.MasterCheckBox master_globalalarms_POE_Power_Limit_Total;
        private gui.common.NumberBox nb_POE_Power_Limit_Total;
        private Label label4;
        private Label label1_poe_input_voltage_upper_limit;
        private gui.common.MasterCheckBox master_globalalarms_poe_input_voltage_upper_limit;
        private gui.common.NumberBox nb_poe_input_voltage_upper_limit;
        private Label label2_poe_input_voltage_upper_limit;
        private Label label1_poe_input_voltage_lower_limit;
        private gui.common.MasterCheckBox master_globalalarms_poe_input_voltage_lower_limit;
        private gui.common.NumberBox nb_poe_input_voltage_lower_limit;
        private Label label2_poe_input_voltage_lower_limit;
        private Label label_over_temp_action;
        private ComboBox comboBox_over_temp_action;
        private gui.common.MasterCheckBox master_over_temp_action;
        private Label label_poe_power_source;
        private ComboBox comboBox_poe_power_source;
        private gui.common.MasterCheckBox master_poe_power_source;
    }
}
