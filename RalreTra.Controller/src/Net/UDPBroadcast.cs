/*
 * Sends a byte payload as a UDP broadcast from one chosen network device or from every local
 * device, and the address family picks the IPv4 broadcast address or the IPv6 target from
 * IpAddressHelper. SendBroadcastPacket filters devices by the requested IP version and passes each
 * to SendBroadcastPacketToBroadcastIp, which binds a client to that address and port, sends once
 * and closes it. SendXReceiveToBroadcastIp sends the same way from one address, then collects
 * reply datagrams until a receive fails and reports the outcome through an out code.
 */
using RalreTra.Controller.Classes;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Net
{
    public class UDPBroadcast
    {
        /// <summary>
        /// IPv4 target of the broadcasts: the setting "BroadcastAddress", else 255.255.255.255.
        /// </summary>
        public static IPAddress BroadcastAddress
        {
            // The setting is read and parsed on every access; a malformed setting makes
            // IPAddress.Parse throw FormatException, which SendBroadcastPacket catches and logs
            // for that device.
            get { return IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"] ?? "255.255.255.255"); }
        }

        public static void SendBroadcastPacket(int destinationPort, int localPort, byte[] content,
            NetworkDevice interfaceToSend, Enums.Internet_Protocol_Version_Values internet_Protocol_Version)
        {
            // Ermittle alle IP-Adressen der Geräte:
            List<NetworkDevice> localAddresses;

            // A given device limits the send to that one device; null means every device from
            // NetUtils.GetMyLocalNetworkDevices.
            if (interfaceToSend != null)
            {
                localAddresses = new List<NetworkDevice>();
                localAddresses.Add(interfaceToSend);
            }
            else
            {
                localAddresses = new List<NetworkDevice>(
                    NetUtils.GetMyLocalNetworkDevices().Values);
            }

            IPAddress ipAddress;

            foreach (NetworkDevice element in localAddresses)
            {
                try
                {
                    ipAddress = IPAddress.Parse(element.IPAddress);

                    // Gewünscht IPv4 aber Interface ist IPv6
                    if (internet_Protocol_Version == Enums.Internet_Protocol_Version_Values.IPv4_only
                        && ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        continue;
                    }

                    // Gewünscht IPv6 aber Interface ist IPv4
                    if (internet_Protocol_Version == Enums.Internet_Protocol_Version_Values.IPv6_only
                        && ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        continue;
                    }

                    SendBroadcastPacketToBroadcastIp(ipAddress,
                        destinationPort, localPort, content);
                }
                catch (Exception e)
                {
                    LogManager.GetCurrentClassLogger().Error(e);
                }
            }
        }

        private static void SendBroadcastPacketToBroadcastIp(IPAddress localDeviceIpAdress,
            int destinationPort, int localPort, byte[] content)
        {
            BroadcastUdpClient udpc = null;
            try
            {
                IPEndPoint localIpEP;
                IPEndPoint remoteIpEP;

                localIpEP = new IPEndPoint(localDeviceIpAdress, localPort);

                // IPv6 has no broadcast address, so the target comes from IpAddressHelper; IPv4
                // uses BroadcastAddress.
                if (localDeviceIpAdress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    remoteIpEP = new IPEndPoint(IpAddressHelper.IPv6Broadcast(), destinationPort);
                }
                else
                {
                    remoteIpEP = new IPEndPoint(BroadcastAddress, destinationPort);
                }

                // The socket is bound to the device's address and local port; the client is closed
                // in finally even if Send throws, and the exception still reaches the caller.
                udpc = new BroadcastUdpClient(localIpEP);
                udpc.Send(content, content.Length, remoteIpEP);
            }
            finally
            {
                if (udpc != null)
                {
                    udpc.Close();
                }
            }

        }

        public static IList<byte[]> SendXReceiveToBroadcastIp(IPAddress localDeviceIpAdress,
            int destinationPort, int localPort, byte[] content, int receiveTimeout,
            out ReturnCodes returnCodes)
        {
            IList<byte[]> ret = new List<byte[]>();
            BroadcastUdpClient udpc = null;

            try
            {
                IPEndPoint localIpEP;
                IPEndPoint remoteIpEP;

                localIpEP = new IPEndPoint(localDeviceIpAdress, localPort);

                if (localDeviceIpAdress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    remoteIpEP = new IPEndPoint(IpAddressHelper.IPv6Broadcast(), destinationPort);
                }
                else
                {
                    remoteIpEP = new IPEndPoint(BroadcastAddress, destinationPort);
                }

                // Receive overwrites this with each sender's endpoint; senders are not kept, so
                // the result holds payloads only.
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(localDeviceIpAdress, localPort);

                try
                {
                    udpc = new BroadcastUdpClient(localIpEP, receiveTimeout);
                    udpc.Send(content, content.Length, remoteIpEP);
                }
                catch (SocketException se)
                {
                    // Socket error 10049 is the Winsock code for an address not available on this
                    // host, reported as WSAEADDRNOTAVAIL; any send failure returns the still empty
                    // list.
                    returnCodes = se.ErrorCode == 10049 ?
                        ReturnCodes.WSAEADDRNOTAVAIL : ReturnCodes.Error;

                    return ret;
                }
                catch
                {
                    returnCodes = ReturnCodes.Error;

                    return ret;
                }

                // The loop ends only when Receive throws, and any exception counts as the end of
                // replies rather than as an error; empty datagrams are skipped.
                while (true)
                {
                    // Blocks until a message returns on this socket from a remote host.
                    try
                    {
                        byte[] buffer;
                        buffer = udpc.Receive(ref RemoteIpEndPoint);
                        if (buffer.Length > 0)
                        {
                            ret.Add(buffer);
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
            }
            finally
            {
                if (udpc != null)
                {
                    udpc.Close();
                }
            }

            // Ok is reported once the send succeeded, even when no reply arrived and the list is
            // empty; exceptions from building the endpoints are not caught and go to the caller.
            returnCodes = ReturnCodes.Ok;

            return ret;
        }
    }
}
