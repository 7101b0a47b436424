/*
 * Exchanges UDP datagrams with network devices in both directions. Background listeners receive
 * device announcements, syslog messages and SNMP traps, and request methods send a serialized
 * UDP_Request to one device and check its fixed-layout reply. Each StartListener* method starts
 * one blocking StartListener loop per address family chosen by the IP mode; the loop binds a port,
 * receives with a timeout so cancellation is noticed, and passes each datagram by port to a parser
 * that raises the matching event. Request methods go through SendReceive, TrySendReceive or
 * SendReceiveWith2Request, which open a fresh socket via GetUPDSocket, resend up to the retry
 * count, poll for data and return a 2 KB buffer. Callers deserialize that buffer with
 * StructLayoutSerializer and check the vendor value and response type. The constructor writes its
 * timing settings into static fields, so the most recently constructed instance sets the receive
 * timeout that every listener and SendRequestPaket use.
 */
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Exceptions;
using RalreTra.Controller.Helpers;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using NLog;
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RalreTra.Controller.Net
{
    public class NscmUDPClient
    {

        /// <summary>
        /// Request/reply port: every request method and both static send paths address the device
        /// here; no listener binds it.
        /// </summary>
        public const int UDPPort = 50266;
        /// <summary>
        /// Life packets and new-device announcements arrive on separate ports but StartListener
        /// sends both through the same life-packet parser.
        /// </summary>
        public const int UDPPortLifePacket = 50268;
        public const int UDPPortNewDevice = 50222;
        /// <summary>
        /// Standard syslog and SNMP trap ports; StartListener gives only the trap port a 32 KB
        /// per-datagram array, all other ports get 2 KB.
        /// </summary>
        public const int UDPPortSyslog = 514;
        public const int UDPPortSnmpTrap = 162;
        /// <summary>
        /// Kernel receive buffer size, 327680 bytes = 320 KiB, applied to listener sockets on every
        /// loop pass and to each request socket; it is separate from the per-datagram arrays.
        /// </summary>
        public const int ReceiveBufferSize = 327680;
        /// <summary>
        /// Defaults for request methods that pass them directly; retries count extra attempts, so
        /// defaultRetries 2 means up to three sends spaced 1000 ms apart.
        /// </summary>
        public const int defaultTimeOut = 3000; // in ms
        public const int defaultSleepBetweenUDP = 1000; // in ms
        public const int defaultRetries = 2;
        /// <summary>
        /// DateTime.MinValue disables the deadline test in SendReceive and TrySendReceive, leaving
        /// the retry count as the only limit.
        /// </summary>
        public static DateTime defaultOperationDeadLine = DateTime.MinValue;

        #region datafields LifePaketListener

        public volatile bool LoopDiscoverLifePakets;

        public string Guid;

        /// <summary>
        /// Raised synchronously on a listener thread for each accepted datagram; a handler that
        /// throws costs only that datagram, and a slow handler delays the next receive on that
        /// socket.
        /// </summary>
        public event DataReceived DataReceived;
        public event SyslogDataReceived SyslogDataReceived;
        public event SnmpV1PacketReceived SnmpV1PacketReceived;
        public event SnmpV2PacketReceived SnmpV2PacketReceived;
        public event SnmpV3PacketReceived SnmpV3PacketReceived;

        #endregion

        #region datafields Sender

        /// <summary>
        /// Static, not per instance: every constructor call overwrites these for all instances;
        /// _timeOut becomes the receive timeout of every listener pass and of SendRequestPaket's
        /// sockets.
        /// </summary>
        private static int _timeOut = defaultTimeOut;
        private static int _sleepBetweenUDP = defaultSleepBetweenUDP;
        private static int _retries = defaultRetries;
        private static DateTime _operationDeadLine = defaultOperationDeadLine;

        #endregion

        #region Listener

        /// <summary>
        /// Set by StartListenerSnmpTrap and read on every SNMPv3 trap, where the secrets are turned
        /// into plain strings per datagram.
        /// </summary>
        private string _snmpv3Username;
        private SecureString _snmpv3AuthSecret;

        private SecureString _snmpv3PrivSecret;
        private NLog.ILogger _logger;
        /// <summary>
        /// Decides which families the listeners open; IPv6_first_then_IPv4 opens IPv4 and IPv6
        /// sockets side by side, not one after the other, and a value outside the three handled
        /// ones starts no listener at all.
        /// </summary>
        private Enums.Internet_Protocol_Version_Values _internetProtocolVersion = Internet_Protocol_Version_Values.IPv6_first_then_IPv4;
        #endregion

        /// <summary>
        /// TimeSpan values are truncated to whole milliseconds, e.g. 1.5 s becomes 1500 and 0.0004
        /// s becomes 0, and the uint retry count is cast to int. Because the targets are static,
        /// constructing a second instance replaces these values for the first one too.
        /// </summary>
        public NscmUDPClient(DateTime operationTimeOut, TimeSpan requestInterval, uint retriesCount,
            TimeSpan udpTimeout, Enums.Internet_Protocol_Version_Values internetProtocolVersion)
        {
            _operationDeadLine = operationTimeOut;
            _timeOut = (int)udpTimeout.TotalMilliseconds;
            _retries = (int)retriesCount;
            _sleepBetweenUDP = (int)requestInterval.TotalMilliseconds;
            this._logger = LogManager.GetCurrentClassLogger();
            _internetProtocolVersion = internetProtocolVersion;
        }

        #region LifePaketListener

        /// <summary>
        /// Listens for syslog on all interfaces and completes only when every listener task has
        /// ended, which happens after cancellation or a fatal socket error. In dual mode a failure
        /// of one family surfaces through Task.WhenAll only after the other task has ended as well.
        /// </summary>
        public async Task StartListenerSyslog(CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var tasks = new Task[2];

                if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4)
                {
                    // StartListener blocks its thread in ReceiveFrom; the token passed to StartNew
                    // only stops a task that has not begun running yet, while a running loop
                    // watches the source itself.
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSyslog, AddressFamily.InterNetwork, null); }, cancellationTokenSource.Token);
                    tasks[1] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSyslog, AddressFamily.InterNetworkV6, null); }, cancellationTokenSource.Token);

                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSyslog, AddressFamily.InterNetworkV6, null); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv4_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSyslog, AddressFamily.InterNetwork, null); }, cancellationTokenSource.Token);
                }


                // Null slots are dropped because single-family modes fill only tasks[0]; if no
                // mode matched, the array is empty and WhenAll completes at once.
                await Task.WhenAll(tasks.Where(t => t != null).ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same pattern on UDPPortNewDevice, bound to interfaceToListen's address when one is
        /// given. StartListener returns at once for the family that does not match that address, so
        /// in dual mode one of the two tasks ends immediately.
        /// </summary>
        public async Task StartListenerNewDevices(CancellationTokenSource cancellationTokenSource, NetworkDevice interfaceToListen)
        {
            try
            {
                var tasks = new Task[2];



                if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortNewDevice, AddressFamily.InterNetwork, interfaceToListen); }, cancellationTokenSource.Token);
                    tasks[1] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortNewDevice, AddressFamily.InterNetworkV6, interfaceToListen); }, cancellationTokenSource.Token);

                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortNewDevice, AddressFamily.InterNetworkV6, interfaceToListen); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv4_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortNewDevice, AddressFamily.InterNetwork, interfaceToListen); }, cancellationTokenSource.Token);
                }


                await Task.WhenAll(tasks.Where(t => t != null).ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same pattern on UDPPortLifePacket; accepted packets reach DataReceived exactly like
        /// new-device announcements.
        /// </summary>
        public async Task StartListenerLifePakets(CancellationTokenSource cancellationTokenSource, NetworkDevice interfaceToListen)
        {
            try
            {
                var tasks = new Task[2];

                if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortLifePacket, AddressFamily.InterNetwork, interfaceToListen); }, cancellationTokenSource.Token);
                    tasks[1] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortLifePacket, AddressFamily.InterNetworkV6, interfaceToListen); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortLifePacket, AddressFamily.InterNetworkV6, interfaceToListen); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv4_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortLifePacket, AddressFamily.InterNetwork, interfaceToListen); }, cancellationTokenSource.Token);
                }


                await Task.WhenAll(tasks.Where(t => t != null).ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Stores the SNMPv3 user and secrets before any listener starts, since the trap parser
        /// reads these fields for every version 3 datagram; calling again replaces them for
        /// listeners that are already running.
        /// </summary>
        public async Task StartListenerSnmpTrap(CancellationTokenSource cancellationTokenSource, string snmpv3Username, SecureString snmpv3AuthSecret, SecureString snmpv3PrivSecret)
        {
            _snmpv3AuthSecret = snmpv3AuthSecret;
            _snmpv3PrivSecret = snmpv3PrivSecret;
            _snmpv3Username = snmpv3Username;

            try
            {
                var tasks = new Task[2];

                if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSnmpTrap, AddressFamily.InterNetwork, null); }, cancellationTokenSource.Token);
                    tasks[1] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSnmpTrap, AddressFamily.InterNetworkV6, null); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSnmpTrap, AddressFamily.InterNetworkV6, null); }, cancellationTokenSource.Token);
                }
                else if (this._internetProtocolVersion == Internet_Protocol_Version_Values.IPv4_only)
                {
                    tasks[0] = Task.Factory.StartNew(() => { StartListener(cancellationTokenSource, UDPPortSnmpTrap, AddressFamily.InterNetwork, null); }, cancellationTokenSource.Token);
                }


                await Task.WhenAll(tasks.Where(t => t != null).ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        /// <summary>
        /// Runs one blocking receive loop for a port and family until the source is cancelled. A
        /// timed-out receive loops back to the cancellation check; a bad datagram or failing
        /// handler is logged and dropped. Other socket errors end the loop with a wrapped Exception
        /// that faults the task, while non-socket failures are logged and end it quietly.
        /// </summary>
        void StartListener(CancellationTokenSource cancellationTokenSource, int portToListen, AddressFamily ipAddressFamily, NetworkDevice interfaceToListen)
        {
            Socket udpRxSocket = null;


            //if interfaceToListen.ip == ipaddressfamily
            if (interfaceToListen != null && IPAddress.Parse(interfaceToListen.IPAddress).AddressFamily != ipAddressFamily)
            {
                return;
            }


            try
            {
                udpRxSocket = new Socket(ipAddressFamily, SocketType.Dgram, ProtocolType.Udp);


                IPEndPoint localIPEndPoint;




                try
                {
                    // Only checks that the local host name resolves; the result is discarded. The
                    // Exception thrown here is not a SocketException, so the outer catch-all logs
                    // it and the listener returns without faulting its task.
                    Dns.GetHostEntry(Dns.GetHostName());
                }
                catch (Exception ex)
                {
                    this._logger?.Error(ex);
                    throw new Exception("UDP Listener failed: Local host not found.");
                }


                if (ipAddressFamily == AddressFamily.InterNetworkV6)
                {
                    if (interfaceToListen != null)
                    {
                        localIPEndPoint = new IPEndPoint(IPAddress.Parse(interfaceToListen.IPAddress), portToListen);

                        // Joins the group returned by IpAddressHelper.IPv6Broadcast() on this
                        // interface's index, so datagrams sent to that group are delivered as well
                        // as unicast ones.
                        udpRxSocket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IpAddressHelper.IPv6Broadcast(), interfaceToListen.Index));
                    }
                    else
                    {
                        // Without an interface the socket takes IPv6Any and joins the same group
                        // on each index that NetUtils.GetMyLocalNetworkInterfaceIndexes(false)
                        // returns.
                        localIPEndPoint = new IPEndPoint(IPAddress.IPv6Any, portToListen);

                        foreach (int index in RalreTra.Controller.Utils.NetUtils.GetMyLocalNetworkInterfaceIndexes(false))
                        {
                            udpRxSocket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IpAddressHelper.IPv6Broadcast(), index));
                        }
                    }


                }
                else
                {
                    if (interfaceToListen != null)
                    {
                        localIPEndPoint = new IPEndPoint(IPAddress.Parse(interfaceToListen.IPAddress), portToListen);
                    }
                    else
                    {
                        localIPEndPoint = new IPEndPoint(IPAddress.Any, portToListen);
                    }

                    // Broadcast is enabled on IPv4 listeners only; the IPv6 path relies on the
                    // multicast memberships above instead.
                    udpRxSocket.EnableBroadcast = true;
                }



                // Binding comes after the socket options; a port already in use throws
                // SocketException, which the outer handler closes, logs and rethrows as a plain
                // Exception.
                udpRxSocket.Bind(localIPEndPoint);



                // Cancellation is checked once per pass; since ReceiveFrom returns or times out
                // after _timeOut ms, a request is noticed within about one timeout, 3000 ms by
                // default.
                while (!cancellationTokenSource.IsCancellationRequested)
                {
                    byte[] receivedBytes;

                    // A fresh zeroed array each pass keeps bytes of the previous datagram out;
                    // this matters because the life-packet and syslog parsers get the whole array,
                    // not the received length.
                    if (portToListen == UDPPortSnmpTrap)
                    {
                        receivedBytes = new byte[32768]; // 32k 
                    }
                    else
                    {
                        receivedBytes = new byte[2048]; // 2k 
                    }




                    IPEndPoint remoteIPEndPoint;
                    if (ipAddressFamily == AddressFamily.InterNetworkV6)
                    {
                        // This endpoint only fixes the family for ReceiveFrom, which replaces it
                        // with the sender's address that the parsers then read.
                        remoteIPEndPoint = new IPEndPoint(IPAddress.IPv6Any, portToListen);
                    }
                    else
                    {
                        remoteIPEndPoint = new IPEndPoint(IPAddress.Any, portToListen);
                    }

                    EndPoint udpRemoteEndPoint = remoteIPEndPoint;



                    // Reapplied every pass, so a change of the static _timeOut by another
                    // constructor call takes effect on the next receive.
                    udpRxSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, ReceiveBufferSize);
                    udpRxSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _timeOut);

  

                    int rcv = -1;
                    try
                    {
                        // rcv is the datagram length; only the SNMP path uses it.
                        rcv = udpRxSocket.ReceiveFrom(receivedBytes, ref udpRemoteEndPoint);
                    }
                    catch (SocketException exc)
                    {
                        // 10060 is the Winsock timed-out code raised when ReceiveTimeout elapses
                        // with nothing queued; any other socket error goes to the outer
                        // SocketException handler.
                        if (exc.ErrorCode == 10060)
                        {
                            // Timeout
                            continue;
                        }
                        throw;
                    }

                    // One datagram that cannot be read, or a failing handler, costs only that datagram; the listener goes on.
                    try
                    {
                        // A datagram that arrives just as cancellation is requested is dropped
                        // rather than dispatched.
                        if (!cancellationTokenSource.IsCancellationRequested)
                        {
                            // Dispatch is by listening port; a listener on a port not named here
                            // receives datagrams and discards them.
                            if (portToListen == UDPPortNewDevice || portToListen == UDPPortLifePacket)
                            {
                                GetUDPResponseLifePaketFromReceivedBytes(receivedBytes, udpRemoteEndPoint);
                            }
                            else if (portToListen == UDPPortSyslog)
                            {
                                GetUDPResponseSyslogFromReceivedBytes(receivedBytes, udpRemoteEndPoint);
                            }
                            else if (portToListen == UDPPortSnmpTrap)
                            {
                                try
                                {
                                    // Authentication failures are caught here and other trap
                                    // errors in the outer catch; either way the datagram is
                                    // dropped and the loop goes on.
                                    GetUDPResponseSnmpTrapFromReceivedBytes(receivedBytes, rcv, udpRemoteEndPoint);
                                }
                                catch (SnmpAuthenticationException sae)
                                {
                                    this._logger?.Error(sae);
                                }

                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        this._logger?.Error(ex);
                    }

                }
                // Reached only after cancellation; the finally block then also disposes the
                // socket.
                udpRxSocket.Close();

            }
            catch (SocketException ex)
            {
                udpRxSocket?.Close();
                this._logger?.Error(ex);

                // Closing before logging frees the port at once; the thrown Exception faults the
                // task, and the awaiting StartListener* method rethrows it.
                throw new Exception(string.Format("UDP Listener failed: A Socket Exception has occurred! Message: {0}, ErrorCode: {1}, Details: {2}", ex.Message, ex.ErrorCode, ex));
            }
            catch (ThreadAbortException)
            {
                // Abort and cancellation exceptions close the socket and end the listener without
                // logging or faulting the task.
                udpRxSocket?.Close();
                return;
            }
            catch (OperationCanceledException)
            {
                udpRxSocket?.Close();
                return;
            }
            catch (Exception ex)
            {
                udpRxSocket?.Close();
                // Other failures, including the host-name check above, are logged and end this
                // listener, so the awaiting task completes normally.
                this._logger?.Error(ex);
                return;
            }
            finally
            {
                if (udpRxSocket != null)
                {
                    udpRxSocket.Dispose();
                }
            }
        }
        #region Listener private Methods

        /// <summary>
        /// Deserializes the life-packet struct from the whole 2 KB array and raises DataReceived
        /// only for vendor value 0x010A with response type 9. Any other datagram, including one
        /// that fails to deserialize or convert, is ignored without logging.
        /// </summary>
        void GetUDPResponseLifePaketFromReceivedBytes(byte[] received, EndPoint remoteEp)
        {
            UDP_Response_Life_Packet_t responseBIN = new UDP_Response_Life_Packet_t();
            UDP_Response_Life_Packet response = null;
            try
            {
                responseBIN = (UDP_Response_Life_Packet_t)StructLayoutSerializer.RawDeserialize(received, responseBIN.GetType());
                response = new UDP_Response_Life_Packet(responseBIN);
            }
            catch
            {
                return;
            }

            if (response.vendor_value == 0x010A && response.response_type == 9)
            {

                try
                {
                    if (response.IPAddress == "0.0.0.0")
                    {
                        IPAddress remoteIP = ((IPEndPoint)remoteEp).Address;
                        response.IPAddress = remoteIP.ToString();
                    }

                    OnResponseReceivedFromSwitch(response);
                }

                catch (ObjectDisposedException ex)
                {
                    //Socket closed in another thread -> do nothing...
                }
                catch (Exception ex)
                {
                    // The wrapped exception keeps only the message and stack text; StartListener's
                    // per-datagram catch logs it and keeps listening.
                    throw new Exception(string.Format("Autodiscover failed! Message: {0}, stacktrace: {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Unlike the life-packet path, deserialization errors here propagate to StartListener,
        /// which logs them and drops the datagram; there is no vendor or type check.
        /// SenderIPAddress is always set from the socket endpoint after conversion.
        /// </summary>
        void GetUDPResponseSyslogFromReceivedBytes(byte[] received, EndPoint remoteEp)
        {
            UDP_Syslog_t syslogBIN = new UDP_Syslog_t();
            syslogBIN = (UDP_Syslog_t)StructLayoutSerializer.RawDeserialize(received, syslogBIN.GetType());

            UDP_Syslog syslog = new UDP_Syslog(syslogBIN);

            IPAddress remoteIP = ((IPEndPoint)remoteEp).Address;
            syslog.SenderIPAddress = remoteIP.ToString();
            OnSyslogReceivedFromSwitch(syslog);
        }

        /// <summary>
        /// Decodes a trap with SnmpSharpNet using only the received length, so trailing zeros of
        /// the 32 KB array are never parsed. The version read from the bytes picks the packet
        /// class, and a version other than 1, 2 or 3 raises no event.
        /// </summary>
        void GetUDPResponseSnmpTrapFromReceivedBytes(byte[] received, int bytesReceived, EndPoint endpoint)
        {
            if (bytesReceived <= 0)
            {
                return;
            }

            IPAddress senderIP = (endpoint as IPEndPoint).Address;

            var protVersion = SnmpPacket.GetProtocolVersion(received, bytesReceived);
            if (protVersion == (int)SnmpVersion.Ver1)
            {
                SnmpV1TrapPacket p = new SnmpV1TrapPacket();
                p.decode(received, bytesReceived);
                OnSnmpV1PacketReceivedFromSwitch(p, senderIP);
            }

            if (protVersion == (int)SnmpVersion.Ver2)
            {
                SnmpV2Packet p = new SnmpV2Packet();
                p.decode(received, bytesReceived);
                OnSnmpV2PacketReceivedFromSwitch(p, senderIP);
            }

            if (protVersion == (int)SnmpVersion.Ver3)
            {
                // The USM header is read first so its security fields exist before decode.
                // Authentication is fixed to SHA1 and privacy to AES128, so a trap sent with other
                // protocols does not decode with these settings; StartListener catches
                // SnmpAuthenticationException from this call.
                SnmpV3Packet p = new SnmpV3Packet();
                p.GetUSM(received, bytesReceived);
                p.USM.Authentication = AuthenticationDigests.SHA1;
                p.USM.Privacy = PrivacyProtocols.AES128;


                // Each secret is set only when its converted string has content; the conversions
                // run again for every version 3 trap.
                if (!string.IsNullOrEmpty(SecureStringHelper.ConvertToUnsecureString(_snmpv3PrivSecret)))
                {
                    p.USM.PrivacySecret.Set(new OctetString(SecureStringHelper.ConvertToUnsecureString(_snmpv3PrivSecret)));
                }

                if (!string.IsNullOrEmpty(SecureStringHelper.ConvertToUnsecureString(_snmpv3AuthSecret)))
                {
                    p.USM.AuthenticationSecret.Set(new OctetString(SecureStringHelper.ConvertToUnsecureString(_snmpv3AuthSecret)));
                }
                p.decode(received, bytesReceived);

                OnSnmpV3PacketReceivedFromSwitch(p, senderIP);
            }
        }

        /// <summary>
        /// Each On* helper checks for subscribers and invokes them synchronously on the calling
        /// listener thread; exceptions from handlers flow back to StartListener's per-datagram
        /// catch.
        /// </summary>
        void OnResponseReceivedFromSwitch(UDP_Response_Life_Packet responseLifePaket)
        {
            if (this.DataReceived != null)
            {
                this.DataReceived.Invoke(responseLifePaket);
            }
        }

        void OnSyslogReceivedFromSwitch(UDP_Syslog syslogPacket)
        {
            if (this.SyslogDataReceived != null)
            {
                this.SyslogDataReceived.Invoke(syslogPacket);
            }
        }

        void OnSnmpV1PacketReceivedFromSwitch(SnmpV1TrapPacket snmpV1Packet, IPAddress senderIP)
        {
            if (this.SnmpV1PacketReceived != null)
            {
                this.SnmpV1PacketReceived.Invoke(snmpV1Packet, senderIP);
            }
        }
        void OnSnmpV2PacketReceivedFromSwitch(SnmpV2Packet snmpV2Packet, IPAddress senderIP)
        {
            if (this.SnmpV2PacketReceived != null)
            {
                this.SnmpV2PacketReceived.Invoke(snmpV2Packet, senderIP);
            }
        }
        void OnSnmpV3PacketReceivedFromSwitch(SnmpV3Packet snmpV3Packet, IPAddress senderIP)
        {
            if (this.SnmpV3PacketReceived != null)
            {
                this.SnmpV3PacketReceived.Invoke(snmpV3Packet, senderIP);
            }
        }

        #endregion


        #region Sender Methods


        #region PUBLIC SEND METHODS


        /// <summary>
        /// Wraps a bare request type in an otherwise default UDP_Request and broadcasts it through
        /// the overload below.
        /// </summary>
        public static void SendBroadcastPaket(UDP_Request.request_type_Type requestType, NetworkDevice interfaceToSend, Internet_Protocol_Version_Values ipProtocolVersion)
        {
            SendBroadcastPaket(new UDP_Request() { request_type = (byte)requestType }, interfaceToSend, ipProtocolVersion);
        }
        public static void SendBroadcastPaket(UDP_Request request, NetworkDevice interfaceToSend, Internet_Protocol_Version_Values ipProtocolVersion)
        {
            // Serializes the struct to its raw byte layout; UDPBroadcast then sends it towards
            // UDPPort and this method waits for no reply.
            byte[] packetBytes = StructLayoutSerializer.RawSerialize(request);


            UDPBroadcast.SendBroadcastPacket(UDPPort, 0, packetBytes, interfaceToSend, ipProtocolVersion);
        }

        public static void SendRequestPaket(UDP_Request.request_type_Type requestType, IPAddress ipAddress, Internet_Protocol_Version_Values ipProtocolVersion)
        {
            SendRequestPaket(new UDP_Request() { request_type = (byte)requestType }, ipAddress, ipProtocolVersion);
        }
        /// <summary>
        /// Sends one request and waits for no reply. The IP mode picks one IPv6 socket, one IPv4
        /// socket, or one of each in dual mode. An empty address becomes broadcast targets;
        /// otherwise both endpoints get the same address and only the socket of matching family
        /// sends, e.g. an IPv4 address in dual mode goes out on udpTxSocket2 only. Send failures
        /// are swallowed and both sockets are closed in every case.
        /// </summary>
        public static void SendRequestPaket(UDP_Request request, IPAddress ipAddress, Internet_Protocol_Version_Values ipProtocolVersion)
        {
            Socket udpTxSocket;
            Socket udpTxSocket2 = null;
            IPAddress sentAddress = ipAddress;

            if (ipProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
            {
                udpTxSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
            }
            else if (ipProtocolVersion == Internet_Protocol_Version_Values.IPv4_only)
            {
                udpTxSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { EnableBroadcast = true };
            }
            else
            {
                udpTxSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
                udpTxSocket2 = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { EnableBroadcast = true };
            }

            IPEndPoint udpTargetEndPoint = null;
            IPEndPoint udpTargetEndPoint2 = null;


            if (Checks.IsEmptyIPAddress(sentAddress))
            {
                // udpTxSocket is IPv6 unless only IPv4 is used; udpTxSocket2 is IPv4.
                udpTargetEndPoint = new IPEndPoint(udpTxSocket.AddressFamily == AddressFamily.InterNetworkV6 ? IpAddressHelper.IPv6Broadcast() : IPAddress.Broadcast, UDPPort);
                udpTargetEndPoint2 = new IPEndPoint(IPAddress.Broadcast, UDPPort);
            }
            else
            {
                udpTargetEndPoint = new IPEndPoint(sentAddress, UDPPort);
                udpTargetEndPoint2 = new IPEndPoint(sentAddress, UDPPort);
            }

            udpTxSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _timeOut);
            if (udpTxSocket2 != null)
            {
                udpTxSocket2.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _timeOut);
            }


            byte[] packetBytes = StructLayoutSerializer.RawSerialize(request);

            try
            {
                // The family checks stop a cross-family SendTo; with udpTxSocket2 null the ?.
                // comparison yields null, never equal, so the second send is skipped in
                // single-family modes.
                if (udpTargetEndPoint.AddressFamily == udpTxSocket.AddressFamily) udpTxSocket.SendTo(packetBytes, packetBytes.Length, SocketFlags.None, udpTargetEndPoint);
                if (udpTargetEndPoint2.AddressFamily == udpTxSocket2?.AddressFamily) udpTxSocket2.SendTo(packetBytes, packetBytes.Length, SocketFlags.None, udpTargetEndPoint2);
            }
            catch
            {
                return;
            }
            finally
            {
                udpTxSocket.Close();
                udpTxSocket2?.Close();
            }
        }
        #endregion

        #region Sender private Methods
        /// <summary>
        /// Request/reply exchange where the device may answer twice, used by CheckAccess. Each
        /// attempt sends, polls for data, then reads one reply; a failed read is retried after
        /// sleepBetweenUdp, and on the last attempt the socket is closed and an Exception thrown. A
        /// first reply with response type 100 to 109 means a second reply is awaited on the same
        /// socket with a longer timeout, and that second datagram is returned.
        /// </summary>
        byte[] SendReceiveWith2Request(IPAddress ipAddress, int udpTimeoutMs, int udpRetries, int sleepBetweenUdp, UDP_Request request, object response, ref StringBuilder logMessages)
        {
            Socket udpSocket = GetUPDSocket(ipAddress);

            IPEndPoint targetEndPoint = new IPEndPoint(ipAddress, UDPPort);


            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, udpTimeoutMs);
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, ReceiveBufferSize);

            byte[] packetBytes = StructLayoutSerializer.RawSerialize(request);

            byte[] receivedBytes = new byte[2048]; // 2KB


            EndPoint endpoint = null;


            // udpRetries counts extra attempts: udpRetries 2 means up to three sends.
            for (int retriesCounter = 0; retriesCounter <= udpRetries; retriesCounter++)
            {
                bool timeOutOccurred = true;


                udpSocket.SendTo(packetBytes, packetBytes.Length, SocketFlags.None, targetEndPoint);
                int timeElapsed = 0;
                // Polls every 100 ms until at least 2 bytes are queued or udpTimeoutMs is used up,
                // e.g. 3000 ms allows 30 polls; leaving on timeout still falls through to
                // ReceiveFrom, whose own ReceiveTimeout then applies.
                while (udpSocket.Available <= 1)// hack for SNMPList: fix Win10 Bug with WSAENOTCONN (10057) => no response at SocketException ex.ErrorCode == 10060
                {
                    Thread.Sleep(100);
                    timeElapsed += 100;
                    if (timeElapsed >= udpTimeoutMs)
                    {
                        break;
                    }
                } // end hack

                // The reply is read only when a response object is passed; CheckAccess always
                // passes one.
                if (response != null)
                {
                    endpoint = new IPEndPoint(ipAddress, 0);
                    try
                    {
                        udpSocket.ReceiveFrom(receivedBytes, ref endpoint);
                    }
                    catch (Exception ex)
                    {
                        // Cleared after a failed read so the parse below is skipped and the loop
                        // sleeps and resends.
                        timeOutOccurred = false;

                        if (retriesCounter == udpRetries)
                        {
                            udpSocket.Close();
                            throw new Exception("FAILED (No response: Please check network connection)");
                        }
                    }
                }

                // Still set only after a successful read, so receivedBytes holds the first reply
                // here.
                if (timeOutOccurred)
                {
                    UDP_Response_t responseBIN = new UDP_Response_t();
                    responseBIN = (UDP_Response_t)StructLayoutSerializer.RawDeserialize(receivedBytes, responseBIN.GetType());

                    UDP_Response resp = new UDP_Response(responseBIN);
                    // A reply without vendor value 0x010A is returned unparsed; CheckAccess then
                    // rejects it with its own vendor check.
                    if (resp.vendor_value != 0x010A)
                    {
                        udpSocket.Close();
                        return receivedBytes;
                    }
                    // Any type outside 100 to 109 is a final answer: break returns the first reply
                    // as received.
                    if (resp.response_type < 100 || resp.response_type > 109) break;
                    if (logMessages != null) logMessages.Append("Trying RADIUS authentication...");

                    // The type's distance from 100 gives minutes: type 102 yields 2 × 1000 × 60 =
                    // 120000 ms. Type 100 yields 0, which a .NET socket treats as no receive
                    // timeout.
                    int timeout = (resp.response_type - 100) * defaultSleepBetweenUDP * 60; // x min in ms
                    try
                    {
                        // A new array keeps bytes of the first reply out of a shorter second one;
                        // endpoint still holds the value set before the first read.
                        receivedBytes = new byte[2048]; // 2KB
                        udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeout);

                        udpSocket.ReceiveFrom(receivedBytes, ref endpoint);
                    }
                    catch (Exception ex)
                    {
                        udpSocket.Close();
                        throw new Exception("FAILED (No response: Please check network connection)");
                    }
                    // Exactly one second reply is read, then the loop ends with no further
                    // attempts.
                    break;
                }
                Thread.Sleep(sleepBetweenUdp);
            }
            udpSocket.Close();

            return receivedBytes;
        }

        /// <summary>
        /// Sends a request and returns the raw 2 KB receive buffer. It makes up to retries + 1
        /// attempts, each polling up to udpTimeoutMs, and stops at the first datagram read. If the
        /// last attempt fails, or operationDeadline has passed after a failure, it throws a plain
        /// Exception. MinValue disables the deadline.
        /// </summary>
        byte[] SendReceive(IPAddress ipAddress, UDP_Request request, int udpTimeoutMs, int retries, int sleepBetweenUdp, DateTime operationDeadline)
        {
            Socket udpSocket = GetUPDSocket(ipAddress);

            IPEndPoint targetEndPoint = new IPEndPoint(ipAddress, UDPPort);

            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, udpTimeoutMs);
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, ReceiveBufferSize);

            byte[] packetBytes = StructLayoutSerializer.RawSerialize(request);

            byte[] receivedBytes = new byte[2048]; // 2KB


            for (int retriesCounter = 0; retriesCounter <= retries; retriesCounter++)
            {
                bool timeOutOccurred = true;
                try
                {
                    udpSocket.SendTo(packetBytes, packetBytes.Length, SocketFlags.None, targetEndPoint);

                }
                catch (System.Exception ex)
                {
                    // A failed send uses up an attempt just like a missing reply; the deadline is
                    // compared with DateTime.Now, the local clock.
                    if (retriesCounter == retries || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                    {
                        udpSocket.Close();
                        throw new Exception("FAILED (No response: Please check network connection)");
                    }
                    Thread.Sleep(sleepBetweenUdp);
                    continue;
                }
                EndPoint endpoint = new IPEndPoint(ipAddress, 0);
                try
                {
                    int timeElapsed = 0;
                    while (udpSocket.Available <= 1)// hack for SNMPList: fix Win10 Bug with WSAENOTCONN (10057) => no response at SocketException ex.ErrorCode == 10060
                    {
                        Thread.Sleep(100);
                        timeElapsed += 100;
                        if (timeElapsed >= udpTimeoutMs)
                        {
                            break;
                        }
                    } // end hack

                    // An empty queue after polling is turned into a SocketException so it takes
                    // the same retry path as a failed read.
                    if (udpSocket.Available > 0)
                    {
                        int rcv = udpSocket.ReceiveFrom(receivedBytes, ref endpoint);
                    }
                    else
                    {
                        throw new SocketException((int)SocketError.TimedOut);
                    }
                }
                catch (Exception ex)
                {
                    timeOutOccurred = false;

                    if (retriesCounter == retries || (operationDeadline!=DateTime.MinValue && DateTime.Now>operationDeadline))
                    {
                        udpSocket.Close();
                        throw new Exception("FAILED (No response: Please check network connection)");
                    }
                }

                // timeOutOccurred stays true only after a successful read, so this break normally
                // means a reply is in the buffer.
                if (timeOutOccurred || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                {
                    break;
                }
                Thread.Sleep(sleepBetweenUdp);
            }
            udpSocket.Close();

            return receivedBytes;
        }

        /// <summary>
        /// Same loop as SendReceive but reports failure by returning false instead of throwing.
        /// received is allocated before the first attempt, so callers always get a 2 KB array, and
        /// on false no reply has been read into it.
        /// </summary>
        bool TrySendReceive(IPAddress ipAddress, int udpTimeoutMs, int udpRetries, int sleepBetweenUdp, DateTime operationDeadline, UDP_Request request, out byte[] received)
        {
            Socket udpSocket = GetUPDSocket(ipAddress);

            IPEndPoint targetEndPoint = new IPEndPoint(ipAddress, UDPPort);

            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, udpTimeoutMs);
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, ReceiveBufferSize);

            byte[] packetBytes = StructLayoutSerializer.RawSerialize(request);

            received = new byte[2048]; // 2KB


            for (int retriesCounter = 0; retriesCounter <= udpRetries; retriesCounter++)
            {
                bool timeOutOccurred = true;

                try
                {
                    udpSocket.SendTo(packetBytes, packetBytes.Length, SocketFlags.None, targetEndPoint);
                }
                catch (System.Exception ex)
                {
                    if (retriesCounter == udpRetries || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                    {
                        udpSocket.Close();
                        return false;
                    }
                    Thread.Sleep(sleepBetweenUdp);
                    continue;
                }


                EndPoint endpoint = new IPEndPoint(ipAddress, 0);
                try
                {
                    int timeElapsed = 0;
                    while (udpSocket.Available <= 1)// hack for SNMPList: fix Win10 Bug with WSAENOTCONN (10057) => no response at SocketException ex.ErrorCode == 10060
                    {
                        Thread.Sleep(100);
                        timeElapsed += 100;
                        if (timeElapsed >= udpTimeoutMs)
                        {
                            break;
                        }
                    } // end hack

                    if (udpSocket.Available > 0)
                    {
                        int rcv = udpSocket.ReceiveFrom(received, ref endpoint);
                    }
                    else
                    {
                        // No data after polling: the last attempt or a passed deadline returns
                        // false; otherwise it sleeps and resends without going through the flag
                        // check below.
                        if (retriesCounter == udpRetries || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                        {
                            udpSocket.Close();
                            return false;
                        }
                        Thread.Sleep(sleepBetweenUdp);
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    timeOutOccurred = false;

                    if (retriesCounter == udpRetries || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                    {
                        udpSocket.Close();

                        return false;
                    }
                }

                if (timeOutOccurred || (operationDeadline != DateTime.MinValue && DateTime.Now > operationDeadline))
                {
                    break;
                }
                Thread.Sleep(sleepBetweenUdp);
            }
            udpSocket.Close();

            return true;
        }
        #endregion

        #region Sender public Methods

        /// <summary>
        /// Returns one or two entries. The first is GetState's UDP_Response_State, added even when
        /// it is null. The second is the raw UDP_Response_State_2_t struct, not a wrapper object,
        /// added only when bit 0x0002 of status_flags is set and the follow-up reply has vendor
        /// value 0x010A and type 40. Callers tell the cases apart by count and null.
        /// </summary>
        public List<object> GetBothStates(IPAddress ipAddress, int timeOutInMs, int sleepBetweenUdp, int retries, DateTime operationDeadline)
        {
            List<object> ret = new List<object>(2);

            UDP_Response_State first = GetState(ipAddress, timeOutInMs, retries, sleepBetweenUdp, operationDeadline);
            ret.Add(first);
            if (first == null) return ret;

            if (!Checks.IsInBit(first.status_flags, 0x0002))
            {
                return ret;
            }
            // The follow-up goes through SendReceive, so unlike GetState a missing reply throws
            // instead of yielding null.
            var request = new UDP_Request() { request_type = 101, port_number = 100 };

            UDP_Response_State_2_t secondBIN = new UDP_Response_State_2_t();
            secondBIN = (UDP_Response_State_2_t)StructLayoutSerializer.RawDeserialize(SendReceive(ipAddress, request, timeOutInMs, retries, sleepBetweenUdp, operationDeadline), secondBIN.GetType());


            if (secondBIN.vendor_value == 0x010A && secondBIN.response_type == 40)
            {
                ret.Add(secondBIN);
            }

            return ret;
        }

        /// <summary>
        /// Sends the credentials and returns a success text, or throws an exception whose type or
        /// message reflects the device's response type. A failed exchange becomes
        /// UDPCheckAccessException; a wrong vendor value becomes NORVIDORControllerException.
        /// </summary>
        public string CheckAccess(IPAddress ipAddress, int udpTimeoutMs, int udpRetries, int sleepBetweenUdp, bool checkReadWrite, string username, string password, ref StringBuilder logMessages)
        {
            UDP_Request request = new UDP_Request();


            // Names of up to 14 characters go through Converter into the 14-byte short field.
            // Longer names are cut to 64 characters and go into the long field, so a 70-character
            // name sends its first 64. Only one of the two fields is filled.
            if (username.Length <= 14)
            {
                request.Username = Converter.Crypt(Converter.String2Byte(username, 14));
            }
            else
            {
                if (username.Length > 64)
                {
                    username = username.Substring(0, 64);
                }
                request.Username_long = Converter.Crypt(Converter.String2Byte(username, 64));
            }

            // Passwords follow the same 14/64 split as the user name.
            if (password.Length <= 14)
            {
                request.Password = Converter.Crypt(Converter.String2Byte(password, 14));
            }
            else
            {
                if (password.Length > 64)
                {
                    password = password.Substring(0, 64);
                }
                request.Password_long = Converter.Crypt(Converter.String2Byte(password, 64));
            }




            // checkReadWrite selects request type 3, otherwise 2.
            if (checkReadWrite)
            {
                request.request_type = 3;
            }
            else
            {
                request.request_type = 2;
            }

            UDP_Response_t responseBin = new UDP_Response_t();
            byte[] buffer = null;
            try
            {
                // Any transport failure, including the second-reply wait timing out, becomes
                // UDPCheckAccessException carrying only the message.
                buffer = SendReceiveWith2Request(ipAddress, udpTimeoutMs, udpRetries, sleepBetweenUdp, request, responseBin, ref logMessages);
            }
            catch (Exception ex)
            {
                throw new UDPCheckAccessException(ex.Message);
            }


            // The buffer is parsed again here because SendReceiveWith2Request returns plain bytes,
            // possibly those of the second reply.
            responseBin = (UDP_Response_t)StructLayoutSerializer.RawDeserialize(buffer, responseBin.GetType());

            UDP_Response response = new UDP_Response(responseBin);
            if (response.vendor_value != 0x010A)
            {
                throw new NORVIDORControllerException("Received wrong vendor value.");
            }

            // Types 7 and 10 are the only successes. Types 1 and 8 throw their own warning
            // exceptions, and each listed failure type throws with its text. Any type not listed
            // throws the final generic exception.
            if (response.response_type == 7) return "ok (Local account found)";
            if (response.response_type == 10) return "ok (RADIUS account found)";
            if (response.response_type == 1)
            {
                throw new UDPResponseTypeAccessAcceptV2Exception("WARNING (Device runs firmware version V2.xx)");
            }

            if (response.response_type == 8)
            {
                throw new UDPResponseTypeAccessAcceptAuthDisabledException(String.Format("SECURITY WARNING (Name/Password ignored because '{0}' is set to 'None')", Resources.Resources.ToolAuthMode));
            }

            if (response.response_type == 2) throw new Exception("FAILED (Wrong Name/Password)");
            if (response.response_type == 5) throw new Exception("FAILED (Access refused by accesslist. IP address has wrong permissions in list)");
            if (response.response_type == 11) throw new Exception("FAILED (No RADIUS account found)");
            if (response.response_type == 12) throw new Exception("FAILED (RADIUS account found, but wrong Service-Type received. Please consult manual)");
            if (response.response_type == 13) throw new Exception("FAILED (No response from RADIUS server)");
            if (response.response_type == 14) throw new Exception("FAILED (No response from RADIUS server and no match with local Name/Password. Please retry with valid local Name/Password)");
            if (response.response_type == 43) throw new TFTPClientOnlySNMPException("FAILED (Switch accepts only SNMPv3 authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode')");
            if (response.response_type == 46) throw new TFTPClientOnlySCPException("FAILED (Switch accepts only SCP authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode')");
            throw new Exception("Unvalid Response Type");
        }

        /// <summary>
        /// Sends request type 1 on port 100. It returns null when no reply arrives within the
        /// retries or deadline. It throws when a reply carries a wrong vendor value or a type other
        /// than 3, so callers meet both a null result and exceptions.
        /// </summary>
        public UDP_Response_State GetState(IPAddress ipAddress, int timeOutInMs, int retries, int sleepBetweenUdp, DateTime operationDeadline)
        {
            UDP_Request request = new UDP_Request() { request_type = 1, port_number = 100 };

            byte[] buffer;
            if (!TrySendReceive(ipAddress, timeOutInMs, retries, sleepBetweenUdp, operationDeadline, request, out buffer))
            {
                return null;
            }


            UDP_Response_State response = new UDP_Response_State(StructLayoutSerializer.RawDeserialize(buffer, typeof(UDP_Response_State_t)) as UDP_Response_State_t);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 3)
            {
                throw new Exception("Received wrong response type.");
            }



            return response;
        }

        /// <summary>
        /// Returns true for response type 23 and false for 26; any other type throws. It uses one
        /// retry, so two sends, with the timeout from Converter.CalcTimeoutInMs, and exceptions
        /// from SendReceive pass through unchanged.
        /// </summary>
        public bool RequestCLIConfig(IPAddress ipAddress, int timeoutSeconds, UDP_Request.request_type_Type request_type)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = (byte)request_type;

            UDP_Response_t responseBIN = new UDP_Response_t();
            responseBIN = (UDP_Response_t)StructLayoutSerializer.RawDeserialize(SendReceive(ipAddress, request, Converter.CalcTimeoutInMs(timeoutSeconds), 1, defaultSleepBetweenUDP, defaultOperationDeadLine), responseBIN.GetType());


            UDP_Response response = new UDP_Response(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type == 23)
            {
                return true;
            }
            else if (response.response_type == 26)
            {
                return false;
            }

            throw new Exception("Received wrong response type.");
        }

        /// <summary>
        /// Sends request type 28 for one port and returns quietly on type 37; type 38 throws
        /// because the alarm is still active. Any exception that is not NscmUDPClientException,
        /// such as a missing reply, becomes a device-down NscmUDPClientException with the original
        /// as inner exception. The method's own NscmUDPClientExceptions are rethrown unchanged.
        /// </summary>
        public void RequestClearIndustrialAlarm(IPAddress ipAddress, byte port, int udpTimeoutInSeconds, int sleepBetweenUdp)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = 28;
            request.port_number = port;

            UDP_Response_t responseBIN = new UDP_Response_t();

            try
            {
                responseBIN = (UDP_Response_t)StructLayoutSerializer.RawDeserialize(SendReceive(ipAddress, request, Converter.CalcTimeoutInMs(udpTimeoutInSeconds), 1, sleepBetweenUdp, defaultOperationDeadLine), responseBIN.GetType());

                UDP_Response response = new UDP_Response(responseBIN);
                if (response.vendor_value != 0x010A)
                {
                    throw new NscmUDPClientException("Received wrong vendor value.");
                }

                if (response.response_type == 38)
                {
                    throw new NscmUDPClientException("Clear failed - Alarm is currently active.");
                }

                if (response.response_type != 37)
                {
                    throw new NscmUDPClientException("Received wrong response type.");
                }
            }
            catch (Exception ex)
            {
                if (ex is NscmUDPClientException) throw;
                throw new NscmUDPClientException("Clear failed – Device down.", ex);
            }
        }

        /// <summary>
        /// Sends the given request type with the default 3000 ms timeout, 2 retries and 1000 ms
        /// spacing, and accepts only response type 3. A transport failure is rethrown as a plain
        /// Exception that keeps only the original message.
        /// </summary>
        public UDP_Response_State SendRequestGetState(IPAddress ipAddress, byte requestType)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = requestType;

            UDP_Response_State_t responseBIN = new UDP_Response_State_t();

            byte[] buffer = null;
            try
            {
                buffer = SendReceive(ipAddress, request, defaultTimeOut, defaultRetries, defaultSleepBetweenUDP, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_Response_State_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_Response_State response = new UDP_Response_State(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 3)
            {
                throw new Exception("Received wrong response type.");
            }

            return response;
        }

        public UDP_Response_State SendRequestPing(byte requestType, IPAddress ipaddr, IPAddress ipaddr2ping)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = requestType;


            IPAddress.TryParse("0.0.0.0", out var nullIP);
            string nullIPv6 = IPAddress.IPv6Any.ToString();


            if (ipaddr2ping.AddressFamily == AddressFamily.InterNetwork)
            {
                request.ping_ip_addr = Converter.GetIPAddress(ipaddr2ping.GetAddressBytes());
                request.Ping_IPv6_Addr = nullIPv6;
            }
            else
            {
                request.Ping_IPv6_Addr = ipaddr2ping.ToString();
                request.ping_ip_addr = Converter.GetIPAddress(nullIP.GetAddressBytes());
            }

            UDP_Response_State_t responseBIN = new UDP_Response_State_t();

            byte[] buffer = null;
            try
            {
                // Two sends at most, 5000 ms each plus 1000 ms between them, so a dead device
                // fails after roughly 11 seconds.
                buffer = SendReceive(ipaddr, request, 5000, 1, defaultSleepBetweenUDP, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_Response_State_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_Response_State response = new UDP_Response_State(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 24 && response.response_type != 25)
            {
                throw new Exception("Received wrong response type.");
            }

            return response;
        }

        /// <summary>
        /// Shortcut overload: port 0 leaves port_number unset, and retries -1 selects
        /// defaultRetries in the overload below.
        /// </summary>
        public UDP_CharInfo_State GetCharInfoState(IPAddress ipaddress, UDP_Request.request_type_Type request_type, UDP_Request.response_type_Type response_type, int timeoutSeconds)
        {
            return GetCharInfoState(ipaddress, request_type, response_type, 0, Converter.CalcTimeoutInMs(timeoutSeconds), - 1);
        }

        /// <summary>
        /// A timeout of zero or less falls back to 3000 ms and negative retries to 2; the pause
        /// between attempts is fixed at 1 ms. The reply's type must equal response_type exactly.
        /// </summary>
        public UDP_CharInfo_State GetCharInfoState(IPAddress ipaddress, UDP_Request.request_type_Type request_type, UDP_Request.response_type_Type response_type, byte port, int udp_TimeoutMs, int udp_Retries)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = (byte)request_type;
            // port_number keeps its default when port is 0, so port 0 cannot be requested through
            // this parameter.
            if (port > 0) request.port_number = port;


            UDP_CharInfo_State_t responseBIN = new UDP_CharInfo_State_t();

            byte[] responseBytes = null;
            try
            {
                responseBytes = SendReceive(ipaddress, request, udp_TimeoutMs > 0 ? udp_TimeoutMs : defaultTimeOut, udp_Retries < 0 ? defaultRetries : udp_Retries, 1, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_CharInfo_State_t)StructLayoutSerializer.RawDeserialize(responseBytes, responseBIN.GetType());

            UDP_CharInfo_State response = new UDP_CharInfo_State(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != (byte)response_type)
            {
                throw new Exception("Received wrong response type.");
            }

            return response;
        }

        /// <summary>
        /// Request type 8 for one port, two retries, 1 ms between attempts; only response type 16
        /// is accepted. The port is cast to byte, so only values 0 to 255 reach the device
        /// unchanged.
        /// </summary>
        public UDP_SFP_Info_Values GetSFPInfo(IPAddress ipaddress, int portnumber, int timeoutSeconds)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = 8;
            request.port_number = (byte)portnumber;

            UDP_SFP_Info_Values_t responseBIN = new UDP_SFP_Info_Values_t();

            byte[] buffer = null;
            try
            {
                buffer = SendReceive(ipaddress, request, Converter.CalcTimeoutInMs(timeoutSeconds), 2, 1, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_SFP_Info_Values_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_SFP_Info_Values output = new UDP_SFP_Info_Values(responseBIN);

            if (output.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (output.response_type != 16)
            {
                throw new Exception("Received wrong response type.");
            }

            return output;
        }

        /// <summary>
        /// Same exchange as GetSFPInfo with request type 4 and response type 15.
        /// </summary>
        public UDP_Counter_Values GetCounters(IPAddress ipaddress, int portnumber, int timeoutSeconds)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = 4;
            request.port_number = (byte)portnumber;

            UDP_Counter_Values_t responseBIN = new UDP_Counter_Values_t();

            byte[] buffer = null;
            try
            {
                buffer = SendReceive(ipaddress, request, Converter.CalcTimeoutInMs(timeoutSeconds), 2, 1, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_Counter_Values_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_Counter_Values output = new UDP_Counter_Values(responseBIN);

            if (output.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (output.response_type != 15)
            {
                throw new Exception("Received wrong response type.");
            }

            return output;
        }

        /// <summary>
        /// Sends request 105 with the request_type value carried in port_number and expects
        /// response type 42 with a 10000 ms timeout and one retry. The first reply's command bytes
        /// and text fill the result. Follow-up requests may then replace the text.
        /// </summary>
        public NORVIDOR.common.LocalLog GetLocalLog(IPAddress ipaddress, UDP_Request.request_type_Type request_type)
        {
            byte[] buffer;

            UDP_LocalLog_t responseBIN = new UDP_LocalLog_t();

            NORVIDOR.common.LocalLog output = new NORVIDOR.common.LocalLog();

            UDP_Request request = new UDP_Request();
            request.request_type = 105;
            request.port_number = (byte)request_type;

            try
            {
                buffer = SendReceive(ipaddress, request, 10000, 1, 1, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_LocalLog_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_LocalLog response = new UDP_LocalLog(responseBIN);

            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 42)
            {
                throw new Exception("Received wrong response type.");
            }

            // DisplayButtonBytes is taken from the first reply only; later replies update just
            // LocalLogText.
            output.DisplayButtonBytes = response.local_log_command;
            output.LocalLogText = response.text;


            // local log command is 64 Byte wide

            // verify response and send next paket with command (stcd always),
            // until response CAT bit is 0

            request.port_number = 0x10; // wait for key command
            int maxCommands = 0;
            // Follow-ups with port_number 0x10 repeat while Checks.IsInBit reports bit 0x0020 in
            // local_log_command, at most four times. If the bit is still set after the fourth
            // follow-up, the loop stops anyway and returns the last text.
            while (Checks.IsInBit(response.local_log_command, 0x0020))
            {
                maxCommands++;

                try
                {
                    // Follow-ups use the default 3000 ms timeout and one retry instead of the
                    // first request's 10000 ms.
                    buffer = SendReceive(ipaddress, request, defaultTimeOut, 1, 1, defaultOperationDeadLine);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

                responseBIN = (UDP_LocalLog_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

                response = new UDP_LocalLog(responseBIN);

                if (response.vendor_value != 0x010A)
                {
                    throw new Exception("Received wrong vendor value.");
                }

                if (response.response_type != 42)
                {
                    throw new Exception("Received wrong response type.");
                }

                output.LocalLogText = response.text;
                if (maxCommands >= 4)
                {
                    break; // supported commands left-right, 4 commands
                }
            }

            return output;
        }

        /// <summary>
        /// firstRequest chooses request type 11, otherwise 12. Replies of type 19 and 20 are both
        /// accepted and returned, so the caller reads response_type to tell them apart. Transport
        /// failures from SendReceive pass through unchanged.
        /// </summary>
        public UDP_MAC_Table_Values GetMACTable(IPAddress ipaddress, bool firstRequest, int timeoutSeconds)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = (byte)(firstRequest ? 11 : 12);


            UDP_MAC_Table_Values_t responseBIN = new UDP_MAC_Table_Values_t();
            responseBIN = (UDP_MAC_Table_Values_t)StructLayoutSerializer.RawDeserialize(SendReceive(ipaddress, request, Converter.CalcTimeoutInMs(timeoutSeconds), 2, 1, defaultOperationDeadLine), responseBIN.GetType());

            UDP_MAC_Table_Values response = new UDP_MAC_Table_Values(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 19 && response.response_type != 20)
            {
                throw new Exception("Received wrong response type.");
            }

            return response;
        }

        /// <summary>
        /// Same exchange as SendRequestGetState: default timing, response type 3 required, and
        /// transport errors rethrown with the message only.
        /// </summary>
        public UDP_Response_State GetACLState(IPAddress ipAddress, byte requestType)
        {
            UDP_Request request = new UDP_Request();
            request.request_type = requestType;

            UDP_Response_State_t responseBIN = new UDP_Response_State_t();
            byte[] buffer = null;
            try
            {
                buffer = SendReceive(ipAddress, request, defaultTimeOut, defaultRetries, defaultSleepBetweenUDP, defaultOperationDeadLine);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            responseBIN = (UDP_Response_State_t)StructLayoutSerializer.RawDeserialize(buffer, responseBIN.GetType());

            UDP_Response_State response = new UDP_Response_State(responseBIN);
            if (response.vendor_value != 0x010A)
            {
                throw new Exception("Received wrong vendor value.");
            }

            if (response.response_type != 3)
            {
                throw new Exception("Received wrong response type.");
            }

            return response;
        }

        #endregion


        #region Sender private Method - DRY

        /// <summary>
        /// Creates an unbound UDP socket whose family follows ipAddress, IPv6 for InterNetworkV6
        /// and IPv4 for everything else; the caller owns it and must close it, as every request
        /// method here does on each exit path it takes.
        /// </summary>
        Socket GetUPDSocket(IPAddress ipAddress)
        {
            Socket udpSocket;
            if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                udpSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
            }
            else
            {
                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            return udpSocket;
        }
        #endregion

        #endregion

    }

}
