using System;
using System.Windows.Forms;
using GalaSoft.MvvmLight.Messaging;
using NORVIDOR.IO;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Tasks;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace NORVIDOR.gui.Main
{
    // Client-server mode only (user and database management, syslog server, password, log off,
    // import into the database, live information): the menu entries and buttons that call them are
    // shown in that mode only. The dialogs are RalreTra.Application.Controls's, opened through the commands of its ribbon menu.
    public partial class Main
    {
        private void userManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Locator.RibbonMenuViewModel.UserManagementCommand.Execute(null);
        }

        private void UserManagementToolStripButton_Click(object sender, EventArgs e)
        {
            userManagementToolStripMenuItem_Click(sender, e);
        }

        private void DatabaseManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Locator.RibbonMenuViewModel.ShowDatabaseCommand.Execute(null);
        }

        private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseManagementToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The server's log messages are hosted in documentWindowLogMessages, hidden at the start; the
        /// button shows it docked as it was last (LogMessagesDockingState).
        /// </summary>
        private void SyslogServertoolStripButton_Click(object sender, EventArgs e)
        {
            if (NorvoNia.logMessagesDockingState == DockState.Floating.ToString())
            {
                radDockMain.FloatWindow(documentWindowLogMessages, new System.Drawing.Rectangle());
            }
            else
            {
                documentWindowLogMessages.DockState = DockState.TabbedDocument;
            }
            radDockMain.ActiveWindow = documentWindowLogMessages;
        }

        private void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Locator.RibbonMenuViewModel.ChangePasswordCommand.Execute(null);
        }

        /// <summary>
        /// Ends the session on the server; the logout message then closes the application
        /// (RegisterMessenger).
        /// </summary>
        private void LogOfftoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Locator.LoginViewModel.Logout();
            Messenger.Default.Send(new LogoutCurrentUserMessage(this, "Log off"));
        }

        /// <summary>
        /// Reads a device-list file and imports its list, categories and devices into the database
        /// (ImportSwitchlistIntoDatabaseBackgroundWorkerOnDoWork); unregistered, at most 5 devices.
        /// </summary>
        private void ImportSwitchlistIntoDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_importSwitchlistIntoDatabaseBackgroundWorker.IsBusy)
                return;

            OpenFileDialog fileDlg = new OpenFileDialog {
                Title = "Select Device-List",
                InitialDirectory = NorvoNia.listPath,
                Filter = "Device-List files (*.xml)|*.xml|All files (*.*)|*.*"
            };

            if (fileDlg.ShowDialog() != DialogResult.OK) return;

            var switchlist = new Switchlist(fileDlg.FileName, _isRegisteredVersion ? -1 : MaxDevicesInEvaluationMode, new RadTreeView(), NorvoNia);
            Cursor = Cursors.WaitCursor;
            _importSwitchlistIntoDatabaseBackgroundWorker.RunWorkerAsync(
                new ImportSwitchlistIntoDatabaseBackgroundWorkerArguments(switchlist.Switches, switchlist.Categories, switchlist.Listname));
        }

        private void ImportSwitchlistIntoDatabaseToolStripButton_Click(object sender, EventArgs e)
        {
            ImportSwitchlistIntoDatabaseToolStripMenuItem_Click(sender, e);
        }

        private void btnGetLiveInformation_Click(object sender, EventArgs e)
        {
            GetLiveInformation();
        }

        /// <summary>
        /// Fetches the switches' live information (status) from the server now, rather than at the
        /// next run of its job.
        /// </summary>
        private void GetLiveInformation()
        {
            Locator.TriggerJob(JobNames.SynchUsersListJob);
        }
    }
}
