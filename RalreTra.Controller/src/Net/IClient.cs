using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace RalreTra.Controller.Net
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Threading;

    using SnmpSharpNet;

    using RalreTra.Controller.Configuration;

    /// <summary>
    /// Data received event
    /// </summary>
    /// <param name="response"></param>
    public delegate void DataReceived(UDP_Response_Life_Packet response);

    /// <summary>
    /// SNMPv1 received event
    /// </summary>
    /// <param name="snmpv1Packet"></param>
    /// <param name="senderIP"></param>
    public delegate void SnmpV1PacketReceived(SnmpV1TrapPacket snmpv1Packet, IPAddress senderIP);

    /// <summary>
    /// SNMPv2 received event
    /// </summary>
    /// <param name="snmpv2Packet"></param>
    /// <param name="senderIP"></param>
    public delegate void SnmpV2PacketReceived(SnmpV2Packet snmpv2Packet, IPAddress senderIP);

    /// <summary>
    /// SNMPv3 received event
    /// </summary>
    /// <param name="snmpv3Packet"></param>
    /// <param name="senderIP"></param>
    public delegate void SnmpV3PacketReceived(SnmpV3Packet snmpv3Packet, IPAddress senderIP);

    /// <summary>
    /// The client interface defines the lowest level concepts, get and put and data.
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// TFTP Server is an IPAdress, for CleintServer it is a CnlrAgent IPAddress, for Client/Agent there will be no IPAddress
        /// </summary>
        IPAddress Server { get; set; }

        /// <summary>
        /// The directive for sending retries to do
        /// </summary>
        int RetriesSending { get; set; }

        /// <summary>
        /// The local release file image on UDP Upload
        /// </summary>
        string LocalFile { get; set; }

        /// <summary>
        /// Updatetime: ascii readable
        /// </summary>
        string Updatetime { get; set; }

        /// <summary>
        /// last error occurred
        /// </summary>
        string Error { get; }

        /// <summary>
        /// last operation succeded
        /// </summary>
        bool Success { get; }

        /// <summary>
        /// timer still pending
        /// </summary>
        bool Retry { get; }

        /// <summary>
        /// set this for the client context
        /// </summary>
        string CurrentFirmwareVersion { get; set; }

        /// <summary>
        /// Single action is not Universal but the last actively requesting client defines the port number
        /// </summary>
        bool SingleAction { get; set; }

        /// <summary>
        /// StatusMessageReceivedEvent is fired every time a message on status, successfull or error is fired
        /// </summary>
        event NetClientDataReceivedEventHandler.NetClientDataReceived StatusMessageReceivedEvent;

        /// <summary>
        /// Raises StatusMessageReceivedEvent
        /// </summary>
        /// <param name="args"></param>
        void OnStatusMessageReceived(NetClientDataReceivedEventArgs args);

        /// <summary>
        /// GetRequestCode: Argument parameter of the RemoteRequests enumeration
        /// </summary>
        /// <param name="remoteRequests"></param>
        void Get(RemoteRequests remoteRequests);

        /// <summary>
        /// Implements Get mode with local file as parameter and sets remote request mode
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="remoteRequests"></param>
        void Get(string localFile, RemoteRequests remoteRequests);

        /// <summary>
        /// Put request code: Argument parameter of the RemoteRequests enumeration
        /// </summary>
        /// <param name="remoteRequests"></param>
        /// <param name="cancellationToken"></param>
        void Put(RemoteRequests remoteRequests, CancellationTokenSource cancellationToken);

        /// <summary>
        /// Implements Put mode with local file as parameter and sets remote request mode
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="remoteRequests"></param>
        /// <param name="cancellationToken"></param>
        void Put(string localFile, RemoteRequests remoteRequests, CancellationTokenSource cancellationToken);

        /// <summary>
        /// Stops the client; shares the lifetime of the object that implements this interface.
        /// </summary>
        void Kill();
    }

    /// <summary>
    /// RemoteRequests: defines class of modes 
    /// </summary>
    public enum RemoteRequests
    {
        /// <summary>
        /// These members have no fixed numbers, so each one's value is its position; a new member
        /// must be added at the end, or every stored or sent value after it changes.
        /// </summary>
        GetCli,
        FirmwareGiga,
        FirmwareImg,
        FirmwareLinuxImg,
        FirmwareElse,
        Normal,
        GetCliAll,
        GetLocalLog,
        FileTransferScript,
        FileTransferCustomerReboot,
        FileTransferCustomerDefault,
        FileTransferCustomerNoDefault,
        FileTransferCustomerNoDefaultCfg,
        FileTransferMasterConfig,
        GetRebootCli,
        GetDefaultCli,
        GetScript,   // get Script File from Managed Device.-

        // Other names the callers (InteractSwitch, the main window's menus and its read worker) use for the same requests.
        Upload = Normal, none = Normal, GetCompleteCliConfig = Normal,
        FALSE = GetCli, changed_config = GetCli,
        all_config = GetCliAll, SetConfigAndReboot = GetCliAll,
        LocalLog = GetLocalLog, get_logging_logging_logging = GetLocalLog, GetLocalLogFile = GetLocalLog,
        RebootCliCfg = GetRebootCli, rebooted_config = GetRebootCli, GetRebootConfig = GetRebootCli,
        DefaultCliCfg = GetDefaultCli, default_config = GetDefaultCli, GetDefaultConfig = GetDefaultCli,
        ScriptFile = GetScript, read_script_files = GetScript, GetRebootScriptfile = GetScript,
        Configfile = FileTransferScript, Backup = FileTransferCustomerDefault,
        ImagNES = FirmwareGiga, ImagSW = FirmwareImg, Download = FirmwareElse
    }

    /// <summary>
    /// ReturnCodes: self expressive
    /// </summary>
    public enum ReturnCodes
    {
        /// <summary>
        /// InterfaceNotFound uses the number 10049, the Windows socket error for an address that is
        /// not available.
        /// </summary>
        Error = -1,
        Ok = 0,
        InterfaceNotFound = 10049,

        // Other names the callers use for the same results.
        WSAEADDRNOTAVAIL = InterfaceNotFound,
        NoInterfaceFound = InterfaceNotFound,
        Exception = Error
    }
}
