/*
 * Declares a message whose device list id is set only through its constructor and is read-only
 * outside the class.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestGetAllDeviceListSwitches : BaseMessage
    {
        public RequestGetAllDeviceListSwitches(int deviceListID)
        {
            this.DeviceListID = deviceListID;
        }

        /// <summary>
        /// The private setter still lets the data contract serializer fill the value when the
        /// message is received.
        /// </summary>
        [DataMember]
        public int DeviceListID { get; private set; }
    }
}
