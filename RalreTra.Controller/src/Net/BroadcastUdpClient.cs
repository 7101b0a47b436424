using System.Net;
using System.Net.Sockets;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Net
{
    /// <summary>
    /// UDP client with broadcast enabled, a short receive timeout and a large receive buffer, used
    /// for device discovery.
    /// </summary>
    public class BroadcastUdpClient : UdpClient
    {
        #region Construction
        /// <summary>
        /// Creates the new client with default parameters.
        /// </summary>
        public BroadcastUdpClient()
        {
            var socket = Client;
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            // Receive timeout of 300 ms, so a blocking Receive throws SocketException instead of
            // waiting forever when no device answers.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 300);
            // 327680 bytes of receive buffer lets many replies queue up while they are processed.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 327680);
            // ipv6
            if (socket.AddressFamily == AddressFamily.InterNetworkV6)
                socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IpAddressHelper.IPv6Broadcast()));
        }

        /// <summary>
        /// Creates and connects the broadcast client to speciefied ipLocalEndPoint
        /// </summary>
        /// <param name="ipLocalEndPoint">Local port and Ip to bind at</param>
        public BroadcastUdpClient(IPEndPoint ipLocalEndPoint) : base(ipLocalEndPoint)
        {
            var socket = Client;
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 300);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 327680);
            // ipv6
            if (ipLocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
            {
                foreach (int interfaceIndex in NetUtils.GetMyLocalNetworkInterfaceIndexes(false))
                {
                    socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IpAddressHelper.IPv6Broadcast(), interfaceIndex));
                }
            }
        }

        /// <summary>
        /// Creates the broadcast client at the speciefied ipLocalEndPoint connection
        /// </summary>
        /// <param name="ipLocalEndPoint">Local port and ip address to bind and listen at</param>
        /// <param name="receiveTimeout">The receive timeout in milliseconds of receiving datagram packets. Default value is 300ms.</param>
        public BroadcastUdpClient(IPEndPoint ipLocalEndPoint, int receiveTimeout) : base(ipLocalEndPoint)
        {
            var socket = Client;
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            // Same setup as above, but the caller sets the timeout in milliseconds.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, receiveTimeout);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 327680);
            // ipv6
            if (ipLocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
            {
                foreach (int interfaceIndex in NetUtils.GetMyLocalNetworkInterfaceIndexes(false))
                {
                    socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IpAddressHelper.IPv6Broadcast(), interfaceIndex));
                }
            }
        }
        #endregion Construction
    }
}
