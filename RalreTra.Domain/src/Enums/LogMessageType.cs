/*
 * Log message kinds for syslog, SNMP, zero-touch configuration and controller events; values run
 * from 0 in declaration order.
 */
namespace RalreTra.Domain.Enums
{
    public enum LogMessageType
    {
        Syslog,

        SNMPV1,

        SNMPV2,

        SNMPV3,

        ZeroTouchConfigNewDevice,

        ZeroTouchConfigStartingFirmwareUpdate,

        ZeroTouchConfigDeviceUpdate,

        ControllerSwitchIsOffline,

        ControllerFileImport,

        ControllerSettingsChanged,

        /// <summary>
        /// ControllerAutomaticUpdate (10) has no grouping alias below.
        /// </summary>
        ControllerAutomaticUpdate,

        // Names by which the log view groups the SNMP, zero-touch (DHCP) and controller messages.
        SnmpError = SNMPV1,
        SnmpWarning = SNMPV2,
        /// <summary>
        /// Each alias shares its member's value, for example SnmpInformation equals SNMPV3 (3), so
        /// ToString on such a value may return either name.
        /// </summary>
        SnmpInformation = SNMPV3,
        DhcpError = ZeroTouchConfigNewDevice,
        DhcpWarning = ZeroTouchConfigStartingFirmwareUpdate,
        DhcpInformation = ZeroTouchConfigDeviceUpdate,
        ControllerError = ControllerSwitchIsOffline,
        ControllerWarning = ControllerFileImport,
        ControllerInformation = ControllerSettingsChanged
    }
}
