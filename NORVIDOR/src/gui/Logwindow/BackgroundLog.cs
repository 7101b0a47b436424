/*
 * Runs work on a BackgroundWorker while a modal log window shows its output. StartLogging sets up
 * the window's buttons, starts the worker and then blocks in ShowDialog until the window closes.
 * The work calls AppendLogText, which packs each message into an object array and sends it through
 * ReportProgress; OnProgressChanged unpacks it and appends it to the window. When the work ends,
 * OnRunWorkerCompleted enables only the close button, stores the outcome in Result and may close
 * the window automatically.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace NORVIDOR.gui.Logwindow {
    class BackgroundLog : BackgroundWorker {
        private Logwindow logwindow;

        private string norvoNiaGlobalLogfile;

        private Object result;

        public Object Result {
            get {
                return result;
            }
            set {
                result = value;
            }
        }

        public BackgroundLog(ref NORVIDOR.common.NorvoNia norvoNia) {
            logwindow = new Logwindow(ref norvoNia);
            norvoNiaGlobalLogfile = norvoNia.globalLogfile;
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
        }

        public void StartLogging(Object argument, bool enableCloseButton, bool enableCancelButton, bool checkedAutoCloseOption) {
            logwindow.EnableCloseButton(enableCloseButton);
            logwindow.EnableCancelButton(enableCancelButton);
            logwindow.AutoCloseOption = checkedAutoCloseOption;

            // The worker must start before ShowDialog, because ShowDialog does not return until
            // the window closes.
            RunWorkerAsync(argument);

             // Modal show
            logwindow.ShowDialog();
        }

        public void StopLogging() {
            // CancelAsync only sets CancellationPending, so the work has to check it to stop.
            CancelAsync();
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e) {
            base.OnRunWorkerCompleted(e);

            // Enable Close button in RunWorkerCompleted
            logwindow.EnableCloseButton(true);
            logwindow.EnableCancelButton(false);

            // Reading e.Result throws when the work was cancelled or failed, so those cases store
            // null instead.
            Result = (e.Cancelled || e.Error != null) ? null : e.Result;

            // A run the user cancelled keeps its window open even with auto close set.
            if ((!logwindow.IsCanceled()) && logwindow.AutoCloseOption) {
                logwindow.Close();
            }
        }

        protected override void OnProgressChanged(ProgressChangedEventArgs e) {
            base.OnProgressChanged(e);

            // Only a four-item array in the order msg, newLine, bold, red is accepted; other
            // lengths throw, and other UserState types are ignored.
            if (e.UserState != null && e.UserState is object[]) {
                object[] pc = e.UserState as object[];
                if (pc.Length == 4) {
                    logwindow.AppendLogText((string)pc[0], (bool)pc[1], (bool)pc[2], (bool)pc[3]);
                } else {
                    throw new IndexOutOfRangeException("No valid numbers of parameters in BackgroundLog");
                }
            }
        }

        public void AppendLogText(string msg) {
            AppendLogText(msg, true, false, false);
        }

        public void AppendLogText(string msg, bool newLine) {
            AppendLogText(msg, newLine, false, false);
        }
 
        public void AppendLogText(string msg, bool newLine, bool bold) {
            AppendLogText(msg, newLine, bold, false);
        }

        public void AppendLogText(string msg, bool newLine, bool bold, bool red) {
            object[] arr = { msg, newLine, bold, red };
            // The percentage is unused; 0 is only a placeholder.
            ReportProgress(0, arr);
        }

        public bool IsCanceled() {
            return logwindow.IsCanceled();
        }

        public bool AutoCloseOption {
            get {
                return logwindow.AutoCloseOption;
            }
        }

        public void SaveLogMessage() {
            logwindow.SaveLogMessage(norvoNiaGlobalLogfile);
        }
        public void SaveLogMessage(string filename) {
            logwindow.SaveLogMessage(filename);
        }
    }
}
