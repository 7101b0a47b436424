/*
 * Defines the message types that carry application settings, time-scheduled configurations and
 * predefined devices between the parts of the program. A sender builds a Request type, either
 * empty to ask for data or holding a settings group or record to save or delete. The matching
 * Response type carries the result back. Most types with data-contract attributes also set
 * IsReference, so the serializer writes each shared object once and refers back to it. The
 * MvvmLight MessageBase types at the end are in-process notifications that pass the sender and a
 * settings group to each registered recipient.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Common.Messaging.Settings
{
  /// <summary>
  /// This class and several other request/response types here have DataMember properties but no
  /// DataContract attribute, so their members may not serialize the way attributed types do.
  /// </summary>
  public class RequestDeleteTimeScheduledConfigurationsMessage : BaseMessage
  {
    public RequestDeleteTimeScheduledConfigurationsMessage()
    {
      // Starts empty so callers can add items without a null check; a received instance may still
      // hold null because constructors are skipped on deserialization.
      TimeScheduledConfigurations = new List<TimeScheduledConfiguration>();
    }
    /// <summary>
    /// Holds the batch form of deletion; RequestDeleteTimeScheduledConfigurationMessage below
    /// carries a single configuration instead.
    /// </summary>
    [DataMember]
    public List<TimeScheduledConfiguration> TimeScheduledConfigurations { get; set; }
  }

  /// <summary>
  /// Has no members of its own, so the message type alone tells the receiver what to return; the
  /// empty Get requests below follow the same pattern.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetAppSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetTimeScheduledConfigurationsMessage : BaseMessage
  {
  }

  /// <summary>
  /// Carries no configuration or time, so the type alone triggers the import run.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestRunTimeScheduledImportMessage : BaseMessage
  {
  }

  /// <summary>
  /// Has no constructor, so TimeScheduledConfiguration stays null until the caller assigns it, and
  /// a message sent without assigning it carries null.
  /// </summary>
  public class RequestSaveTimeScheduledConfigurationMessage : BaseMessage
  {
    [DataMember]
    public TimeScheduledConfiguration TimeScheduledConfiguration { get; set; }
  }

  public class RequestDeleteTimeScheduledConfigurationMessage : BaseMessage
  {
    [DataMember]
    public TimeScheduledConfiguration TimeScheduledConfiguration { get; set; }
  }

  /// <summary>
  /// The constructor supplies a default AppSettings so the property is not null when a caller only
  /// changes a few values.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetAppSettingsMessage : BaseMessage
  {
    public RequestSetAppSettingsMessage()
    {
      // A deserialized instance does not run this constructor, so its AppSettings comes only from
      // the received data.
      AppSettings = new AppSettings();
    }

    [DataMember]
    public AppSettings AppSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetAppSettingsMessage : BaseMessage
  {
    public ResponseGetAppSettingsMessage()
    {
      // The sender is expected to replace or fill this default before replying; left as is, the
      // reply carries an AppSettings in its default state.
      AppSettings = new AppSettings();
    }

    [DataMember]
    public AppSettings AppSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetTimeScheduledConfigurationsMessage : BaseMessage
  {
    /// <summary>
    /// Unlike RequestDeleteTimeScheduledConfigurationsMessage, there is no initializer, so a newly
    /// built response holds null here until a list is assigned.
    /// </summary>
    [DataMember]
    public List<TimeScheduledConfiguration> TimeScheduledConfigurations { get; set; }
  }

  public class ResponseSaveTimeScheduledConfigurationMessage : BaseMessage
  {
    /// <summary>
    /// Returns one configuration in the same shape as RequestSaveTimeScheduledConfigurationMessage,
    /// so both sides handle a single record rather than a list.
    /// </summary>
    [DataMember]
    public TimeScheduledConfiguration TimeScheduledConfiguration { get; set; }
  }

  /// <summary>
  /// GeneralSettingsChangedMessage and the other MessageBase types below are local notifications;
  /// the sender is passed to base so recipients can ignore their own messages.
  /// </summary>
  public class GeneralSettingsChangedMessage : MessageBase
  {
    public GeneralSettingsChangedMessage(object sender, GeneralSettings generalSettings)
      : base(sender)
    {
      // Holds the caller's instance by reference, so later edits to that object are visible to
      // every recipient.
      GeneralSettings = generalSettings;
    }

    /// <summary>
    /// The private setter means only the constructor assigns the group, so recipients cannot swap
    /// the reference but can still change the object's contents.
    /// </summary>
    public GeneralSettings GeneralSettings { get; private set; }
  }

  public class LogMessagesSettingsChangedMessage : MessageBase
  {
    public LogMessagesSettingsChangedMessage(object sender, LogMessagesSettings logMessagesSettings)
      : base(sender)
    {
      // A null argument is stored unchanged, so recipients must allow for a null
      // LogMessagesSettings.
      LogMessagesSettings = logMessagesSettings;
    }

    public LogMessagesSettings LogMessagesSettings { get; private set; }
  }

  public class PollSettingsChangedMessage : MessageBase
  {
    public PollSettingsChangedMessage(object sender, PollSettings pollSettings)
      : base(sender)
    {
      // Stored by reference like the other changed-messages, so every recipient sees the same
      // PollSettings instance.
      PollSettings = pollSettings;
    }

    public PollSettings PollSettings { get; private set; }
  }

  public class RequestDeletePredefinedDeviceMessage : BaseMessage
  {
    /// <summary>
    /// Has no constructor, so PredefinedDevice is null unless the sender assigns it.
    /// </summary>
    [DataMember]
    public PredefinedDevice PredefinedDevice { get; set; }
  }

  public class RequestDeletePredefinedDevicesMessage : BaseMessage
  {
    public RequestDeletePredefinedDevicesMessage()
    {
      // Starts as an empty list so callers can Add devices directly; the single-device form above
      // needs no list.
      PredefinedDevices = new List<PredefinedDevice>();
    }

    [DataMember]
    public List<PredefinedDevice> PredefinedDevices { get; set; }
  }

  /// <summary>
  /// Asks for every settings group at once; the reply is ResponseGetAllSettingsMessage, whose
  /// fields mirror RequestSetAllSettingsMessage.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetAllSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetAutoDiscoverySettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetGeneralSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetEMailSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetLogMessagesSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetPollSettingsMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetPredefinedDevicesMessage : BaseMessage
  {
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestGetUDPSettingsMessage : BaseMessage
  {
  }

  public class RequestSavePredefinedDeviceMessage : BaseMessage
  {
    /// <summary>
    /// Left null by default, like the other save requests that have no constructor.
    /// </summary>
    [DataMember]
    public PredefinedDevice PredefinedDevice { get; set; }
  }

  /// <summary>
  /// Every settings group gets a default instance so a partial request never sends null groups; the
  /// server receives whatever values these defaults hold unless the caller replaces them.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetAllSettingsMessage : BaseMessage
  {
    public RequestSetAllSettingsMessage()
    {
      AutoDiscoverySettings = new AutoDiscoverySettings();
      GeneralSettings = new GeneralSettings();
      PollSettings = new PollSettings();
      UdpSettings = new UdpSettings();
      EMailSettings = new EMailSettings();
      LogMessagesSettings = new LogMessagesSettings();
      AppSettings = new AppSettings();
    }

    /// <summary>
    /// Each wire member name defaults to the property name, so renaming a property here changes
    /// what the other side must read.
    /// </summary>
    [DataMember]
    public AutoDiscoverySettings AutoDiscoverySettings { get; set; }

    [DataMember]
    public GeneralSettings GeneralSettings { get; set; }

    [DataMember]
    public PollSettings PollSettings { get; set; }

    [DataMember]
    public UdpSettings UdpSettings { get; set; }

    [DataMember]
    public EMailSettings EMailSettings { get; set; }

    [DataMember]
    public LogMessagesSettings LogMessagesSettings { get; set; }

    [DataMember]
    public AppSettings AppSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetAutoDiscoverySettingsMessage : BaseMessage
  {
    /// <summary>
    /// Each Set request creates only its own group, so a single-group request never sends the other
    /// groups.
    /// </summary>
    public RequestSetAutoDiscoverySettingsMessage()
    {
      AutoDiscoverySettings = new AutoDiscoverySettings();
    }

    [DataMember]
    public AutoDiscoverySettings AutoDiscoverySettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetGeneralSettingsMessage : BaseMessage
  {
    public RequestSetGeneralSettingsMessage()
    {
      GeneralSettings = new GeneralSettings();
    }

    [DataMember]
    public GeneralSettings GeneralSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetEMailSettingsMessage : BaseMessage
  {
    public RequestSetEMailSettingsMessage()
    {
      EMailSettings = new EMailSettings();
    }

    [DataMember]
    public EMailSettings EMailSettings { get; set; }
  }

  /// <summary>
  /// This is the only request here that does not derive from BaseMessage, so anything that handles
  /// BaseMessage does not accept it.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetLogMessagesSettingsMessage
  {
    /// <summary>
    /// Has the same default-filling constructor as the other Set requests despite its different
    /// base type.
    /// </summary>
    public RequestSetLogMessagesSettingsMessage()
    {
      LogMessagesSettings = new LogMessagesSettings();
    }

    [DataMember]
    public LogMessagesSettings LogMessagesSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetPollSettingsMessage : BaseMessage
  {
    public RequestSetPollSettingsMessage()
    {
      PollSettings = new PollSettings();
    }

    [DataMember]
    public PollSettings PollSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestSetUDPSettingsMessage : BaseMessage
  {
    public RequestSetUDPSettingsMessage()
    {
      UdpSettings = new UdpSettings();
    }

    [DataMember]
    public UdpSettings UdpSettings { get; set; }
  }

  /// <summary>
  /// Asks the server whether a MAC address is free for a predefined device; DeviceId lets the
  /// server leave out the device being edited.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestUniquePredefinedDeviceConfirmationMessage : BaseMessage
  {
    /// <summary>
    /// Defaults to 0 when not assigned, and the field is written to the wire either way.
    /// </summary>
    [DataMember]
    public int DeviceId { get; set; }

    /// <summary>
    /// Stays null unless assigned; the string is sent as given, with no format check in this type.
    /// </summary>
    [DataMember]
    public string MACAddress { get; set; }
  }

  /// <summary>
  /// Defaults match RequestSetAllSettingsMessage, so a response with no groups filled still
  /// deserializes into non-null objects only if the serializer writes them; constructors do not run
  /// on receipt.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetAllSettingsMessage : BaseMessage
  {
    public ResponseGetAllSettingsMessage()
    {
      AutoDiscoverySettings = new AutoDiscoverySettings();
      GeneralSettings = new GeneralSettings();
      PollSettings = new PollSettings();
      UdpSettings = new UdpSettings();
      EMailSettings = new EMailSettings();
      LogMessagesSettings = new LogMessagesSettings();
      AppSettings = new AppSettings();
    }

    [DataMember]
    public AutoDiscoverySettings AutoDiscoverySettings { get; set; }

    [DataMember]
    public GeneralSettings GeneralSettings { get; set; }

    [DataMember]
    public PollSettings PollSettings { get; set; }

    [DataMember]
    public UdpSettings UdpSettings { get; set; }

    [DataMember]
    public EMailSettings EMailSettings { get; set; }

    [DataMember]
    public LogMessagesSettings LogMessagesSettings { get; set; }

    [DataMember]
    public AppSettings AppSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetAutoDiscoverySettingsMessage : BaseMessage
  {
    /// <summary>
    /// As with the other single-group responses, the default object is overwritten by whatever the
    /// sender assigns before sending.
    /// </summary>
    public ResponseGetAutoDiscoverySettingsMessage()
    {
      AutoDiscoverySettings = new AutoDiscoverySettings();
    }

    [DataMember]
    public AutoDiscoverySettings AutoDiscoverySettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetGeneralSettingsMessage : BaseMessage
  {
    public ResponseGetGeneralSettingsMessage()
    {
      GeneralSettings = new GeneralSettings();
    }

    [DataMember]
    public GeneralSettings GeneralSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetEMailSettingsMessage : BaseMessage
  {
    public ResponseGetEMailSettingsMessage()
    {
      EMailSettings = new EMailSettings();
    }

    [DataMember]
    public EMailSettings EMailSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetLogMessagesSettingsMessage : BaseMessage
  {
    public ResponseGetLogMessagesSettingsMessage()
    {
      LogMessagesSettings = new LogMessagesSettings();
    }

    [DataMember]
    public LogMessagesSettings LogMessagesSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetPollSettingsMessage : BaseMessage
  {
    public ResponseGetPollSettingsMessage()
    {
      // Gives a locally built response a non-null PollSettings; a received one takes its value
      // from the stream, as constructors do not run on deserialization.
      PollSettings = new PollSettings();
    }

    [DataMember]
    public PollSettings PollSettings { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetPredefinedDevicesMessage : BaseMessage
  {
    /// <summary>
    /// Has no initializer, unlike most responses, so an empty result can arrive as null rather than
    /// an empty list.
    /// </summary>
    [DataMember]
    public List<PredefinedDevice> PredefinedDevices { get; set; }    
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseGetUDPSettingsMessage : BaseMessage
  {
    public ResponseGetUDPSettingsMessage()
    {
      // Follows the same default-group pattern as the other Get responses, in contrast to
      // ResponseGetPredefinedDevicesMessage.
      UdpSettings = new UdpSettings();
    }

    [DataMember]
    public UdpSettings UdpSettings { get; set; }
  }

  public class ResponseSavePredefinedDeviceMessage : BaseMessage
  {
    /// <summary>
    /// Carries back a single device, matching RequestSavePredefinedDeviceMessage.
    /// </summary>
    [DataMember]
    public PredefinedDevice PredefinedDevice { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseUniquePredefinedDeviceConfirmationMessage : BaseMessage
  {
    /// <summary>
    /// Defaults to false, so a response sent without setting this reports that the MAC address is
    /// not unique.
    /// </summary>
    [DataMember]
    public bool PredefinedDeviceIsUnique { get; set; }
  }

  /// <summary>
  /// The sender-only constructor fills every group with defaults, so recipients cannot tell a
  /// default group from one that was actually saved.
  /// </summary>
  public class SettingsSavedMessage : MessageBase
  {
    public SettingsSavedMessage(object sender)
      : base(sender)
    {
      // Each group is a fresh instance created here, so no other message shares these objects.
      AutoDiscoverySettings = new AutoDiscoverySettings();
      GeneralSettings = new GeneralSettings();
      PollSettings = new PollSettings();
      UdpSettings = new UdpSettings();
      EMailSettings = new EMailSettings();
      LogMessagesSettings = new LogMessagesSettings();
      AppSettings = new AppSettings();
    }

    /// <summary>
    /// Stores the arguments unchanged; a null argument stays null.
    /// </summary>
    public SettingsSavedMessage(object sender, AutoDiscoverySettings autoDiscoverySettings,
      GeneralSettings generalSettings, PollSettings pollSettings, UdpSettings udpSettings,
      EMailSettings eMailSettings, LogMessagesSettings logMessagesSettings, AppSettings appSettings)
      : base(sender)
    {
      // Arguments are stored in the same order as the parameter list; swapping two groups of the
      // same type at the call site is not detected, though here every group has a distinct type.
      AutoDiscoverySettings = autoDiscoverySettings;
      GeneralSettings = generalSettings;
      PollSettings = pollSettings;
      UdpSettings = udpSettings;
      EMailSettings = eMailSettings;
      LogMessagesSettings = logMessagesSettings;
      AppSettings = appSettings;
    }

    /// <summary>
    /// Unlike the single-group changed messages, these setters are public, so a recipient can
    /// replace a group after construction. The messenger hands the same message object to each
    /// recipient, so later recipients see that change.
    /// </summary>
    public AutoDiscoverySettings AutoDiscoverySettings { get; set; }
    public GeneralSettings GeneralSettings { get; set; }
    public PollSettings PollSettings { get; set; }
    public UdpSettings UdpSettings { get; set; }
    public EMailSettings EMailSettings { get; set; }
    public LogMessagesSettings LogMessagesSettings { get; set; }
    public AppSettings AppSettings { get; set; }
  }

  public class UdpSettingsChangedMessage : MessageBase
  {
    public UdpSettingsChangedMessage(object sender, UdpSettings udpSettings)
      : base(sender)
    {
      // Mirrors the other single-group changed messages: the reference is kept as passed, and only
      // the constructor can set it.
      UdpSettings = udpSettings;
    }

    public UdpSettings UdpSettings { get; private set; }
  }
}
