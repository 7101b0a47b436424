using System;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Window that collects messages of one kind (warnings or errors) while it stays open beside
    /// the window that reports them.
    /// </summary>
    public class MessageListForm : Form
    {
        public enum MessageType
        {
            Warning,
            Error
        }

        private readonly ListBox listBoxMessages;

        public MessageListForm(MessageType messageType, string title, string header)
        {
            Text = string.Format(" {0} - {1}", title, Resources.ToolName);
            Icon = messageType == MessageType.Error ? SystemIcons.Error : SystemIcons.Warning;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 300);

            listBoxMessages = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };
            var labelHeader = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6), Text = header };
            var buttonClose = new Button { Text = "Close", Dock = DockStyle.Bottom };
            buttonClose.Click += (sender, e) => Close();
            Controls.Add(listBoxMessages);
            Controls.Add(labelHeader);
            Controls.Add(buttonClose);
        }

        /// <summary>
        /// True from Show until the window is closed.
        /// </summary>
        public bool IsShown
        {
            get { return Visible; }
        }

        /// <summary>
        /// Adds the message, stamped with the time, to the list, or replaces the list with it.
        /// </summary>
        public void SetMessages(string message, bool append)
        {
            if (!append)
                listBoxMessages.Items.Clear();
            listBoxMessages.Items.Add(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, message));
            listBoxMessages.TopIndex = listBoxMessages.Items.Count - 1;
        }
    }
}
