/*
 * Declares the states and contract of a discovery manager that starts and stops layer 2 discovery
 * on a network interface, looks up a switch or its UDP response state by IP address, and exposes
 * the Layer2DataReceived event. Both enums are marked as data contracts so their values can be
 * serialized.
 */
using System;
using System.Runtime.Serialization;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Domain.Domain.SwitchDomain;
using System.Net;

namespace RalreTra.Common.Managers
{
    [DataContract()]
    public enum DiscoveryManagerState
    {
        [EnumMember()]
        Sending,
        [EnumMember()]
        Waiting,
        [EnumMember()]
        Finished,
        /// <summary>
        /// Cancelling below has the same underlying value as Stopping, so the two compare equal,
        /// and only Stopping carries EnumMember.
        /// </summary>
        [EnumMember()]
        Stopping,
        [EnumMember()]
        Stopped,
        // Name the discovery view uses for Stopping.
        Cancelling = Stopping
    }

    [DataContract()]
    public enum DiscoveryState
    {
        [EnumMember()]
        Down,
        [EnumMember()]
        Up,
    }

    public interface IDiscoveryManager : IDisposable
    {
        DiscoveryState Layer2State { get; }

        DiscoveryManagerState DiscoveryManagerState { get; }

        void StartLayer2Discovery(NetworkDevice interfaceToListen);
        
        void StopLayer2Discovery();

        SwitchlistObject TryFindSwitchByIp(IPAddress ipAddress);

        UDP_Response_State GetDeviceState(IPAddress ipAddress);

        event EventHandler<UdpLifePacketResponseEventArgs> Layer2DataReceived;
    }
}
