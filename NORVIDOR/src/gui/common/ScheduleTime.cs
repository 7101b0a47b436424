/*
 * Asks for a start time to the minute. The picker hides seconds, and ScheduledDateTime drops them.
 * OK compares the chosen minute with the current minute, both truncated, so a time within the
 * current minute is still accepted. An earlier time shows an entry error and keeps the dialog
 * open. Cancel closes through its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Asks for the date and time (to the minute) at which a job is to run. OK takes only a time
    /// that is not yet past.
    /// </summary>
    public class ScheduleTime : TopMostForm
    {
        private readonly Label labelHeadline;
        private readonly DateTimePicker dateTimePicker;

        public ScheduleTime()
        {
            Text = string.Format(" Schedule - {0}", Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 104);

            labelHeadline = new Label { Left = 12, Top = 12, Width = 296, Font = new Font(Font, FontStyle.Bold) };
            // The custom format shows no seconds, so any seconds the picker holds are invisible
            // and are cut off by the getter.
            dateTimePicker = new DateTimePicker { Left = 12, Top = 38, Width = 296, Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy  HH:mm" };
            var buttonOk = new Button { Text = ResourcesGlobal.Text_OK, Left = 118, Top = 70, Width = 92 };
            buttonOk.Click += (sender, e) =>
            {
                // Example: at 14:05:40 a pick of 14:05 gives 14:05:00, which is not earlier than
                // 14:05:00, so it is accepted. A pick of 14:04 is refused.
                if (ScheduledDateTime < Minute(DateTime.Now))
                    MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtSelectFutureDate);
                else
                    DialogResult = DialogResult.OK;
            };
            var buttonCancel = new Button { Text = ResourcesGlobal.TextButtonCancel, Left = 216, Top = 70, Width = 92, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { labelHeadline, dateTimePicker, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public string Headline
        {
            get { return labelHeadline.Text; }
            set { labelHeadline.Text = value; }
        }

        /// <summary>
        /// The chosen time, seconds dropped.
        /// </summary>
        public DateTime ScheduledDateTime
        {
            // The setter stores the value as given; only reading truncates it.
            get { return Minute(dateTimePicker.Value); }
            set { dateTimePicker.Value = value; }
        }

        private static DateTime Minute(DateTime time)
        {
            // Seconds and milliseconds become zero, and the Kind is kept.
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind);
        }
    }
}
