/*
 * A log dialog that builds its text as an RTF document in memory and redraws the whole rich text
 * box on every append, optionally scrolling to the end. The host passes in a shared settings
 * object; when its saveWindowSize flag is set, Load restores size, location and maximized state
 * from it, and every move or resize writes them back. Cancel only raises a flag that callers read
 * through IsCanceled. The window refuses to close until the Close button has been enabled by
 * EnableCloseButton(true) or ShowOnlyCloseButton.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using NORVIDOR.gui.common;
using System.Runtime.InteropServices;

namespace NORVIDOR.gui.Logwindow
{
    public partial class Logwindow : Form
    {
        /// <summary>
        /// Holds the RTF source without its closing brace, so each append can extend it; the brace
        /// is added only when the text is rendered.
        /// </summary>
        StringBuilder stringBuilder;
        bool canceledPressed;

        /// <summary>
        /// Sending WM_VSCROLL with SB_BOTTOM scrolls the box to its last line.
        /// </summary>
        const int WM_VSCROLL = 0x115;
        const int SB_BOTTOM = 7;
        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Last window state other than Minimized, so a minimize does not overwrite it.
        /// </summary>
        FormWindowState currentWindowState;
        NORVIDOR.common.NorvoNia norvoNia;
        public Boolean ScrollToEnd { get; set; }
        public Logwindow(ref NORVIDOR.common.NorvoNia norvoNia)
        {
            InitializeComponent();

            this.Text = String.Format(" {0} - {1}", this.Text, RalreTra.Controller.Resources.Resources.ToolName);
            this.Icon = RalreTra.Controller.Resources.Resources.LogIcon;

            this.norvoNia = norvoNia;

            richTextBox_logMessages.BackColor = this.BackColor;
            stringBuilder = new StringBuilder();
            canceledPressed = false;
            richTextBox_logMessages.Text = String.Empty;
            // Colour table with an empty first entry, so \cf1 is black, \cf2 red and \cf3 blue,
            // while \cf0 stays the default colour.
            stringBuilder.Append(@"{\rtf {\colortbl;\red0\green0\blue0;\red255\green0\blue0;\red0\green0\blue255;}");
            this.ScrollToEnd = true;
        }

        private void Logwindow_Load(object sender, EventArgs e)
        {
            if ((this.norvoNia != null) && this.norvoNia.saveWindowSize)
            {
                this.WindowState = this.norvoNia.logWinMaximize ? FormWindowState.Maximized : FormWindowState.Normal;
                this.currentWindowState = this.WindowState;

                this.Size = UtilFuncs.String2Size(this.norvoNia.logWinSize);
                // The stored location is applied only when its text contains no '-'; otherwise the
                // default position is kept.
                if (this.norvoNia.logWinLocation.IndexOf('-') == -1)
                {
                    this.Location = UtilFuncs.String2Point(this.norvoNia.logWinLocation);
                }
            }
        }
        private void Logwindow_LocationChanged(object sender, EventArgs e)
        {
            if ((this.norvoNia != null) && this.norvoNia.saveWindowSize)
            {
                this.norvoNia.logWinLocation = UtilFuncs.Point2String(this.Location);
            }
        }

        private void Logwindow_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.currentWindowState = this.WindowState;
            }
            if ((this.norvoNia != null) && this.norvoNia.saveWindowSize)
            {
                this.norvoNia.logWinMaximize = (this.WindowState == FormWindowState.Maximized);
                this.norvoNia.logWinSize = UtilFuncs.Size2String(this.Size);
            }
        }

        public String GetPlainText()
        {
            return richTextBox_logMessages.Text;
        }

        public void SaveLogMessage(String filename)
        {
            // FileMode.Append creates a missing file and appends to an existing one. Each save
            // writes a line break and a timestamp, followed on the same line by the whole log with
            // its line endings changed to CRLF.
            FileStream outputFile = new FileStream(filename, FileMode.Append);
            StreamWriter sw = new StreamWriter(outputFile);

            sw.Write("\r\n" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            sw.WriteLine(richTextBox_logMessages.Text.Replace("\n", "\r\n"));
            sw.Flush();
            if (sw != null) sw.Close();
            if (outputFile != null) outputFile.Close();
        }

        public void LoadLogMessage(String filename)
        {
            Stream fileStream;
            StreamReader streamReader;
            if (!File.Exists(filename))
            {
                this.richTextBox_logMessages.Text = "";
                return;
            }
            fileStream = new FileStream(filename, FileMode.Open);
            streamReader = new StreamReader(fileStream);
            richTextBox_logMessages.Text = streamReader.ReadToEnd();
            if (ScrollToEnd)
            {
                richTextBox_logMessages.Select(richTextBox_logMessages.Text.Length, 0);
                SendMessage(richTextBox_logMessages.Handle, WM_VSCROLL, SB_BOTTOM, 0);
            }
            if (streamReader != null) streamReader.Close();
            if (fileStream != null) fileStream.Close();
        }

        public void AppendLogText(String msg)
        {
            AppendLogText(msg, true);
        }

        public void AppendLogText(String msg, Boolean newLine)
        {
            AppendLogText(msg, newLine, false);
        }

        public void AppendLogText(String msg, Boolean newLine, Boolean bold)
        {
            AppendLogText(msg, newLine, bold, false);
        }

        public void AppendLogText(String msg, Boolean newLine, Boolean bold, Boolean red)
        {


            // Backslashes must be doubled before braces are escaped, or the backslashes added for
            // braces would be doubled too; for example C:\{x} becomes C:\\\{x\}. msg must not be
            // null.
            msg = msg.Replace("\\", "\\\\"); // Due to windows backslash and rtf \
            msg = msg.Replace("{", "\\{").Replace("}", "\\}");

            if (newLine)
            {
                // The CRLF is kept in the buffer and turned into \par only when rendering.
                msg += "\r\n";
            }

            String starttag = @"\cf0";

            if (red)
                starttag = @"\cf2";

            String endtag = "";
            if (bold)
            {
                starttag += @"\b";
                endtag = @"\b0";
            }


            // Bold red "Done" with newLine is stored as "\cf2\b Done\r\n\b0" and rendered as
            // "\cf2\b Done\par\r\n\b0}", so bold ends after the paragraph break. The whole buffer
            // is re-parsed on each call, so cost grows with the log length.
            stringBuilder.Append(starttag + " " + msg + endtag);
            richTextBox_logMessages.Rtf = stringBuilder.ToString().Replace("\r\n", @"\par" + "\r\n") + @"}";

            if (ScrollToEnd)
            {
                richTextBox_logMessages.Select(richTextBox_logMessages.Text.Length, 0);
                SendMessage(richTextBox_logMessages.Handle, WM_VSCROLL, SB_BOTTOM, 0);
            }
        }

        public Boolean IsCanceled()
        {
            return canceledPressed;
        }

        public Boolean AutoCloseOption
        {
            get { return this.cb_autoClose.Checked; }
            set { this.cb_autoClose.Checked = value; }
        }

        public void EnableCloseButton(Boolean enable)
        {
            this.btn_Close.Enabled = enable;
        }

        public void EnableCancelButton(Boolean enable)
        {
            this.btn_Cancel.Enabled = enable;
        }

        public void EnableCloseOptionCheckbox(Boolean enable)
        {
            this.cb_autoClose.Enabled = enable;
        }

        public void ShowOnlyCloseButton()
        {
            this.cb_autoClose.Visible = false;
            this.btn_Cancel.Visible = false;
            this.btn_Close.Enabled = true;

            // newX holds the button's current Y and newY the centred X, built from the form's
            // outer width; with width 742 and button width 75 the X is (742 - 75 - 1) / 2 = 333.
            int newX = this.btn_Close.Location.Y;
            Int32 newY = (this.Size.Width - this.btn_Close.Size.Width - 1) / 2;

            this.btn_Close.Location = new System.Drawing.Point(newY, newX);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Disabling the button means the flag is set once; nothing here resets it.
            this.canceledPressed = true;
            this.btn_Cancel.Enabled = false;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Logwindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While Close is disabled, every close request is refused, including the title-bar
            // button, Escape through CancelButton and Close calls.
            if (!this.btn_Close.Enabled)
                e.Cancel = true;
        }

    }
}
