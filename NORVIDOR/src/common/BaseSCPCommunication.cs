/*
 * Provides the shared base for background update jobs. Subclasses implement Start and Stop and
 * drive a BackgroundWorker through the two abstract handlers. They report progress by writing a
 * status string into each SwitchListViewModel's FirmwareUpdate and, if a log buffer is given, into
 * that buffer as well. Subscribers learn that a run has ended through UpdatesFinished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace NORVIDOR.common
{
    public abstract class BaseSCPCommunication
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of every subclass.
        /// </summary>
        protected static Object _locker = new Object();

        protected WorkerThreadPool _threadPool;
        protected string _fileName;
        protected List<SwitchListViewModel> _selectedViewModels;
        protected string _logfile;

        public string UserName { get; set; }
        public string Password { get; set; }

        public abstract bool Start();

        public abstract void Stop();

        public event EventHandler UpdatesFinished;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void FireUpdatesFinishedEvent()
        {
            if (this.UpdatesFinished != null)
            {
                this.UpdatesFinished(this, EventArgs.Empty);
            }
        }

        protected abstract void backgroundWorker_DoWork(object sender, DoWorkEventArgs e);

        protected abstract void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e);

        /// <summary>
        /// Writes a blank line before each status so that consecutive log entries stay separated.
        /// </summary>
        protected static void ReportStatusToVmAndLogfile(string status, SwitchListViewModel vm, ref StringBuilder logOutput)
        {
            vm.FirmwareUpdate = status;
            logOutput.AppendLine();
            logOutput.AppendLine(status);
        }

        protected static void ReportStatusToVm(string status, SwitchListViewModel vm)
        {
            vm.FirmwareUpdate = status;
        }
    }
}
