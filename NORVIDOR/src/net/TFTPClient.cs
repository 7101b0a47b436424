using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NORVIDOR.net.Exceptions;
using RalreTra.Controller.Net;

namespace NORVIDOR.net
{
    /// <summary>
    /// TFTP client (RFC 1350, octet mode) for the file transfers with a device. The request goes to
    /// the device's port 69; the transfer goes on with the port the device answers from, in blocks
    /// of 512 bytes that are each acknowledged, and a block shorter than 512 bytes ends the file. A
    /// packet that gets no answer within the timeout is sent again, RetriesSending times at most.
    /// </summary>
    public class TFTPClient : IClient
    {
        private const int TftpPort = 69;
        private const int BlockSize = 512;
        private const int TimeoutMs = 3000;
        private const ushort OpRrq = 1, OpWrq = 2, OpData = 3, OpAck = 4, OpError = 5;

        private Socket _socket;
        private volatile bool _killed;

        public TFTPClient(IPAddress server)
        {
            Server = server;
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
        /// Reads the device's file into LocalFile. A failure (no answer, or an error packet from the
        /// device) is thrown as TFTP_Client_Exception and also left in Success, Error and Retry.
        /// </summary>
        public void Get(RemoteRequests remoteRequests)
        {
            Run(false, remoteRequests, null);
        }

        public void Get(string localFile, RemoteRequests remoteRequests)
        {
            LocalFile = localFile;
            Get(remoteRequests);
        }

        /// <summary>
        /// Writes LocalFile to the device; failures as for Get. A cancel through the token ends as
        /// OperationCanceledException, a Kill without it as ClientExeptionUserAbort.
        /// </summary>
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
        /// Closes the socket, so a transfer waiting for the device returns at once.
        /// </summary>
        public void Kill()
        {
            _killed = true;
            _socket?.Close();
        }

        /// <summary>
        /// The device's file for each request. Firmware keeps the image's own file name, so the
        /// device can tell the image kind by it; the binary configuration is config.dat.
        /// </summary>
        internal static string RemoteFile(RemoteRequests remoteRequests, string localFile)
        {
            switch (remoteRequests)
            {
                case RemoteRequests.FirmwareGiga:
                case RemoteRequests.FirmwareImg:
                case RemoteRequests.FirmwareLinuxImg:
                case RemoteRequests.FirmwareElse: return Path.GetFileName(localFile);
                case RemoteRequests.GetCli: return "cli.cfg";
                case RemoteRequests.GetCliAll: return "cli_all.cfg";
                case RemoteRequests.GetLocalLog: return "local.log";
                case RemoteRequests.GetScript:
                case RemoteRequests.FileTransferScript: return "script.cfg";
                case RemoteRequests.GetRebootCli:
                case RemoteRequests.FileTransferCustomerReboot: return "reboot.cfg";
                case RemoteRequests.GetDefaultCli:
                case RemoteRequests.FileTransferCustomerDefault: return "default.cfg";
                case RemoteRequests.FileTransferCustomerNoDefault: return "running_noreset.cfg";
                case RemoteRequests.FileTransferCustomerNoDefaultCfg: return "running.cfg";
                default: return "config.dat";
            }
        }

        private void Run(bool write, RemoteRequests remoteRequests, CancellationTokenSource cancellationToken)
        {
            Success = false;
            Retry = true;
            _killed = false;
            try
            {
                using (var file = write ? File.OpenRead(LocalFile) : File.Create(LocalFile))
                using (cancellationToken?.Token.Register(Kill))
                {
                    Transfer(write, RemoteFile(remoteRequests, LocalFile), file);
                }
                Success = true;
                Retry = false;
                Error = "ok";
            }
            catch (Exception e)
            {
                Error = e.Message;
                cancellationToken?.Token.ThrowIfCancellationRequested();
                if (_killed) throw new ClientExeptionUserAbort();
                throw;
            }
        }

        private void Transfer(bool write, string remoteFile, Stream file)
        {
            _socket = new Socket(Server.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            using (_socket)
            {
                EndPoint peer = new IPEndPoint(Server, TftpPort);
                byte[] send = Encoding.ASCII.GetBytes("\0\0" + remoteFile + "\0octet\0");
                send[1] = (byte)(write ? OpWrq : OpRrq);
                byte[] buffer = new byte[BlockSize + 4], block512 = new byte[BlockSize];
                ushort block = 0;
                bool tidKnown = false, last = false;
                int tries = 0, percent = 0;

                _socket.SendTo(send, peer);
                while (true)
                {
                    if (!_socket.Poll(TimeoutMs * 1000, SelectMode.SelectRead))
                    {
                        if (++tries > RetriesSending)
                        {
                            throw new TFTP_Client_Exception(string.Format("TFTP: no answer from {0} ({1})", Server, remoteFile));
                        }
                        _socket.SendTo(send, peer);
                        continue;
                    }
                    EndPoint from = new IPEndPoint(Server.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                    int n = _socket.ReceiveFrom(buffer, ref from);
                    var sender = (IPEndPoint)from;
                    if (n < 4 || !sender.Address.Equals(Server))
                    {
                        continue;
                    }
                    if (tidKnown && !sender.Equals(peer))
                    {
                        // A packet from another port belongs to no transfer of ours (error 5).
                        byte[] text = Encoding.ASCII.GetBytes("Unknown transfer ID\0");
                        _socket.SendTo(Packet(OpError, 5, text, text.Length), sender);
                        continue;
                    }
                    ushort opcode = (ushort)(buffer[0] << 8 | buffer[1]), number = (ushort)(buffer[2] << 8 | buffer[3]);
                    if (opcode == OpError)
                    {
                        // The device refused; sending again would not help.
                        Retry = false;
                        int end = Array.IndexOf(buffer, (byte)0, 4, n - 4);
                        string message = Encoding.ASCII.GetString(buffer, 4, (end < 0 ? n : end) - 4);
                        throw new TFTP_Client_Exception(message.Length > 0 ? message : "TFTP error " + number);
                    }
                    if (!tidKnown)
                    {
                        peer = sender;
                        tidKnown = true;
                    }

                    if (!write && opcode == OpData && number == (ushort)(block + 1))
                    {
                        file.Write(buffer, 4, n - 4);
                        block++;
                        send = Packet(OpAck, block, buffer, 0);
                        _socket.SendTo(send, peer);
                        tries = 0;
                        if (n - 4 < BlockSize) return;
                    }
                    else if (!write && opcode == OpData && number == block)
                    {
                        // Our acknowledgement was lost: acknowledge the block again.
                        _socket.SendTo(send, peer);
                    }
                    else if (write && opcode == OpAck && number == block)
                    {
                        if (last) return;
                        int length = 0, read;
                        while (length < BlockSize && (read = file.Read(block512, length, BlockSize - length)) > 0)
                        {
                            length += read;
                        }
                        block++;
                        last = length < BlockSize;
                        send = Packet(OpData, block, block512, length);
                        _socket.SendTo(send, peer);
                        tries = 0;

                        int p = file.Length > 0 ? (int)(file.Position * 10 / file.Length) * 10 : 100;
                        if (p > percent)
                        {
                            percent = p;
                            OnStatusMessageReceived(new NetClientDataReceivedEventArgs(p + "% "));
                        }
                    }
                    // A repeated acknowledgement is not answered (only the timeout sends again).
                }
            }
        }

        private static byte[] Packet(ushort opcode, ushort number, byte[] data, int length)
        {
            var packet = new byte[4 + length];
            packet[0] = (byte)(opcode >> 8);
            packet[1] = (byte)opcode;
            packet[2] = (byte)(number >> 8);
            packet[3] = (byte)number;
            Array.Copy(data, 0, packet, 4, length);
            return packet;
        }
    }
}
