using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using NORVIDOR.common;

namespace NORVIDOR.gui.Logdialogs {
    /// <summary>
    /// Background thread for the Logdialog.
    /// </summary>
    public class BackgroundThread {
        /// <summary>
        /// Kept for the class's own type; nothing in this file reads it.
        /// </summary>
        private Type type = MethodBase.GetCurrentMethod().DeclaringType;

        private BackgroundThreadLogDialog parent;
        private Logdialog dialog;

        private Thread thread;
        private bool alreadyStopped;

        private NorvoNia norvoNia;

        /// <summary>
        /// The thread starts at once, so the dialog may not exist yet when the caller first touches
        /// it.
        /// </summary>
        public BackgroundThread(BackgroundThreadLogDialog parent, ref NorvoNia norvoNia) {
            this.parent = parent;
            this.norvoNia = norvoNia;

            thread = new Thread(new ThreadStart(Run));

            // The thread of the log window must use the current UI language; otherwise it starts with the
            // default language, which differs from the main thread and causes translation problems
            //http://www.codeproject.com/Articles/17811/Changing-UI-language-on-the-fly-in-a-NET-Windows-F
            thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            // Windows Forms needs a single-threaded apartment to run its own message loop on this
            // thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Name = "Logdialog Thread";
            thread.Start();
        }

        private void Run() {
            try {
                // The lock is held for the whole message loop and only released when the dialog
                // closes.
                lock (this) {
                    if (!alreadyStopped) {
                        if (dialog == null) {
                            dialog = new Logdialog(ref norvoNia);
                        }

                        dialog.Visible = true;
                        dialog.BringToFront();
                    }

                    // Stop() may have run while the dialog was being created; then the loop is
                    // skipped and the finally block disposes it.
                    if (!alreadyStopped) {
                        Application.Run(dialog);
                    }
                }
            } finally {
                // Runs on every exit, so the dialog is disposed and cleared even if Run throws.
                lock (this) {
                    if (dialog != null) {
                        dialog.Dispose();
                        dialog = null;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the background thread
        /// </summary>
        internal void Stop() {
            // Before the handle exists the dialog cannot be invoked; only the flag is set and Run
            // checks it before starting the loop.
            if (dialog != null && dialog.IsHandleCreated) {
                dialog.BeginInvoke(new MethodInvoker(dialog.Close));
            }
            alreadyStopped = true;
        }

        /// <summary>
        /// Thread unsafe method
        /// </summary>
        private void ThreadUnsafeUpdateRichtext() {
            Logdialog currentDialog = dialog;
            if (currentDialog == null || !currentDialog.IsHandleCreated) {
                return;
            }
            try {
                // To avoid a deadlock an asynchronous update and a threadunsafe getIsCanceled-call. (BeginInvoke <-> Invoke)
                currentDialog.BeginInvoke(currentDialog.delegateAppendLogText, parent.LogMessage, parent.LogMessage_Newline, parent.LogMessage_Bold, parent.LogMessage_Red);
                // This blocks the caller until the dialog thread answers; the append above is queued
                // ahead of it, so it is shown first.
                if ((bool)currentDialog.Invoke(currentDialog.delegateGetIsCanceled)) {
                    parent.IsCanceled = true;
                }
            } catch (InvalidOperationException) {
                // The dialog closed while the message was being passed on.
            }
        }

        internal void UpdateRichtext() {
            ThreadUnsafeUpdateRichtext();
        }

        /// <summary>
        /// True if the dialog is visible (and its handle is created).
        /// </summary>
        /// <returns>true if dialog is visible, false otherwise</returns>
        internal bool IsDialogVisible() {
            // Stays true until the dialog's handle is destroyed, even after Close has been queued.
            return dialog != null && dialog.IsHandleCreated;
        }

        /// <summary>
        /// Returns true if the user press the cancel button, false otherwise.
        /// 
        /// Note: when dialog is closed result will always be true
        /// </summary>
        /// <returns>true if the user press the cancel button or dialog is closed, false otherwise</returns>
        internal bool IsCanceled {
            get {
                // A closed or not yet created dialog counts as cancelled.
                return !IsDialogVisible() || (bool)dialog.Invoke(dialog.delegateGetIsCanceled);
            }
            set {
                if (IsDialogVisible()) {
                    dialog.BeginInvoke(dialog.delegateSetIsCanceled, value);
                }
            }
        }

        internal bool EnableCloseButton {
            get {
                // These getters and setters assume the dialog already exists; before that, dialog
                // is null and the call throws.
                return (bool)dialog.Invoke(dialog.delegateGetCloseButtonEnable);
            }
            set {
                dialog.BeginInvoke(dialog.delegateSetCloseButtonEnable, value);
            }
        }

        internal bool AutoCloseWindow {
            get {
                return (bool)dialog.Invoke(dialog.delegateGetAutoCloseWindow);
            }
            set {
                dialog.BeginInvoke(dialog.delegateSetAutoCloseWindow, value);
            }
        }

        internal bool AutoCloseCheckBoxVisible {
            get {
                return (bool)dialog.Invoke(dialog.delegateGetAutoCloseCheckBoxVisible);
            }
            set {
                dialog.BeginInvoke(dialog.delegateSetAutoCloseCheckBoxVisible, value);
            }
        }
 
        internal bool EnableCancelButton {
            get {
                return (bool)dialog.Invoke(dialog.delegateGetCancelButtonEnable);
            }
            set {
                dialog.BeginInvoke(dialog.delegateSetCancelButtonEnable, value);
            }
        }

        internal void CloseButtonPerfomClick() {
            // BeginInvoke and not Invoke to avoid a deadlock
            dialog.BeginInvoke(dialog.delegateCloseButtonPerfomClick);
        }

        internal string GetPlainText() {
            return (string)dialog.Invoke(dialog.delegateGetPlainText);
        }
        internal void SaveLogMessage(string filename) {
            dialog.BeginInvoke(dialog.delegateSaveLogMessage, filename);
        }

    }
}
