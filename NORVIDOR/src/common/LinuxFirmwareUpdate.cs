using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.net;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;

namespace NORVIDOR.common
{
    /// <summary>
    /// Firmware update (.swu image) of discovered devices of one firmware family over SCP, from the
    /// discovery window; the devices are started one second apart in the given order, and each
    /// one's progress and result go to its FirmwareUpdateStatus and the global log.
    /// </summary>
    public class LinuxFirmwareUpdate : BaseSCPCommunication
    {
        private const int MaxThreads = 10;

        /// <summary>
        /// The devices to update, keyed by their place in the chain; read by the discovery window
        /// for each device's status.
        /// </summary>
        public List<KeyValuePair<int, SwitchlistObject>> _actionList;

        private readonly NorvoNia _norvoNia;
        private readonly string _family;

        public LinuxFirmwareUpdate(List<KeyValuePair<int, SwitchlistObject>> actionList, NorvoNia norvoNia, string family)
        {
            _actionList = actionList;
            _norvoNia = norvoNia;
            _family = family;
            _logfile = norvoNia.globalLogfile;
        }

        /// <summary>
        /// False when the user cancels or the image is of another family than the devices;
        /// UpdatesFinished is raised then too, so the window's buttons come back.
        /// </summary>
        public override bool Start()
        {
            var fileDialog = new OpenFileDialog
            {
                Title = "Select Firmware file",
                InitialDirectory = _norvoNia.firmwarePath,
                Filter = "Firmware files (*.swu)|*.swu|All files (*.*)|*.*"
            };
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                FireUpdatesFinishedEvent();
                return false;
            }
            string imageFamily = Checks.ReadFirmwareFamilyFromImageFile(fileDialog.FileName);
            if (imageFamily != "F" + _family)
            {
                MessageBoxes.ShowError(string.Format("The image is for firmware family {0}, the devices are of family F{1}.", imageFamily, _family));
                FireUpdatesFinishedEvent();
                return false;
            }
            var login = new UserLogin
            {
                Message = "Please enter Name and Password for Admin Account.",
                OkButtonText = "Start Update",
                Username = _norvoNia.username,
                Password = _norvoNia.password
            };
            if (login.ShowDialog() != DialogResult.OK)
            {
                FireUpdatesFinishedEvent();
                return false;
            }
            _fileName = fileDialog.FileName;
            UserName = login.Username;
            Password = login.Password;

            _threadPool = new WorkerThreadPool(this, MaxThreads, backgroundWorker_DoWork,
                new object[] { _actionList.Select(a => a.Value).ToList() }, backgroundWorker_RunWorkerCompleted);
            _threadPool.ControlWorkerFinished += (o, args) => FireUpdatesFinishedEvent();
            _threadPool.Start();
            return true;
        }

        public override void Stop()
        {
            _threadPool?.Stop();
        }

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var device = (SwitchlistObject)e.Argument;
            var worker = (BackgroundWorker)sender;
            var ipAddress = device.IPAddressVX(_norvoNia.managerInternetProtocolVersion);
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}-----------------------------------------------------------------------------", DateTime.Now));
            sb.AppendLine(string.Format("Update firmware of Device [{0}][{1}] with [{2}]", device.SwitchName, ipAddress, _fileName));

            var client = new SCPClient(ipAddress, UserName, Password, device.FirmwareVersion);
            client.StatusMessageReceivedEvent += args => device.FirmwareUpdateStatus = args.Message;
            client.Put(_fileName, RemoteRequests.FirmwareLinuxImg, _norvoNia.simulActionRetries, worker);

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                device.FirmwareUpdateStatus = "CANCELED";
            }
            else
            {
                device.FirmwareUpdateStatus = client.Success ? "Firmware written: " + DateTime.Now : client.Error;
            }
            sb.AppendLine(device.FirmwareUpdateStatus);
            lock (_locker)
            {
                File.AppendAllText(_logfile, sb.ToString() + Environment.NewLine);
            }
        }

        protected override void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
