/*
 * Defines the data contracts for switch discovery: starting layer-3 discovery over IP ranges,
 * starting or resetting layer-2 discovery on a network interface, syncing known switches,
 * reporting whether automatic discovery is on, and returning found switches. Every type derives
 * from BaseMessage and is marked [Serializable] and as an IsReference data contract. Found and
 * known switches travel as lists of SwitchlistObject.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using RalreTra.Common.Managers;
using RalreTra.Common.Messaging.Base;
using RalreTra.Controller.Classes;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Messaging.Discovery
{
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestStartDiscoverSwitchesL3Message : BaseMessage
  {
    /// <summary>
    /// Each entry pairs two addresses that describe one range to scan. The list may hold several
    /// ranges.
    /// </summary>
    [DataMember]
    public List<Tuple<IPAddress, IPAddress>> IpRanges { get; set; }

    [DataMember]
    public bool SkipDevicesAlreadyInMyList { get; set; }

    [DataMember]
    public bool CheckNewDevicesInList { get; set; }

    [DataMember]
    public int UserId { get; set; }    
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseDiscoverSwitchesL3Message : BaseMessage
  {
    [DataMember]
    public List<SwitchlistObject> NewSwitches { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseAutomaticDiscoveryIsOnMessage : BaseMessage
  {
    [DataMember]
    public bool IsAutoDiscoveryOn { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseSyncForKnownSwitchesL2Message : BaseMessage
  {
    [DataMember]
    public List<SwitchlistObject> NewSwitches { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSyncForKnownSwitchesL2Message : BaseMessage
  {
    [DataMember]
    public List<SwitchlistObject> KnownSwitches { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseSwitchesMessage : BaseMessage
  {
    /// <summary>
    /// Gives a new response the Sending state and an empty list, so the sender can add switches
    /// without a null check. DataContractSerializer does not run constructors when deserializing,
    /// so a received instance takes both values from the message instead.
    /// </summary>
    public ResponseSwitchesMessage()
    {
      ManagerState = DiscoveryManagerState.Sending;
      NewSwitches = new List<SwitchlistObject>();
    }

    [DataMember]
    public List<SwitchlistObject> NewSwitches { get; set; }

    [DataMember]
    public DiscoveryManagerState ManagerState { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestStartDiscoverSwitchesL2Message : BaseMessage
  {
    [DataMember]
    public bool OnlyNewDevices { get; set; }

    [DataMember]
    public string[] MyIpAddresses { get; set; }

    [DataMember]
    public NetworkDevice InterfaceToListen { get; set; }
  }

  /// <summary>
  /// Has no members, so the message type alone signals the reset.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestResetDiscoverSwitchesL2Message : BaseMessage
  {
  }

}
