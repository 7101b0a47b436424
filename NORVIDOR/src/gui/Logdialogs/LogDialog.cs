/*
 * Shows progress log text as coloured, optionally bold rich text in a read-only box, with Cancel
 * and Close buttons and an auto-close check box. Public delegate fields, bound in the constructor,
 * reach the private getters and setters and the four-argument AppendLogText. The existing Mono
 * comment below places this form on a second UI thread. Every append adds a run to an RTF document
 * kept in stringBuilder and redraws the whole box from it. Neither button closes the form by
 * itself; both only set the canceled flag, which the code driving the dialog reads through
 * delegateGetIsCanceled. When norvoNia.saveWindowSize is set, the window's size, state and
 * position are restored on Load and written back on each resize and move.
 */
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace NORVIDOR.gui.Logdialogs
{
    public class Logdialog : Form
    {
        /// <summary>
        /// Matches the private four-argument AppendLogText, so delegateAppendLogText is the only
        /// way for outside code to write red text.
        /// </summary>
        public delegate void DelegateAppendLogText(String msg, bool newLine, bool bold, bool red);

        public delegate bool DelegateGetIsCanceled();

        public delegate void DelegateSetIsCanceled(bool canceled);

        public delegate bool DelegateGetAutoCloseWindow();

        public delegate void DelegateSetAutoCloseWindow(bool check);

        public delegate void DelegateCloseButtonPerfomClick();

        public delegate bool DelegateGetAutoCloseCheckBoxVisible();

        public delegate void DelegateSetAutoCloseCheckBoxVisible(bool visible);

        public delegate bool DelegateGetCancelButtonEnable();

        public delegate void DelegateSetCancelButtonEnable(bool enable);

        public delegate bool DelegateGetCloseButtonEnable();

        public delegate void DelegateSetCloseButtonEnable(bool enable);

        public delegate void DelegateSaveLogMessage(String filename);

        public delegate void DelegateCloseWindow();

        public delegate String DelegateGetPlainText();

        /// <summary>
        /// Holds the RTF header and every appended run without the closing brace, which
        /// AppendLogText adds each time it renders.
        /// </summary>
        private StringBuilder stringBuilder;

        public Logdialog.DelegateAppendLogText delegateAppendLogText;

        public Logdialog.DelegateGetIsCanceled delegateGetIsCanceled;

        public Logdialog.DelegateSetIsCanceled delegateSetIsCanceled;

        public Logdialog.DelegateGetAutoCloseWindow delegateGetAutoCloseWindow;

        public Logdialog.DelegateSetAutoCloseWindow delegateSetAutoCloseWindow;

        public Logdialog.DelegateCloseButtonPerfomClick delegateCloseButtonPerfomClick;

        public Logdialog.DelegateGetAutoCloseCheckBoxVisible delegateGetAutoCloseCheckBoxVisible;

        public Logdialog.DelegateSetAutoCloseCheckBoxVisible delegateSetAutoCloseCheckBoxVisible;

        public Logdialog.DelegateGetCancelButtonEnable delegateGetCancelButtonEnable;

        public Logdialog.DelegateSetCancelButtonEnable delegateSetCancelButtonEnable;

        public Logdialog.DelegateGetCloseButtonEnable delegateGetCloseButtonEnable;

        public Logdialog.DelegateSetCloseButtonEnable delegateSetCloseButtonEnable;

        public Logdialog.DelegateSaveLogMessage delegateSaveLogMessage;

        public Logdialog.DelegateCloseWindow delegateCloseWindow;

        public Logdialog.DelegateGetPlainText delegateGetPlainText;

        /// <summary>
        /// Win32 scroll message and its SB_BOTTOM argument; AppendLogText and LoadLogMessage pass
        /// the same values as the literals 277 and 7.
        /// </summary>
        private const int WM_VSCROLL = 277;

        private const int SB_BOTTOM = 7;

        public bool bFormVisable;

        /// <summary>
        /// Set by the Cancel button, the Close button and CloseWindow; only SetIsCanceled clears
        /// it.
        /// </summary>
        private bool canceled;

        /// <summary>
        /// Last window state other than Minimized, taken on Load and on each resize.
        /// </summary>
        private FormWindowState currentWindowState;

        private Panel panel1;

        private Button btn_Cancel;

        private CheckBox cb_autoClose;

        private Button btn_Close;

        private RichTextBox richTextBox_logMessages;

        private Container components;

        /// <summary>
        /// Settings object whose log-window fields are read on Load and rewritten on every move and
        /// resize.
        /// </summary>
        private NorvoNia norvoNia;

        public Logdialog(ref NorvoNia norvoNia)
        {
            // Runs first so the controls exist before the title, the box colour and
            // InitStringBuilder touch them; the designer title "Log Messages" becomes " Log
            // Messages - " followed by the tool name.
            this.InitializeComponent();
            base.Text = string.Format(" {0} - {1}", base.Text, RalreTra.Controller.Resources.Resources.ToolName);
            base.Icon = RalreTra.Controller.Resources.Resources.LogIcon;
            this.delegateAppendLogText = new Logdialog.DelegateAppendLogText(this.AppendLogText);
            this.delegateGetIsCanceled = new Logdialog.DelegateGetIsCanceled(this.GetIsCanceled);
            this.delegateSetIsCanceled = new Logdialog.DelegateSetIsCanceled(this.SetIsCanceled);
            this.delegateGetAutoCloseWindow = new Logdialog.DelegateGetAutoCloseWindow(this.GetAutoCloseWindow);
            this.delegateSetAutoCloseWindow = new Logdialog.DelegateSetAutoCloseWindow(this.SetAutoCloseWindow);
            this.delegateCloseButtonPerfomClick = new Logdialog.DelegateCloseButtonPerfomClick(this.CloseButtonPerfomClick);
            this.delegateGetAutoCloseCheckBoxVisible = new Logdialog.DelegateGetAutoCloseCheckBoxVisible(this.GetAutoCloseCheckBoxVisible);
            this.delegateSetAutoCloseCheckBoxVisible = new Logdialog.DelegateSetAutoCloseCheckBoxVisible(this.SetAutoCloseCheckBoxVisible);
            this.delegateGetCancelButtonEnable = new Logdialog.DelegateGetCancelButtonEnable(this.GetCancelButtonEnable);
            this.delegateSetCancelButtonEnable = new Logdialog.DelegateSetCancelButtonEnable(this.SetCancelButtonEnable);
            this.delegateGetCloseButtonEnable = new Logdialog.DelegateGetCloseButtonEnable(this.GetCloseButtonEnable);
            this.delegateSetCloseButtonEnable = new Logdialog.DelegateSetCloseButtonEnable(this.SetCloseButtonEnable);
            this.delegateSaveLogMessage = new Logdialog.DelegateSaveLogMessage(this.SaveLogMessage);
            this.delegateCloseWindow = new Logdialog.DelegateCloseWindow(this.CloseWindow);
            this.delegateGetPlainText = new Logdialog.DelegateGetPlainText(this.GetPlainText);
            base.Load += new EventHandler(this.Logdialog_Load);
            base.SizeChanged += new EventHandler(this.Logdialog_SizeChanged);
            base.LocationChanged += new EventHandler(this.Logdialog_LocationChanged);
            this.norvoNia = norvoNia;
            // Gives the read-only box the form's background colour.
            this.richTextBox_logMessages.BackColor = base.BackColor;
            this.stringBuilder = new StringBuilder();
            this.InitStringBuilder();
        }

        [DllImport("User32", CharSet = CharSet.None, ExactSpelling = false)]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private bool GetIsCanceled()
        {
            return this.canceled;
        }

        private void SetIsCanceled(bool canceled)
        {
            this.canceled = canceled;
        }

        private bool GetAutoCloseWindow()
        {
            return this.cb_autoClose.Checked;
        }

        private void SetAutoCloseWindow(bool check)
        {
            this.cb_autoClose.Checked = check;
        }

        private bool GetCloseButtonEnable()
        {
            return this.btn_Close.Enabled;
        }

        /// <summary>
        /// Enabling Close also disables Cancel; disabling Close leaves Cancel as it was.
        /// </summary>
        private void SetCloseButtonEnable(bool enable)
        {
            this.btn_Close.Enabled = enable;
            if (enable)
            {
                this.btn_Cancel.Enabled = false;
            }
        }

        /// <summary>
        /// Restores the saved window only when saveWindowSize is set. Any '-' in the stored
        /// location text, as a negative coordinate would produce, keeps the default position.
        /// </summary>
        private void Logdialog_Load(object sender, EventArgs e)
        {
            if (this.norvoNia.saveWindowSize)
            {
                base.WindowState = (this.norvoNia.logWinMaximize ? FormWindowState.Maximized : FormWindowState.Normal);
                this.currentWindowState = base.WindowState;
                base.Size = UtilFuncs.String2Size(this.norvoNia.logWinSize);
                if (this.norvoNia.logWinLocation.IndexOf('-') == -1)
                {
                    base.Location = UtilFuncs.String2Point(this.norvoNia.logWinLocation);
                }
            }
        }

        private void Logdialog_LocationChanged(object sender, EventArgs e)
        {
            if (this.norvoNia.saveWindowSize)
            {
                this.norvoNia.logWinLocation = UtilFuncs.Point2String(base.Location);
            }
        }

        /// <summary>
        /// A minimized window never overwrites currentWindowState, so it keeps the state to return
        /// to.
        /// </summary>
        private void Logdialog_SizeChanged(object sender, EventArgs e)
        {
            if (base.WindowState != FormWindowState.Minimized)
            {
                this.currentWindowState = base.WindowState;
            }
            if (this.norvoNia.saveWindowSize)
            {
                this.norvoNia.logWinMaximize = (base.WindowState == FormWindowState.Maximized);
                this.norvoNia.logWinSize = UtilFuncs.Size2String(base.Size);
            }
        }

        private void CloseButtonPerfomClick()
        {
            this.btn_Close.PerformClick();
        }

        private bool GetAutoCloseCheckBoxVisible()
        {
            return this.cb_autoClose.Visible;
        }

        private void SetAutoCloseCheckBoxVisible(bool visible)
        {
            this.cb_autoClose.Visible = visible;
        }

        private bool GetCancelButtonEnable()
        {
            return this.btn_Cancel.Enabled;
        }

        private void SetCancelButtonEnable(bool enable)
        {
            this.btn_Cancel.Enabled = enable;
        }

        /// <summary>
        /// Clears the box and resets the builder to the RTF header, whose colour table gives index
        /// 0 the default colour, 1 black, 2 red and 3 blue; \cf2 therefore selects red.
        /// </summary>
        private void InitStringBuilder()
        {
            this.richTextBox_logMessages.Text = "";
            this.stringBuilder.Remove(0, this.stringBuilder.Length);
            this.stringBuilder.Append("{\\rtf {\\colortbl;\\red0\\green0\\blue0;\\red255\\green0\\blue0;\\red0\\green0\\blue255;}");
        }

        public void AppendLogText(String msg)
        {
            this.AppendLogText(msg, true, false, false);
        }

        public void AppendLogText(String msg, bool newLine)
        {
            this.AppendLogText(msg, newLine, false, false);
        }

        public void AppendLogText(String msg, bool newLine, bool bold)
        {
            this.AppendLogText(msg, newLine, bold, false);
        }

        /// <summary>
        /// Escapes the backslash first, so the backslashes added for braces are not doubled: "a{b}"
        /// becomes "a\{b\}". A red, bold "Err" with a new line is appended as "\cf2\b Err\r\n\b0".
        /// The space ends the control words before the text starts.
        /// </summary>
        private void AppendLogText(String msg, bool newLine, bool bold, bool red)
        {
            msg = msg.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            if (newLine)
                msg += "\r\n";
            String endChar = "\\cf0";
            String endBoldChar = "";
            if (red)
                endChar = "\\cf2";
            if (bold)
            {
                endChar += "\\b";
                endBoldChar = "\\b0";
            }
            this.stringBuilder.Append(endChar + " " + msg + endBoldChar);
            // Each CRLF in the whole document, including line breaks inside a message, becomes an
            // RTF \par. The box re-parses the full log on every call, so each append costs more as
            // the log grows.
            this.richTextBox_logMessages.Rtf = this.stringBuilder.ToString().Replace("\r\n", "\\par\r\n") + "}";
            // Under Mono scrolling a box of this second UI thread waits for ever for an X event
            // that the main thread's loop takes, so there the box is left where it is.
            if (Type.GetType("Mono.Runtime") != null)
                return;
            // Moves the caret to the end of the text, then asks the box to scroll to its last
            // line.
            this.richTextBox_logMessages.Select(this.richTextBox_logMessages.Text.Length, 0);
            Logdialog.SendMessage(this.richTextBox_logMessages.Handle, 277, 7, 0);
        }

        /// <summary>
        /// Returns the box's text without formatting.
        /// </summary>
        private String GetPlainText()
        {
            return this.richTextBox_logMessages.Text;
        }

        /// <summary>
        /// FileMode.Append creates the file if needed and adds to its end. Each save writes a blank
        /// line, a "dd.MM.yyyy HH:mm:ss" timestamp with no separator after it, then the log with
        /// its \n line breaks turned into \r\n.
        /// </summary>
        private void SaveLogMessage(String filename)
        {
            FileStream fileStream = new FileStream(filename, FileMode.Append);
            StreamWriter streamWriter = new StreamWriter(fileStream);
            streamWriter.Write("\r\n" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            streamWriter.WriteLine(this.richTextBox_logMessages.Text.Replace("\n", "\r\n"));
            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Replaces the box with a file's plain text, or empties the box if the file is missing.
        /// stringBuilder is left as it was, so the next AppendLogText redraws the box from the
        /// builder and the loaded text disappears.
        /// </summary>
        public void LoadLogMessage(String filename)
        {
            if (!File.Exists(filename))
            {
                this.richTextBox_logMessages.Text = "";
                return;
            }
            FileStream fileStream = new FileStream(filename, FileMode.Open);
            StreamReader streamReader = new StreamReader(fileStream);
            this.richTextBox_logMessages.Text = streamReader.ReadToEnd();
            if (streamReader != null)
            {
                streamReader.Close();
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }
            Logdialog.SendMessage(this.richTextBox_logMessages.Handle, 277, 7, 0);
        }

        /// <summary>
        /// Only raises the canceled flag; the form stays open.
        /// </summary>
        private void CloseWindow()
        {
            this.canceled = true;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.CloseWindow();
        }

        /// <summary>
        /// Signals cancellation and shows "Cancelling" until the work that reads the flag stops.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.canceled = true;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Text = "Cancelling";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons start disabled and auto-close starts checked. ControlBox is off, so the
        /// window has no title-bar close. Enter maps to Close and Esc to Cancel, and under
        /// ShowDialog their DialogResult values end the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Logdialog));
            this.panel1 = new Panel();
            this.btn_Cancel = new Button();
            this.cb_autoClose = new CheckBox();
            this.btn_Close = new Button();
            this.richTextBox_logMessages = new RichTextBox();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.cb_autoClose);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.richTextBox_logMessages);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(732, 342);
            this.panel1.TabIndex = 5;
            this.btn_Cancel.Anchor = AnchorStyles.Bottom;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Location = new Point(285, 290);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.cb_autoClose.Anchor = AnchorStyles.Bottom;
            this.cb_autoClose.Checked = true;
            this.cb_autoClose.CheckState = CheckState.Checked;
            this.cb_autoClose.Location = new Point(469, 272);
            this.cb_autoClose.Name = "cb_autoClose";
            this.cb_autoClose.Size = new Size(244, 64);
            this.cb_autoClose.TabIndex = 7;
            this.cb_autoClose.Text = "Close this dialog box automatically if action has finished without any warning or failure";
            this.btn_Close.Anchor = AnchorStyles.Bottom;
            this.btn_Close.DialogResult = DialogResult.OK;
            this.btn_Close.Enabled = false;
            this.btn_Close.Location = new Point(372, 290);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(75, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.richTextBox_logMessages.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.richTextBox_logMessages.DetectUrls = false;
            this.richTextBox_logMessages.Location = new Point(3, 7);
            this.richTextBox_logMessages.Name = "richTextBox_logMessages";
            this.richTextBox_logMessages.ReadOnly = true;
            this.richTextBox_logMessages.Size = new Size(727, 259);
            this.richTextBox_logMessages.TabIndex = 5;
            this.richTextBox_logMessages.Text = "";
            this.richTextBox_logMessages.WordWrap = false;
            base.AcceptButton = this.btn_Close;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_Cancel;
            base.ClientSize = new Size(742, 352);
            base.ControlBox = false;
            base.Controls.Add(this.panel1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new Size(750, 360);
            base.Name = "Logdialog";
            base.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Log Messages";
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
