/*
 * Event arguments that carry one received UDP life packet to data-received handlers. The packet is
 * fixed at construction.
 */
namespace RalreTra.Common.Managers
{
    using System;

    using RalreTra.Controller.Configuration;

    public class UdpLifePacketResponseEventArgs : EventArgs
    {
        public UDP_Response_Life_Packet LifePacket { get; private set; }
        public UdpLifePacketResponseEventArgs(UDP_Response_Life_Packet lifePacket)
        {
            LifePacket = lifePacket;
        }
    }
}
