/*
 * Counts down to a time fixed at construction. When the form is first shown, Check runs at once,
 * then a one-second timer repeats it. Check closes the dialog with OK once the time is reached.
 * Until then it writes the remaining time. Cancel closes through its DialogResult. The timer is
 * disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Waits for a scheduled time and counts down to it. It closes with OK when the time has come
    /// and with Cancel when the user cancels the job.
    /// </summary>
    public class ScheduleWait : TopMostForm
    {
        private readonly DateTime scheduledDateTime;
        private readonly Label labelHeadline;
        private readonly Label labelRemaining;
        private readonly Timer timer = new Timer { Interval = 1000 };

        public ScheduleWait(DateTime scheduledDateTime)
        {
            this.scheduledDateTime = scheduledDateTime;
            Text = string.Format(" Schedule - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 110);

            labelHeadline = new Label { Left = 12, Top = 12, Width = 296, Font = new Font(Font, FontStyle.Bold) };
            var labelTime = new Label { Left = 12, Top = 36, Width = 296, Text = string.Format("Start at {0:dd.MM.yyyy HH:mm}", scheduledDateTime) };
            labelRemaining = new Label { Left = 12, Top = 56, Width = 296 };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 216, Top = 78, Width = 92, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { labelHeadline, labelTime, labelRemaining, buttonCancel });
            CancelButton = buttonCancel;

            timer.Tick += (sender, e) => Check();
            Shown += (sender, e) =>
            {
                // Checking before starting the timer closes a form whose time has already passed
                // at once, without waiting a second.
                Check();
                timer.Start();
            };
            // Disposing here stops any further ticks after the form is closed, whichever button
            // closed it.
            FormClosed += (sender, e) => timer.Dispose();
        }

        public string Headline
        {
            get { return labelHeadline.Text; }
            set { labelHeadline.Text = value; }
        }

        private void Check()
        {
            var remaining = scheduledDateTime - DateTime.Now;
            if (remaining <= TimeSpan.Zero)
            {
                // The timer stops before closing so a later tick cannot set DialogResult again.
                timer.Stop();
                DialogResult = DialogResult.OK;
                return;
            }
            // The hh format gives only the hours part (0 to 23), so days are shown on their own.
            // Example: 1 day 2:03:04 left shows "Remaining: 1d 02:03:04".
            labelRemaining.Text = string.Format("Remaining: {0}d {1:hh\\:mm\\:ss}", remaining.Days, remaining);
        }
    }
}
