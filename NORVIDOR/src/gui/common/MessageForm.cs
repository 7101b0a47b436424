using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Shows a message while a job runs. It has no close button: the code that started the job
    /// closes it and leaves the job's result in YourTag.
    /// </summary>
    public class MessageForm : TopMostForm
    {
        public MessageForm(string title, string message)
        {
            Text = title;
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new Size(360, 70);
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = message, TextAlign = ContentAlignment.MiddleCenter });
        }

        public object YourTag { get; set; }
    }
}
