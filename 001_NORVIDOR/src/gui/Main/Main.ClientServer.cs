using System;

namespace NORVIDOR.gui.Main
{
    // Client-server mode only (user and database management, syslog server, password, log off,
    // import into the database, live information). InitializeComponent wires these handlers, so
    // the class needs them to compile; what they do is not built yet: they do nothing.
    public partial class Main
    {
        private void userManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void UserManagementToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void DatabaseManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SyslogServertoolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void LogOfftoolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ImportSwitchlistIntoDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ImportSwitchlistIntoDatabaseToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void btnGetLiveInformation_Click(object sender, EventArgs e)
        {
        }

        private void GetLiveInformation()
        {
        }
    }
}
