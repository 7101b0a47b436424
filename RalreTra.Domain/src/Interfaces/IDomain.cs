using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Domain.Enums;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Interfaces
{
    /// <summary>
    /// Domain object enumerated by unique identifier.
    /// </summary>
    public interface IIdentifyableDomain
    {
        /// <summary>
        /// Key of the record; the entity classes set it from the database.
        /// </summary>
        int Id { get; set; }
    }

    /// <summary>
    /// Domain object containing information about creation and modification.
    /// </summary>
    public interface IModifyableDomain
    {
        DateTime DateCreated { get; set; }
        DateTime? DateModified { get; set; }
        string CreatedBy { get; set; }
        string ModifiedBy { get; set; }
        /// <summary>
        /// Not stored in the database; see ModifyableDomain.
        /// </summary>
        DeviceState State { get; set; }
    }

    /// <summary>
    /// Domain object that can be edited by end-user or not.
    /// </summary>
    public interface ISystemDomain
    {
        /// <summary>
        /// Identifies wether the domain object is a system domain or user generated value.
        /// </summary>
        bool IsSystemDomain { get; set; }
        /// <summary>
        /// State 'true' indicates that the user may edit or delete this domain object.
        /// </summary>
        bool Editable { get; set; }
    }

    /// <summary>
    /// Common shape for SNMP trap and controller messages, so they can be listed together.
    /// </summary>
    public interface ILogMessage
    {
        [DataMember]
        int Id { get; set; }
        [DataMember]
        string SenderIPAddress { get; set; }
        [DataMember]
        LogMessageType MessageType { get; set; }
        [DataMember]
        string TimeStamp { get; set; }
        /// <summary>
        /// Get-only here, so code using the interface cannot set Message; implementers may still
        /// add a setter.
        /// </summary>
        [DataMember]
        string Message { get; }
    }

    public interface IControllerMessagesDomain
    {
        /// <summary>
        /// IQueryable lets filters and paging run in the data store instead of in memory.
        /// </summary>
        IQueryable<ControllerMessage> ControllerMessages { get; }
    }

    public interface ISettingsDomain
    {
        /// <summary>
        /// Preconfigured devices and scheduled configurations, queried through the data store.
        /// </summary>
        IQueryable<PredefinedDevice> PredefinedDevices { get; }
        IQueryable<TimeScheduledConfiguration> TimeScheduledConfigurations { get; }
    }

    public interface ISnmpTrapDomain
    {
        /// <summary>
        /// Trap messages and the OID tree used to name them.
        /// </summary>
        IQueryable<SnmpTrapMessage> SnmpTrapMessages { get; }
        IQueryable<SnmpOID> SnmpOIDs { get; }
    }

    public interface ISwitchDomain
    {
        /// <summary>
        /// Switch entries, categories and switchlists, queried from the data store.
        /// </summary>
        IQueryable<SwitchlistObject> Switches { get; }
        IQueryable<Category> Categories { get; }
        IQueryable<SwitchList> SwitchLists { get; }
    }

    public interface ISyslogDomain
    {
        IQueryable<SyslogMessage> SyslogMessages { get; }
    }

    public interface IUserDomain
    {
        /// <summary>
        /// Users, roles, editor pages, ports, per-user switchlists and switch locks come from one
        /// store.
        /// </summary>
        IQueryable<User> Users { get; }
        IQueryable<Role> Roles { get; }
        IQueryable<DeviceEditorPage> DeviceEditorPages { get; }
        IQueryable<Port> Ports { get; }
        IQueryable<UserSwitchLists> UserSwitchLists { get; }
        IQueryable<SwitchLock> SwitchLocks { get; }
    }

    public interface IZeroTouchConfigDomain
    {
        /// <summary>
        /// Log of zero-touch configuration messages.
        /// </summary>
        IQueryable<ZeroTouchConfigMessage> ZeroTouchConfigMessages { get; }
    }
}
