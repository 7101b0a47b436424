using System;
using System.Reflection;

using NORVIDOR.common;

namespace NORVIDOR.gui.Logdialogs {
    /// <summary>
    /// Runs the log dialog on its own UI thread, so the caller can log from its own thread without
    /// a message loop.
    /// </summary>
    public class BackgroundThreadLogDialog: IDisposable {
        private Type type = MethodBase.GetCurrentMethod().DeclaringType;

        string logmessage = string.Empty;
        bool logmessage_newline = true;
        bool logmessage_bold = false;
        bool logmessage_red = false;

        BackgroundThread backgroundThread; // Thread of the Logdialog

        /// <summary>
        /// Used only while no dialog is shown; once the dialog is visible its own state is used
        /// instead.
        /// </summary>
        bool isCanceled = false; // Cancel State if the Thead (to show the logdialog) is closed.

        NorvoNia norvoNia;

        /// <summary>
        /// With show false, nothing is created until Show(); the button and option properties throw
        /// until then because backgroundThread is null.
        /// </summary>
        public BackgroundThreadLogDialog(ref NorvoNia norvoNia, bool show) {
            this.norvoNia = norvoNia;

            if (show) {
                Show();
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Disposing closes the dialog and drops its thread.
        /// </summary>
        void IDisposable.Dispose() {
            Close();
        }
        #endregion

        /// <summary>
        /// Enable the close button on the Background Thread Window
        /// </summary>
        public bool EnableCloseButton {
            get {
                return backgroundThread.EnableCloseButton;
            }
            set {
                backgroundThread.EnableCloseButton = value;
            }
        }
        /// <summary>
        /// Close the Background Thread Window automatically
        /// </summary>
        public bool AutoCloseWindow {
            get {
                return backgroundThread.AutoCloseWindow;
            }
            set {
                backgroundThread.AutoCloseWindow = value;
            }
        }
        /// <summary>
        /// Show the auto close check box on the Background Thread Window
        /// </summary>
        public bool AutoCloseCheckBoxVisible {
            get {
                return backgroundThread.AutoCloseCheckBoxVisible;
            }
            set {
                backgroundThread.AutoCloseCheckBoxVisible = value;
            }
        }

        /// <summary>
        /// Enable the cancel button on the Background Thread Window
        /// </summary>
        public bool EnableCancelButton {
            get {
                return backgroundThread.EnableCancelButton;
            }
            set {
                backgroundThread.EnableCancelButton = value;
            }
        }

        /// <summary>
        /// Performs the Close-Button-Click-Event.
        /// </summary>
        public void CloseButtonPerfomClick() {
            backgroundThread.CloseButtonPerfomClick();
        }

        /// <summary>
        /// Set/Get the logmessage to print on a new line.
        /// </summary>
        public string LogMessage {
            // Read by the dialog thread when the queued append runs, so the values must be set
            // before UpdateRichtext.
            get {
                return logmessage;
            }
            set {
                logmessage = value;
            }
        }

        /// <summary>
        /// Returns true if the string must be printed bold.
        /// </summary>
        public bool LogMessage_Bold {
            get {
                return logmessage_bold;
            }
        }

        /// <summary>
        /// Returns true if the string must be printed on a new line.
        /// </summary>
        public bool LogMessage_Newline {
            get {
                return logmessage_newline;
            }
        }

        /// <summary>
        /// Returns true if the string must be printed in a red color.
        /// </summary>
        public bool LogMessage_Red {
            get {
                return logmessage_red;
            }
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Signals that there is a new line to print on the logwindow
        /// 
        /// It calls the AppendLogText method of the parent object.
        /// 
        /// Bold: defaults to <code>false</code>
        /// </summary>
        /// <param name="msg">the string that contains the text which should be printed.</param>
        public void AppendLogText(string msg) {
            AppendLogText(msg, true, false, false);
        }

        /// <summary>
        /// Signals if there is text to print on a new line or to print on the same line.
        /// 
        /// It calls the AppendLogText method of the parent object.
        /// 
        /// Bold: defaults to <code>false</code>
        /// </summary>
        /// <param name="msg">the string that contains the text which should be printed.</param>
        /// <param name="newLine">true if the text should be printed on a new line, false otherwise</param>
        public void AppendLogText(string msg, bool newLine) {
            AppendLogText(msg, newLine, false, false);
        }

        /// <summary>
        /// Signals that the logging-text could be color bold.
        /// 
        /// It calls the AppendLogText method of the parent object.
        /// </summary>
        /// <param name="msg">The message to print.</param>
        /// <param name="bold">true if the text should be printed in bold, false otherwise</param>
        public void AppendLogText(string msg, bool newLine, bool bold) {
            AppendLogText(msg, newLine, bold, false);
        }

        /// <summary>
        /// Signals that the logging-text could be color bold.
        /// 
        /// It calls the AppendLogText method of the parent object.
        /// </summary>
        /// <param name="msg">The message to print.</param>
        /// <param name="bold">true if the text should be printed in bold, false otherwise</param>
        public void AppendLogText(string msg, bool newLine, bool bold, bool red) {
            // Each call overwrites the shared fields; the queued append captures them as
            // arguments, so a later call does not change text already sent.
            logmessage = msg;
            logmessage_bold = bold;
            logmessage_newline = newLine;
            logmessage_red = red;

            // Blocks until the dialog thread answers the cancel check, and copies a cancel there
            // into the dialog's own state.
            backgroundThread.UpdateRichtext();
        }

        /// <summary>
        /// Returns true if the user has pressed the close button (and the dialog is closed)
        /// 
        /// Note: Dialog is closed if user presses the close button.
        /// Note: If dlalog is not closed it return false (if not set other).
        /// </summary>
        /// <returns>true if the user has pressed the close button, false otherwise</returns>
        public bool IsCanceled {
            get {
                // A dialog thread whose dialog has gone (closed by the user or not shown yet)
                // counts as cancelled, as BackgroundThread.IsCanceled says; with no dialog thread
                // this is the value set (or kept by Close), false unless set.
                if (IsDialogVisible) {
                    return backgroundThread.IsCanceled;
                } else {
                    return isCanceled || (backgroundThread != null && backgroundThread.IsCanceled);
                }
            }
            set {
                // A value set while the dialog is visible goes only to the dialog; once it has
                // gone, it counts as cancelled.
                if (IsDialogVisible) {
                    backgroundThread.IsCanceled = value;
                } else {
                    isCanceled = value;
                }
            }
        }

        public bool IsDialogVisible {
            get {
                return backgroundThread != null && backgroundThread.IsDialogVisible();
            }
        }

        public string GetPlainText() {
            return backgroundThread.GetPlainText();
        }

        public void SaveLogMessage(string filename) {
            backgroundThread.SaveLogMessage(filename);
        }
        public void Show() {
            // Calling Show again while the dialog is up does nothing; a fresh thread is only made
            // after Close.
            if (IsDialogVisible) {
                return;
            }
            if (backgroundThread == null) {
                backgroundThread = new BackgroundThread(this, ref norvoNia);
            }

            // Make sure the dialog could be closed (User closes the dialog)
            if (backgroundThread != null && isCanceled) {
                Close();
            }
        }

        /// <summary>
        /// Safe to call more than once; after this, Show starts a new dialog thread.
        /// </summary>
        public void Close() {
            if (backgroundThread != null) {
                isCanceled = isCanceled || backgroundThread.IsCanceled;
                backgroundThread.Stop();
            }
            backgroundThread = null;
        }

    }
}
