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
    /// Firmware update of the checked devices at once over SCP: asks for the image and the admin
    /// account, then copies the image to each device on a pool of background workers; each
    /// device's progress and result show in its firmware column and go to the global log.
    /// </summary>
    public class FirmwareUpdate : BaseSCPCommunication
    {
        private const int MaxThreads = 10;

        private readonly NorvoNia _norvoNia;
        private readonly Action<SwitchListViewModel> _updateViewModel;
        private readonly Action _reportStatus;

        /// <summary>
        /// The transfers start at once: the schedule field passed in is the one the main window's
        /// scheduled jobs set (a time still ahead there is another job's).
        /// </summary>
        public FirmwareUpdate(List<SwitchListViewModel> selectedViewModels, NorvoNia norvoNia, ref DateTime dateTimeSchedule,
            Action<SwitchListViewModel> updateViewModel, Action reportStatus)
        {
            _selectedViewModels = selectedViewModels;
            _norvoNia = norvoNia;
            _updateViewModel = updateViewModel;
            _reportStatus = reportStatus;
            _logfile = norvoNia.globalLogfile;
        }

        /// <summary>
        /// False when the user cancels a dialog; UpdatesFinished is raised then too, so the
        /// caller's menus come back.
        /// </summary>
        public override bool Start()
        {
            var fileDialog = new OpenFileDialog
            {
                Title = "Select Firmware file",
                InitialDirectory = _norvoNia.firmwarePath,
                Filter = "Firmware files (*.bin;*.img;*.swu)|*.bin;*.img;*.swu|All files (*.*)|*.*"
            };
            var login = new UserLogin
            {
                Message = "Please enter Name and Password for Admin Account.",
                OkButtonText = "Start Update",
                Username = _norvoNia.username,
                Password = _norvoNia.password
            };
            if (fileDialog.ShowDialog() != DialogResult.OK || login.ShowDialog() != DialogResult.OK)
            {
                FireUpdatesFinishedEvent();
                return false;
            }
            _fileName = fileDialog.FileName;
            UserName = login.Username;
            Password = login.Password;

            _threadPool = new WorkerThreadPool(this, MaxThreads, backgroundWorker_DoWork,
                new object[] { _selectedViewModels, (Action<object>)(o => _updateViewModel((SwitchListViewModel)o)) },
                backgroundWorker_RunWorkerCompleted);
            _threadPool.ControlWorkerFinished += (o, args) => FireUpdatesFinishedEvent();
            _threadPool.Start();
            return true;
        }

        public override void Stop()
        {
            _threadPool?.Stop();
        }

        /// <summary>
        /// The request that names the image kind, chosen by file name as for a single update.
        /// </summary>
        internal static RemoteRequests FirmwareRequest(string fileName)
        {
            if (Path.GetFileName(fileName).ToLower().StartsWith("giga-")) return RemoteRequests.FirmwareGiga;
            return Path.GetExtension(fileName).ToLower() == ".img" ? RemoteRequests.FirmwareImg : RemoteRequests.FirmwareElse;
        }

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var vm = (SwitchListViewModel)e.Argument;
            var worker = (BackgroundWorker)sender;
            var ipAddress = vm.IPAddressVX(_norvoNia.managerInternetProtocolVersion);
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}-----------------------------------------------------------------------------", DateTime.Now));
            sb.AppendLine(string.Format("Update firmware of Device [{0}][{1}] with [{2}]", vm.Name, ipAddress, _fileName));

            var client = new SCPClient(ipAddress, UserName, Password, vm.MgmtFirmwareVers);
            client.StatusMessageReceivedEvent += args =>
            {
                ReportStatusToVm(args.Message, vm);
                _updateViewModel(vm);
            };
            if (!worker.CancellationPending)
            {
                client.Put(_fileName, FirmwareRequest(_fileName), _norvoNia.simulActionRetries, worker);
            }

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                ReportStatusToVmAndLogfile("CANCELED", vm, ref sb);
            }
            else
            {
                ReportStatusToVmAndLogfile(client.Success ? "Firmware written: " + DateTime.Now : client.Error, vm, ref sb);
            }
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
