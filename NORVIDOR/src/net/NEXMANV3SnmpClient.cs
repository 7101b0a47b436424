using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.net.Exceptions;
using RalreTra.Controller.Net;
using SnmpSharpNet;

namespace NORVIDOR.net
{
    /// <summary>
    /// File transfers with a device over SNMPv3 (port 161, the device's user name and password,
    /// SHA1 authentication). A file is read and written as a column of OctetString blocks of the
    /// device's file table, OID FileTable.name.block: the file's name (as TFTP names it) as an
    /// SNMP string index (length, then each character), blocks counted from 1; a block shorter than
    /// 1024 bytes ends the file, as in TFTP. Failures are thrown as ClientException.
    /// </summary>
    public class NEXMANV3SnmpClient : IClient
    {
        /// <summary>
        /// The device's objects that build a file on request: the CLI configuration, or the
        /// backup (default) configuration.
        /// </summary>
        public enum NEXMANV3OID
        {
            BuildCliConfig,
            BackupConfig
        }

        private const int SnmpPort = 161;
        private const int TimeoutMs = 3000;
        private const int BlockSize = 1024;
        // This program's own objects for the devices, under the experimental arc 1.3.6.1.3.
        private const string DeviceObjects = "1.3.6.1.3.50266.";
        private const string FileTable = DeviceObjects + "3.";
        private const string SysDescr = "1.3.6.1.2.1.1.1.0";
        // Values of a build object: written 1 to start; read 1 while building, 2 when ready.
        private const int BuildStart = 1, BuildReady = 2;

        private readonly string _userName;
        private readonly string _password;
        private volatile bool _killed;

        public NEXMANV3SnmpClient(IPAddress server, string userName, string password)
        {
            Server = server;
            _userName = userName;
            _password = password;
            RetriesSending = 3;
        }

        public IPAddress Server { get; set; }
        public int RetriesSending { get; set; }
        public string LocalFile { get; set; }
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
        /// Reads the device's system description with the account: true when the device accepts
        /// it, false when it refuses it; throws when the device does not answer.
        /// </summary>
        public static bool Authentication(IPAddress ipAddress, string userName, string password, bool showInLogWindow)
        {
            var reply = Request(ipAddress, userName, password, 1, PduType.Get, SysDescr, null);
            return reply.Type == PduType.Response && reply.ErrorStatus == 0;
        }

        /// <summary>
        /// Asks the device to build the file of oid and waits (one minute at most) until it is
        /// ready; false when it isn't. Cancelling the log dialog ends the wait with
        /// ClientExeptionUserAbort.
        /// </summary>
        public static bool RequestBuildCliConfig(IPAddress ipAddress, string userName, string password, NEXMANV3OID oid, ref BackgroundThreadLogDialog logDialog)
        {
            string buildObject = DeviceObjects + (oid == NEXMANV3OID.BuildCliConfig ? "1.0" : "2.0");
            Check(Request(ipAddress, userName, password, 2, PduType.Set, buildObject, new Integer32(BuildStart)));
            for (DateTime end = DateTime.Now.AddMinutes(1); DateTime.Now < end; Thread.Sleep(1000))
            {
                if (logDialog != null && logDialog.IsCanceled) throw new ClientExeptionUserAbort();
                var state = Check(Request(ipAddress, userName, password, 2, PduType.Get, buildObject, null)).VbList[0].Value as Integer32;
                if (state == null || state.Value != BuildStart) return state != null && state.Value == BuildReady;
            }
            return false;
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
        /// Ends a transfer after the block in hand.
        /// </summary>
        public void Kill()
        {
            _killed = true;
        }

        private void Run(bool put, RemoteRequests remoteRequests, CancellationTokenSource cancellationToken)
        {
            Success = false;
            Retry = true;
            _killed = false;
            string name = TFTPClient.RemoteFile(remoteRequests, LocalFile);
            string column = FileTable + name.Length + "." + string.Join(".", name.Select(c => (int)c)) + ".";
            try
            {
                using (var file = put ? File.OpenRead(LocalFile) : File.Create(LocalFile))
                {
                    var block = new byte[BlockSize];
                    int percent = 0;
                    for (int number = 1; ; number++)
                    {
                        cancellationToken?.Token.ThrowIfCancellationRequested();
                        if (_killed) throw new ClientExeptionUserAbort();
                        if (put)
                        {
                            int length = 0, read;
                            while (length < BlockSize && (read = file.Read(block, length, BlockSize - length)) > 0)
                            {
                                length += read;
                            }
                            var data = new byte[length];
                            Array.Copy(block, data, length);
                            Check(Request(Server, _userName, _password, RetriesSending, PduType.Set, column + number, new OctetString(data)));
                            int p = file.Length > 0 ? (int)(file.Position * 10 / file.Length) * 10 : 100;
                            if (p > percent)
                            {
                                percent = p;
                                OnStatusMessageReceived(new NetClientDataReceivedEventArgs(p + "% "));
                            }
                            if (length < BlockSize) break;
                        }
                        else
                        {
                            var value = Check(Request(Server, _userName, _password, RetriesSending, PduType.Get, column + number, null)).VbList[0].Value as OctetString;
                            if (value == null) throw new ClientException("FAILED (File not available on the device)");
                            file.Write(value.Value, 0, value.Length);
                            if (value.Length < BlockSize) break;
                        }
                    }
                }
                Success = true;
                Retry = false;
                Error = "ok";
            }
            catch (ClientException e)
            {
                Error = e.Message;
                Retry = false;
                throw;
            }
            catch (SnmpException e)
            {
                Error = e.Message;
                throw new ClientException("FAILED (No response: " + e.Message + ")");
            }
        }

        private static Pdu Request(IPAddress ipAddress, string userName, string password, int retries, PduType type, string oid, AsnType value)
        {
            var pdu = new Pdu(type);
            if (value == null) pdu.VbList.Add(oid);
            else pdu.VbList.Add(new Oid(oid), value);
            var param = new SecureAgentParameters();
            param.authNoPriv(userName, AuthenticationDigests.SHA1, password);
            using (var target = new UdpTarget(ipAddress, SnmpPort, TimeoutMs, retries))
            {
                return ((SnmpV3Packet)target.Request(pdu, param)).ScopedPdu;
            }
        }

        /// <summary>
        /// A Report means the device refused the account, an error status that it refused the
        /// request.
        /// </summary>
        private static Pdu Check(Pdu reply)
        {
            if (reply.Type == PduType.Report) throw new ClientException("FAILED (Wrong Name/Password)");
            if (reply.ErrorStatus != 0) throw new ClientException("FAILED (Device refused the request, SNMP error " + reply.ErrorStatus + ")");
            return reply;
        }
    }
}
