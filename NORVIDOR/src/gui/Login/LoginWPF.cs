/*
 * Hosts a WPF login view inside a Windows Forms window. A LoginSuccessMessage from the MVVM Light
 * messenger marks the close as intended and closes the window. Any other attempt to close it while
 * a Main window is open is cancelled, and Main is closed instead.
 */
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Size = System.Drawing.Size;

namespace NORVIDOR.gui.Login
{
    public class LoginWPF : Form
    {
        private IContainer components;

        private ElementHost elementHost1;

        /// <summary>
        /// True once login has succeeded, so closing this window no longer closes Main.
        /// </summary>
        public bool CloseWindowsWithotExitApp { get; set; }

        public LoginWPF()
        {
            InitializeComponent();
            var view = new RalreTra.Application.Controls.View.User.LoginView();
            view.InitializeComponent();
            elementHost1.Child = view;

            FormClosing += LoginWindow_Closing;

            Messenger.Default.Register<RalreTra.Application.Controls.Communication.MvvmMessages.LoginSuccessMessage>(
               this,
               (e) => { CloseWindowsWithotExitApp = true; Close(); });
        }

        /// <summary>
        /// Example: with Main open and no successful login, closing this window cancels the close
        /// and calls Close on the first open Main.
        /// </summary>
        private void LoginWindow_Closing(object sender, FormClosingEventArgs e)
        {
            var mainwindows = Application.OpenForms.OfType<NORVIDOR.gui.Main.Main>();
            if (mainwindows.Any() && !CloseWindowsWithotExitApp)
            {
                e.Cancel = true;
                mainwindows.First().Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed-size dialog, centred on the screen, filled entirely by the WPF host.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new ElementHost();
            this.SuspendLayout();
            this.elementHost1.Dock = DockStyle.Fill;
            this.elementHost1.Location = new Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new Size(564, 381);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(564, 381);
            this.Controls.Add(this.elementHost1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = RalreTra.Controller.Resources.Resources.StandardIcon;
            this.Name = "LoginWPF";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
        }
    }
}
