using System.Runtime.InteropServices;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Configuration
{
    // The byte layout of the UDP packets in this file and in UDP_Response.cs is this project's own
    // definition, made from the fields the program reads and writes (the device's layout is not in
    // the repo). Every class is serialised by StructLayoutSerializer: fields in declaration order,
    // no padding, numbers in machine order (little-endian), text as zero-ended one-byte characters,
    // MAC addresses as twelve ASCII hex digits. IPv4 numbers in "ip_adress"-style fields carry the
    // first octet in the highest byte (Converter.IPAddress2Number). Requests go to UDP port 50266.

    /// <summary>
    /// Request to a device; request_type selects what it answers, port_number names the port (or
    /// a sub-command) the request is about.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Request
    {
        /// <summary>
        /// Longest switch name, location or contact text in a packet (one more byte ends it).
        /// </summary>
        public const int NAME_LEN = 50;

        /// <summary>
        /// The request types. Values the program sends as plain numbers: 1 state, 2/3 access check
        /// read/write, 4 port counters, 8 SFP info, 11/12 first/next MAC table page, 20 ping from
        /// the device, 28 clear industrial alarm, 30 basic configuration read by broadcast,
        /// 101 state part 2, 105 local log (the LL_Button value goes into port_number).
        /// </summary>
        public enum request_type_Type : ushort
        {
            Reset_Counter = 5,
            Clear_Events = 6,
            READ_CLI_Config = 13,
            WRITE_CLI_TO_FLASH = 14,
            Default_CLI_Config_V5 = 15,
            REQUEST_DOWNLOAD_LIFE = 9,
            p = REQUEST_DOWNLOAD_LIFE,
            REQUEST_ENABLE_DISABLE_COUNTER = 16,
            REQUEST_ROUTE_TABLE = 17,
            REQUEST_RESET_DEBUG_COUNTERS = 18,
            REQUEST_SET_ALL_COUNTERS_TO_FACTORY_DEFAULT = 19,
            REQUEST_REBOOT = 21,
            req_switch_info_diag = 22,
            req_meas_port_CableDiag = 23,
            REQT_GetPortInfo = 24,
            REQUEST_CONFIG_WRITE = 31,
            REQUEST_CONFIG_READ = 32,
            REQUEST_MRP_STATE = 40,
            OccMrpGet = REQUEST_MRP_STATE,
            REQUEST_TYPE_ACL = 41,
            OccAclGet = REQUEST_TYPE_ACL,
            REQUEST_STATE_HSR_PRP = 42,
            OccHSR_PRP_Get = REQUEST_STATE_HSR_PRP,
            UDP_REQUEST_TYPE_GET_LINK_AGGREGATION_STATE = 43,
            OccLAC_Get = UDP_REQUEST_TYPE_GET_LINK_AGGREGATION_STATE,
            OccSRLS_Get = 44,
            OccDHCP_Relay_Request_ = 45,
            // The editor's state dialogs: port_number holds the MSTP instance (255 = CIST) or the
            // port + 1 whose neighbours are asked for (0 = all).
            REQUEST_RSTP_STATE = 46,
            REQUEST_MSTP_STATE = 47,
            REQUEST_IGMP_STATE = 48,
            REQUEST_NEIGHBORS = 49,

            // Sub-commands of the local log request (105), sent in port_number; the reply's
            // local_log_command has the same bits set for the buttons that may be used next.
            LL_Button_refresh = 0x01,
            LL_Button_prev = 0x02,
            LL_Button_next = 0x04,
            LL_Button_deleteLog = 0x08
        }

        /// <summary>
        /// Answer types of the text (char info) replies, one per request above.
        /// </summary>
        public enum response_type_Type : byte
        {
            char_info_state = 50,
            ANSWT_GetPortInfo = 51,
            RESPONSE_MRP_STATE = 52,
            OccMrpGetResponse = RESPONSE_MRP_STATE,
            RESPONSE_TYPE_ACL = 53,
            OccAclGet_Response = RESPONSE_TYPE_ACL,
            RESPONSE_STATE_HSR_PRP = 54,
            OccHSR_PRP_Get_Response = RESPONSE_STATE_HSR_PRP,
            UDP_RESPONSE_TYPE_STATE_LINK_AGGREGATION = 55,
            OccLAC_Get_Response = UDP_RESPONSE_TYPE_STATE_LINK_AGGREGATION,
            ORG_SRLS_Get_Response = 56,
            OccDHCPRelayAnswer = 57,
            RESPONSE_RSTP_STATE = 58,
            RESPONSE_MSTP_STATE = 59,
            RESPONSE_IGMP_STATE = 60,
            RESPONSE_NEIGHBORS = 61
        }

        public ushort request_type;
        public byte port_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LEN + 1)]
        public byte[] Username = new byte[Cfg.LOGIN_NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LEN + 1)]
        public byte[] Password = new byte[Cfg.LOGIN_NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LONG_LEN + 1)]
        public byte[] Username_long = new byte[Cfg.LOGIN_NAME_LONG_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LONG_LEN + 1)]
        public byte[] Password_long = new byte[Cfg.LOGIN_NAME_LONG_LEN + 1];
        /// <summary>
        /// Target of a ping from the device, in the form Converter.GetIPAddress gives.
        /// </summary>
        public uint ping_ip_addr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ping_ipv6_addr = new byte[16];

        public string Ping_IPv6_Addr
        {
            get { return Converter.IPv6_2String(ping_ipv6_addr); }
            set { ping_ipv6_addr = Converter.IPv6_2Byte(value); }
        }
    }

    /// <summary>
    /// Basic configurator read request, broadcast to port 50266: request_type 30 asks every
    /// device, 32 only the one with MAC_Addr_ASCII.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Request_Config_Read_MAC : IUDP_Request
    {
        public ushort request_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];

        /// <summary>
        /// Reads in colon form, "" when no address is set; any separators are dropped on writing.
        /// </summary>
        public string MAC_Addr_ASCII
        {
            get { return Converter.MacAddrWithColon(Converter.ByteArr2String(mac_addr_ascii)); }
            set { mac_addr_ascii = Converter.String2Byte(Converter.MacAddrWithoutSeparator(value), Cfg.MAC_ADDR_BYTES_ASCII); }
        }
    }

    /// <summary>
    /// Basic configurator write request (request_type 31): the new settings for the device with
    /// MAC_Addr_ASCII, fields as in UDP_Response_Config.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Request_Config_Write : IUDP_Request
    {
        public ushort request_type;
        public ushort protocol_version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_name_text = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_location_text = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_contact_text = new byte[UDP_Request.NAME_LEN + 1];
        public byte dhcp_enable;
        public uint ip_adress;
        public uint ip_netmask;
        public uint ip_gateway;
        public byte trunk_port_number;
        public ushort mgmt_vlan_id;
        public byte ipv6_address_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_agent_ip = new byte[16];
        public byte ipv6_prefix_length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_gateway_ip = new byte[16];
        /// <summary>
        /// Protocol version 0xFFF4 on: 0 = IPv4 access on, 1 = off.
        /// </summary>
        public byte ipv4_mode;

        public string MAC_Addr_ASCII
        {
            get { return Converter.MacAddrWithColon(Converter.ByteArr2String(mac_addr_ascii)); }
            set { mac_addr_ascii = Converter.String2Byte(Converter.MacAddrWithoutSeparator(value), Cfg.MAC_ADDR_BYTES_ASCII); }
        }

        public string switch_name
        {
            get { return Converter.ByteArr2String(switch_name_text); }
            set { switch_name_text = Converter.String2Byte(value, UDP_Request.NAME_LEN); }
        }

        public string switch_location
        {
            get { return Converter.ByteArr2String(switch_location_text); }
            set { switch_location_text = Converter.String2Byte(value, UDP_Request.NAME_LEN); }
        }

        public string switch_contact
        {
            get { return Converter.ByteArr2String(switch_contact_text); }
            set { switch_contact_text = Converter.String2Byte(value, UDP_Request.NAME_LEN); }
        }

        public string IPv6IPAddress
        {
            get { return Converter.IPv6_2String(ipv6_agent_ip); }
            set { ipv6_agent_ip = Converter.IPv6_2Byte(value); }
        }

        public string IPv6GatewayIP
        {
            get { return Converter.IPv6_2String(ipv6_gateway_ip); }
            set { ipv6_gateway_ip = Converter.IPv6_2Byte(value); }
        }
    }
}
