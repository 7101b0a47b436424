using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.net;
using RalreTra.Controller.Net;

namespace NORVIDOR.common
{
    /// <summary>
    /// Copies configuration templates (customer default, customer reboot, script, and the running
    /// or the master configuration) to the checked devices at once over SCP; the files and the
    /// admin account come from the copy templates dialog.
    /// </summary>
    public class SCP_file_transfere : BaseSCPCommunication
    {
        private readonly NorvoNia _norvoNia;
        private readonly Action<SwitchListViewModel> _updateViewModel;
        private readonly Action _reportStatus;
        private readonly List<KeyValuePair<string, RemoteRequests>> _files = new List<KeyValuePair<string, RemoteRequests>>();

        /// <summary>
        /// The transfers start at once: the schedule field passed in is the one the main window's
        /// scheduled jobs set (a time still ahead there is another job's).
        /// </summary>
        public SCP_file_transfere(List<SwitchListViewModel> selectedViewModels, NorvoNia norvoNia, ref DateTime dateTimeSchedule,
            Action<SwitchListViewModel> updateViewModel, Action reportStatus)
        {
            _selectedViewModels = selectedViewModels;
            _norvoNia = norvoNia;
            _updateViewModel = updateViewModel;
            _reportStatus = reportStatus;
            _logfile = norvoNia.globalLogfile;
        }

        /// <summary>
        /// False when the dialog is cancelled or no file is chosen; UpdatesFinished is raised then
        /// too, so the caller's menus come back.
        /// </summary>
        public override bool Start()
        {
            var dialog = new UserLoginSCPFileTransfer(_norvoNia.masterPath, _norvoNia.dbPath)
            {
                Username = _norvoNia.username,
                Password = _norvoNia.password,
                Max_Threads = 10
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                UserName = dialog.Username;
                Password = dialog.Password;
                // Only existing files count. The running or master configuration goes last, as
                // the device takes it at once.
                AddFile(dialog.ScriptFilename, RemoteRequests.FileTransferScript);
                AddFile(dialog.FactoryFileName, RemoteRequests.FileTransferCustomerDefault);
                AddFile(dialog.RebootFileName, RemoteRequests.FileTransferCustomerReboot);
                AddFile(dialog.RunningFileName, dialog.RunningCheck ? RemoteRequests.FileTransferCustomerNoDefault : RemoteRequests.FileTransferCustomerNoDefaultCfg);
                AddFile(dialog.MasterConfigFilename, RemoteRequests.FileTransferMasterConfig);
            }
            if (_files.Count == 0)
            {
                FireUpdatesFinishedEvent();
                return false;
            }

            _threadPool = new WorkerThreadPool(this, dialog.Max_Threads, backgroundWorker_DoWork,
                new object[] { _selectedViewModels, (Action<object>)(o => _updateViewModel((SwitchListViewModel)o)) },
                backgroundWorker_RunWorkerCompleted);
            _threadPool.ControlWorkerFinished += (o, args) => FireUpdatesFinishedEvent();
            _threadPool.Start();
            return true;
        }

        private void AddFile(string fileName, RemoteRequests remoteRequests)
        {
            if (File.Exists(fileName)) _files.Add(new KeyValuePair<string, RemoteRequests>(fileName, remoteRequests));
        }

        public override void Stop()
        {
            _threadPool?.Stop();
        }

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var vm = (SwitchListViewModel)e.Argument;
            var worker = (BackgroundWorker)sender;
            var ipAddress = vm.IPAddressVX(_norvoNia.managerInternetProtocolVersion);
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}-----------------------------------------------------------------------------", DateTime.Now));
            sb.AppendLine(string.Format("Copy configuration templates to Device [{0}][{1}]", vm.Name, ipAddress));

            string status = "Templates copied: " + DateTime.Now;
            foreach (var file in _files)
            {
                if (worker.CancellationPending) break;
                string name = Path.GetFileName(file.Key);
                sb.AppendLine(string.Format("Filename [{0}]", file.Key));
                var client = new SCPClient(ipAddress, UserName, Password, vm.MgmtFirmwareVers);
                client.StatusMessageReceivedEvent += args =>
                {
                    ReportStatusToVm(name + ": " + args.Message, vm);
                    _updateViewModel(vm);
                };
                client.Put(file.Key, file.Value, _norvoNia.simulActionRetries, worker);
                if (!client.Success)
                {
                    status = name + ": " + client.Error;
                    break;
                }
            }

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                status = "CANCELED";
            }
            ReportStatusToVmAndLogfile(status, vm, ref sb);
            _updateViewModel(vm);
            lock (_locker)
            {
                File.AppendAllText(_logfile, sb.ToString() + Environment.NewLine);
            }
        }

        protected override void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _reportStatus();
        }
    }
}
