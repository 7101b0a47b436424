using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using RalreTra.Controller.Net;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace NORVIDOR.net
{
    /// <summary>
    /// File transfers with a device by SCP (SSH port 22) with the device's user name and password.
    /// The outcome is reported through Success and Error ("ok", or what went wrong, such as the
    /// device's own refusal text); Get and Put throw nothing.
    /// </summary>
    public class SCPClient : IClient
    {
        private const int SshPort = 22;

        private readonly string _userName;
        private readonly string _password;
        private ScpClient _scp;
        private int _percent;

        public SCPClient(IPAddress server, string userName, string password, string currentFirmwareVersion)
        {
            Server = server;
            _userName = userName;
            _password = password;
            CurrentFirmwareVersion = currentFirmwareVersion;
            RetriesSending = 3;
        }

        public IPAddress Server { get; set; }
        public int RetriesSending { get; set; }
        public string LocalFile { get; set; }

        /// <summary>
        /// Device time (yyyyMMdd_HHmm) at which the device is to take a written file, e.g. a
        /// firmware image; the file is then copied into a folder of that name.
        /// </summary>
        public string Updatetime { get; set; }

        public string Error { get; private set; }
        public bool Success { get; private set; }
        public bool Retry { get; private set; }
        public string CurrentFirmwareVersion { get; set; }

        public bool SingleAction { get; set; }

        public event NetClientDataReceivedEventHandler.NetClientDataReceived StatusMessageReceivedEvent;

        public void OnStatusMessageReceived(NetClientDataReceivedEventArgs args)
        {
            StatusMessageReceivedEvent?.Invoke(args);
        }

        /// <summary>
        /// Logs in to this client's device with its user name and password; false when the login
        /// fails.
        /// </summary>
        public bool CheckAccess()
        {
            try
            {
                using (var scp = Connect())
                {
                    return scp.IsConnected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Get(RemoteRequests remoteRequests)
        {
            Run(false, remoteRequests, null);
        }

        public void Get(string localFile, RemoteRequests remoteRequests)
        {
            LocalFile = localFile;
            Get(remoteRequests);
        }

        public void Put(RemoteRequests remoteRequests, CancellationTokenSource cancellationToken)
        {
            Run(true, remoteRequests, cancellationToken);
        }

        public void Put(string localFile, RemoteRequests remoteRequests, CancellationTokenSource cancellationToken)
        {
            LocalFile = localFile;
            Put(remoteRequests, cancellationToken);
        }

        /// <summary>
        /// Put for a background worker: tried again up to retries more times while the failure
        /// allows it (not after a refusal or a wrong login), and cancelled when the worker is.
        /// </summary>
        internal void Put(string localFile, RemoteRequests remoteRequests, int retries, BackgroundWorker worker)
        {
            for (int i = 0; ; i++)
            {
                var cancel = new CancellationTokenSource();
                using (new Timer(_ => { if (worker.CancellationPending) cancel.Cancel(); }, null, 200, 200))
                {
                    Put(localFile, remoteRequests, cancel);
                }
                if (Success || !Retry || i >= retries || worker.CancellationPending) return;
                OnStatusMessageReceived(new NetClientDataReceivedEventArgs("Retrying..."));
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Drops the connection, so a running transfer ends at once.
        /// </summary>
        public void Kill()
        {
            _scp?.Dispose();
        }

        private ScpClient Connect()
        {
            var scp = new ScpClient(Server.ToString(), SshPort, _userName, _password);
            scp.ConnectionInfo.Timeout = TimeSpan.FromSeconds(10);
            scp.Connect();
            return scp;
        }

        private void Run(bool put, RemoteRequests remoteRequests, CancellationTokenSource cancellationToken)
        {
            Success = false;
            Retry = false;
            _percent = 0;
            string remoteFile = TFTPClient.RemoteFile(remoteRequests, LocalFile);
            if (put && !string.IsNullOrEmpty(Updatetime))
            {
                remoteFile = Updatetime + "/" + remoteFile;
            }
            try
            {
                using (_scp = Connect())
                using (cancellationToken?.Token.Register(Kill))
                {
                    _scp.Uploading += (s, e) => Progress(e.Uploaded, e.Size);
                    _scp.Downloading += (s, e) => Progress(e.Downloaded, e.Size);
                    if (put)
                    {
                        using (var file = File.OpenRead(LocalFile)) _scp.Upload(file, remoteFile);
                    }
                    else
                    {
                        using (var file = File.Create(LocalFile)) _scp.Download(remoteFile, file);
                    }
                }
                Success = true;
                Error = "ok";
            }
            catch (SshAuthenticationException)
            {
                Error = "FAILED (Wrong username/password)";
            }
            catch (ScpException e)
            {
                // The device's refusal, e.g. "Customer Reboot Configuration not set".
                Error = e.Message;
            }
            catch (Exception e)
            {
                bool canceled = cancellationToken != null && cancellationToken.IsCancellationRequested;
                Error = canceled ? "User Abort" : e.Message;
                Retry = !canceled;
            }
        }

        private void Progress(long done, long size)
        {
            int p = size > 0 ? (int)(done * 10 / size) * 10 : 100;
            if (p > _percent)
            {
                _percent = p;
                OnStatusMessageReceived(new NetClientDataReceivedEventArgs(p + "% "));
            }
        }
    }
}
