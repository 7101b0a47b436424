/*
 * Turns the raw UDP replies of managed devices into objects the rest of the program reads. Each
 * reply has a byte-exact class marked Sequential with Pack = 1, and its field order and ByValArray
 * sizes fix every offset. Most replies also have a companion class that takes the filled raw
 * object in its constructor. Some companions copy the header and decode fixed-width text and
 * address slots through Converter. Others keep the raw object and expose read-through properties,
 * slicing packed arrays into per-entry objects once at construction. Sliced values are a snapshot,
 * while read-through properties see later changes to the kept raw object.
 */
using System.Linq;
using System.Runtime.InteropServices;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Configuration
{
    // This project's own packet layout (see UDP_Request.cs). Every reply starts with vendor_value
    // (always Cfg.UDP_VENDOR_VALUE, 0x010A) and response_type. The _t classes are the bytes on the
    // wire; the classes without _t give the program's view of them. Replies longer than the bytes
    // a device sends are read as if filled with zeros.

    /// <summary>
    /// Bits of status_flags in the state reply (besides 0x01 DHCP relay configuration error,
    /// 0x02 state part 2 available, 0x10 new configuration refused for an unsafe password,
    /// 0x40 flashing firmware).
    /// </summary>
    public enum Status_Flags_Mask : uint
    {
        /// <summary>
        /// 0x0004 overlaps none of the other bits named above, so masking a status word with it
        /// isolates this one condition. The enum is uint while the reply's status_flags is ushort,
        /// so a cast is needed to compare them.
        /// </summary>
        MRP_ConfigurationError = 0x0004
    }

    public enum Status_flags : uint
    {
        /// <summary>
        /// 0x0008 is another lone bit next to 0x0004 above; a status word of 0x000C has both set.
        /// </summary>
        STATUS_LINK_AGGREGATION_CONFIG_ERROR = 0x0008
    }

    public static class Global_Device_Flags_values
    {
        /// <summary>
        /// A plain const rather than an enum member, so it compares with uint values without a
        /// cast; 0x0020 is a single bit.
        /// </summary>
        public const uint Global_Flags_zpacket_loss_config_deviation = 0x0020;
    }

    /// <summary>
    /// A MAC address as its six bytes.
    /// </summary>
    public class UDP_MAC_Addr
    {
        /// <summary>
        /// Six bytes in wire order when built by Split; nothing here checks the length, so an
        /// instance built by hand can hold any number of bytes.
        /// </summary>
        public byte[] Value;

        internal static UDP_MAC_Addr[] Split(byte[] raw)
        {
            // The count is raw.Length / 6 with integer division, so 14 bytes give two addresses
            // (bytes 0-5 and 6-11) and the last two bytes are dropped. An empty array gives an
            // empty result, and a null one throws on raw.Length. Skip/Take gives each address its
            // own new array, so changing it does not touch raw.
            return Enumerable.Range(0, raw.Length / 6).Select(i => new UDP_MAC_Addr { Value = raw.Skip(i * 6).Take(6).ToArray() }).ToArray();
        }
    }

    /// <summary>
    /// Reply header only; also what the access check, CLI config and alarm requests get back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_t
    {
        /// <summary>
        /// With Pack = 1 the header is exactly three bytes, with no padding: vendor_value at
        /// offsets 0-1 and response_type at offset 2. Every reply class below starts with the same
        /// two fields, so any reply's first three bytes line up with this class.
        /// </summary>
        public ushort vendor_value;
        public byte response_type;
    }

    public class UDP_Response
    {
        /// <summary>
        /// Reply types of a ping from the device (request 20).
        /// </summary>
        public enum response_type_Type : byte
        {
            /// <summary>
            /// A response_type byte can be cast to this enum. Only 24 and 25 have names; other
            /// bytes cast without error but match neither.
            /// </summary>
            Response_Ping_OK = 24,
            Response_Ping_Timeout = 25
        }

        public ushort vendor_value;
        public byte response_type;

        /// <summary>
        /// Copies the two header fields out of the raw object, so later changes to response do not
        /// show here.
        /// </summary>
        public UDP_Response(UDP_Response_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
        }
    }

    /// <summary>
    /// Life packet (response type 9): what a device sends to port 50268 (50222 when new) after a
    /// discovery broadcast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_Life_Packet_t
    {
        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// status_flags follows the three header bytes at offset 3, and ip_address follows at
        /// offset 5. Pack = 1 leaves the uint on an odd offset instead of padding it.
        /// </summary>
        public ushort status_flags;
        public uint ip_address;
        /// <summary>
        /// Each text slot is its declared length plus one byte. The field initializers give an
        /// instance built in code arrays of the same length the marshaler uses.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] next_mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_name = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFG_MGMT_SW_VERSION_LEN + 1)]
        public byte[] switch_sw_version = new byte[Cfg.CFG_MGMT_SW_VERSION_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFGGBEZLEN + 1)]
        public byte[] switch_descr = new byte[Cfg.CFGGBEZLEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_location = new byte[UDP_Request.NAME_LEN + 1];
        public ushort switch_type;
        public byte mgmt_hw_version;
        public uint system_up_time;
        public byte mac_state;
        /// <summary>
        /// temp_min is signed and temp_max unsigned, so the bytes 0xFF 0xFF read as -1 in temp_min
        /// but 65535 in temp_max; temperature is signed as well.
        /// </summary>
        public short temp_min;
        public ushort temp_max;
        public short temperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_ERZ_NR_LENGHT + 1)]
        public byte[] erz_nr = new byte[Cfg.UDP_ERZ_NR_LENGHT + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_LFD_NR_LENGHT + 1)]
        public byte[] lfd_nr = new byte[Cfg.UDP_LFD_NR_LENGHT + 1];
        /// <summary>
        /// Raw 16-byte IPv6 addresses; they become text only through the wrapper's IPv6 properties.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_address = new byte[16];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_link_lokal_address = new byte[16];
        public byte fw_request_type;
        public byte fw_familie;
    }

    public class UDP_Response_Life_Packet
    {
        /// <summary>
        /// The raw packet stays the source for every property except IPAddress, so each getter
        /// decodes again on every call instead of caching.
        /// </summary>
        private readonly UDP_Response_Life_Packet_t p;

        public UDP_Response_Life_Packet(UDP_Response_Life_Packet_t packet)
        {
            p = packet;
            // IPAddress is decoded once, here, from ip_address. A later assignment to IPAddress
            // changes only this string and leaves p.ip_address as received.
            IPAddress = Converter.IPAddress2String(packet.ip_address);
        }

        /// <summary>
        /// Sender's IPv4 address; "0.0.0.0" in the packet is replaced by the address it came from.
        /// </summary>
        public string IPAddress { get; set; }
        public ushort vendor_value => p.vendor_value;
        public byte response_type => p.response_type;
        public ushort Status_Flags => p.status_flags;
        /// <summary>
        /// The ASCII MAC slot is first cut to a string by ByteArr2String and only then given colons
        /// by MacAddrWithColon; Next_MAC_Addr goes through the same two steps.
        /// </summary>
        public string MAC_Addr_ASCII => Converter.MacAddrWithColon(Converter.ByteArr2String(p.mac_addr_ascii));
        public string Next_MAC_Addr => Converter.MacAddrWithColon(Converter.ByteArr2String(p.next_mac_addr_ascii));
        public string Switch_name => Converter.ByteArr2String(p.switch_name);
        public string Switch_sw_version => Converter.ByteArr2String(p.switch_sw_version);
        public string Switch_descr => Converter.ByteArr2String(p.switch_descr);
        public string Switch_location => Converter.ByteArr2String(p.switch_location);
        public ushort Switch_type => p.switch_type;
        public byte Mgmt_hw_version => p.mgmt_hw_version;
        public uint System_up_time => p.system_up_time;
        public byte Mac_State => p.mac_state;
        public short Temp_Min => p.temp_min;
        public ushort Temp_Max => p.temp_max;
        public short Temperature => p.temperature;
        public string Erz_Nr => Converter.ByteArr2String(p.erz_nr);
        public string Lfd_Nr => Converter.ByteArr2String(p.lfd_nr);
        public string IPv6_Address => Converter.IPv6_2String(p.ipv6_address);
        public string IPv6_Link_Lokal_Address => Converter.IPv6_2String(p.ipv6_link_lokal_address);
        public byte fw_request_type => p.fw_request_type;
        public byte fw_familie => p.fw_familie;
    }

    /// <summary>
    /// Version state reply (response type 3) to the state request (1, also ping 20 with reply
    /// 24/25, counter reset 5 and event clear 6). Per-port arrays hold Cfg.NUM_PORTS_MAX entries,
    /// index = port number; the MAC addresses learnt on a port come three per port.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_State_t
    {
        /// <summary>
        /// Constants take no bytes in the marshaled layout; they only size the per-port arrays
        /// below. Those arrays must keep their order, because every later offset follows from it.
        /// </summary>
        private const int Ports = Cfg.NUM_PORTS_MAX;
        private const int Macs = Cfg.NUM_PORTSECURITY_ADDRESSES;

        /// <summary>
        /// Same three-byte header and status_flags at offset 3 as the life packet, but here
        /// switch_name follows directly, with no IP address in between.
        /// </summary>
        public ushort vendor_value;
        public byte response_type;
        public ushort status_flags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_name = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFG_MGMT_SW_VERSION_LEN + 1)]
        public byte[] switch_sw_version = new byte[Cfg.CFG_MGMT_SW_VERSION_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFGGBEZLEN + 1)]
        public byte[] switch_descr = new byte[Cfg.CFGGBEZLEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_location = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        public ushort switch_type;
        public byte mgmt_hw_version;
        public byte mac_state;
        public ushort alarms_pending;
        public byte rstp_state;
        public byte mmc_state;
        public byte poe_state;
        public uint system_up_time;
        public short temperature;
        public byte temperature_state;
        /// <summary>
        /// One entry per port up to Cfg.NUM_PORTS_MAX, indexed by port number. As a ushort array it
        /// takes two bytes per port, so forwarding_state begins 2 * Ports bytes later.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] port_state = new ushort[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] forwarding_state = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] security_mode = new ushort[Ports];
        /// <summary>
        /// A flat block of Ports * Macs addresses, six bytes each, laid out port after port;
        /// UDP_Response_State cuts it back into a per-port jagged array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports * Macs * 6)]
        public byte[] sec_mac_addr = new byte[Ports * Macs * 6];
        /// <summary>
        /// One status byte per learnt address, in the same port-major order as sec_mac_addr, so
        /// status k of port p sits at index p * Macs + k.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports * Macs)]
        public byte[] sec_mac_addr_status = new byte[Ports * Macs];
        /// <summary>
        /// One six-byte address per port, laid out port after port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports * 6)]
        public byte[] fail_mac_addr = new byte[Ports * 6];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] mac_addr_overflow = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] active_vlan_id = new ushort[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] active_voice_vlan_id = new ushort[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] active_vlan_id_state = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] poe_setup = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] poe_power_limit = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] port_poe_voltage = new byte[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] port_poe_power = new ushort[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] port_poe_power_class = new byte[Ports];
        /// <summary>
        /// The PoE input totals follow all the per-port arrays, so their offset depends on
        /// Cfg.NUM_PORTS_MAX.
        /// </summary>
        public uint input_poe_power;
        public ushort input_poe_voltage;
        public byte poe_input_voltage_state;
        public byte industrial_alarm_1_state;
        /// <summary>
        /// IPv4 address kept as a raw uint; the wrapper passes it through without turning it into
        /// text.
        /// </summary>
        public uint industrial_alarm_1_remote_ip;
        public uint industrial_alarm_1_remote_time;
        public byte industrial_alarm_2_state;
        public uint industrial_alarm_2_remote_ip;
        public uint industrial_alarm_2_remote_time;
        public byte func_input_state;
        /// <summary>
        /// Each server status byte is followed by a four-byte time, so with Pack = 1 every pair
        /// spans five bytes.
        /// </summary>
        public byte auth_server_1_status;
        public uint auth_server_1_time_since_last_req;
        public byte auth_server_2_status;
        public uint auth_server_2_time_since_last_req;
        public byte acc_server_1_status;
        public uint acc_server_1_time_since_last_req;
        public byte acc_server_2_status;
        public uint acc_server_2_time_since_last_req;
        public byte mgmt_server_1_status;
        public uint mgmt_server_1_time_since_last_req;
        public byte mgmt_server_2_status;
        public uint mgmt_server_2_time_since_last_req;
    }

    /// <summary>
    /// The three 802.1X/port security states of the MAC addresses learnt on one port.
    /// </summary>
    public class UDP_Sec_MAC_Addr_Status
    {
        /// <summary>
        /// Holds the slice for one port: its length is Cfg.NUM_PORTSECURITY_ADDRESSES, and index k
        /// matches address k of the same port in sec_mac_addr.
        /// </summary>
        public byte[] Security_MAC_Addr_Status;
    }

    public class UDP_Response_State
    {
        /// <summary>
        /// Kept so the scalar and array properties read straight through; the three MAC collections
        /// are instead built once in the constructor.
        /// </summary>
        private readonly UDP_Response_State_t s;

        public UDP_Response_State(UDP_Response_State_t state)
        {
            s = state;
            // fail_mac_addr is Ports * 6 bytes, an exact multiple of six, so Split returns exactly
            // one address per port, indexed by port.
            fail_mac_addr = UDP_MAC_Addr.Split(state.fail_mac_addr);
            // Port p's addresses start at byte p * Macs * 6 and span Macs * 6 bytes. With three
            // addresses per port, port 2 starts at byte 36 and takes 18 bytes, which Split turns
            // into three addresses. The outer index is the port number.
            sec_mac_addr = Enumerable.Range(0, Cfg.NUM_PORTS_MAX)
                .Select(port => UDP_MAC_Addr.Split(state.sec_mac_addr.Skip(port * Cfg.NUM_PORTSECURITY_ADDRESSES * 6).Take(Cfg.NUM_PORTSECURITY_ADDRESSES * 6).ToArray())).ToArray();
            // Same port-major slicing at one byte per address; with three per port, port 2 takes
            // status bytes 6, 7 and 8.
            sec_mac_addr_status = Enumerable.Range(0, Cfg.NUM_PORTS_MAX)
                .Select(port => new UDP_Sec_MAC_Addr_Status { Security_MAC_Addr_Status = state.sec_mac_addr_status.Skip(port * Cfg.NUM_PORTSECURITY_ADDRESSES).Take(Cfg.NUM_PORTSECURITY_ADDRESSES).ToArray() }).ToArray();
        }

        public ushort vendor_value => s.vendor_value;
        public byte response_type => s.response_type;
        public ushort status_flags => s.status_flags;
        public string switch_name => Converter.ByteArr2String(s.switch_name);
        public string switch_sw_version => Converter.ByteArr2String(s.switch_sw_version);
        public string switch_descr => Converter.ByteArr2String(s.switch_descr);
        public string switch_location => Converter.ByteArr2String(s.switch_location);
        public string MAC_Addr_ASCII => Converter.MacAddrWithColon(Converter.ByteArr2String(s.mac_addr_ascii));
        public ushort switch_type => s.switch_type;
        public byte mgmt_hw_version => s.mgmt_hw_version;
        public byte mac_state => s.mac_state;
        public ushort alarms_pending => s.alarms_pending;
        public byte rstp_state => s.rstp_state;
        public byte mmc_state => s.mmc_state;
        public byte poe_state => s.poe_state;
        public uint system_up_time => s.system_up_time;
        public short temperature => s.temperature;
        public byte temperature_state => s.temperature_state;
        /// <summary>
        /// Array properties hand out the raw packet's own arrays, not copies, so a caller writing
        /// into them changes what every later read sees.
        /// </summary>
        public ushort[] port_state => s.port_state;
        public byte[] forwarding_state => s.forwarding_state;
        public ushort[] security_mode => s.security_mode;
        /// <summary>
        /// These three are fixed at construction and do not follow later changes to the raw arrays.
        /// KnownMacAddresses builds on sec_mac_addr: it drops all-zero addresses and writes the
        /// rest as uppercase hex pairs joined by colons, so bytes 02 00 00 00 00 01 become
        /// "02:00:00:00:00:01". A port with none keeps an empty array, so the outer index stays the
        /// port number. It is rebuilt on each access.
        /// </summary>
        public UDP_MAC_Addr[][] sec_mac_addr { get; }
        public UDP_Sec_MAC_Addr_Status[] sec_mac_addr_status { get; }
        public UDP_MAC_Addr[] fail_mac_addr { get; }
        public byte[] mac_addr_overflow => s.mac_addr_overflow;
        public ushort[] active_vlan_id => s.active_vlan_id;
        public ushort[] active_voice_vlan_id => s.active_voice_vlan_id;
        public byte[] active_vlan_id_state => s.active_vlan_id_state;
        public byte[] poe_setup => s.poe_setup;
        public byte[] poe_power_limit => s.poe_power_limit;
        public byte[] port_poe_voltage => s.port_poe_voltage;
        public ushort[] port_poe_power => s.port_poe_power;
        public byte[] port_poe_power_class => s.port_poe_power_class;
        public uint input_poe_power => s.input_poe_power;
        public ushort input_poe_voltage => s.input_poe_voltage;
        public byte poe_input_voltage_state => s.poe_input_voltage_state;
        public byte industrial_alarm_1_state => s.industrial_alarm_1_state;
        public uint industrial_alarm_1_remote_ip => s.industrial_alarm_1_remote_ip;
        public uint industrial_alarm_1_remote_time => s.industrial_alarm_1_remote_time;
        public byte industrial_alarm_2_state => s.industrial_alarm_2_state;
        public uint industrial_alarm_2_remote_ip => s.industrial_alarm_2_remote_ip;
        public uint industrial_alarm_2_remote_time => s.industrial_alarm_2_remote_time;
        public byte func_input_state => s.func_input_state;
        public byte auth_server_1_status => s.auth_server_1_status;
        public uint auth_server_1_time_since_last_req => s.auth_server_1_time_since_last_req;
        public byte auth_server_2_status => s.auth_server_2_status;
        public uint auth_server_2_time_since_last_req => s.auth_server_2_time_since_last_req;
        public byte acc_server_1_status => s.acc_server_1_status;
        public uint acc_server_1_time_since_last_req => s.acc_server_1_time_since_last_req;
        public byte acc_server_2_status => s.acc_server_2_status;
        public uint acc_server_2_time_since_last_req => s.acc_server_2_time_since_last_req;
        public byte mgmt_server_1_status => s.mgmt_server_1_status;
        public uint mgmt_server_1_time_since_last_req => s.mgmt_server_1_time_since_last_req;
        public byte mgmt_server_2_status => s.mgmt_server_2_status;
        public uint mgmt_server_2_time_since_last_req => s.mgmt_server_2_time_since_last_req;

        /// <summary>
        /// Per port the learnt MAC addresses that are set, in colon form.
        /// </summary>
        public string[][] KnownMacAddresses => sec_mac_addr
            .Select(port => port.Where(mac => mac.Value.Any(b => b != 0)).Select(mac => string.Join(":", mac.Value.Select(b => b.ToString("X2")))).ToArray()).ToArray();
    }

    /// <summary>
    /// Date and time of a firmware update the device has scheduled (zero year: none).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Sntp_Upgrade_Time_t
    {
        /// <summary>
        /// Six bytes with Pack = 1: a two-byte year, then one byte each for month, day, hour and
        /// minute.
        /// </summary>
        public ushort year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;

        /// <summary>
        /// A zero year gives an empty string. Otherwise the fields are zero-padded, so year 123,
        /// month 4, day 5, hour 6 and minute 7 give "0123-04-05 06:07". No field is range-checked,
        /// so a month of 13 prints as 13.
        /// </summary>
        public string update_time => year == 0 ? string.Empty : string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}", year, month, day, hour, minute);
    }

    /// <summary>
    /// State reply part 2 (response type 40) to request 101, asked for when the state reply
    /// sets status flag 0x02. The program reads it directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_State_2_t
    {
        /// <summary>
        /// Constants, not fields: they size the arrays below without adding bytes to the layout.
        /// </summary>
        private const int Ports = Cfg.NUM_PORTS_MAX;
        private const int Tacplus = Cfg.TACPLUS_SERVER_ENTRIES;
        private const int Version = Cfg.SOFTWARE_VERSION_MAX_LENGTH;
        /// <summary>
        /// Each function-input name slot is the maximum name length plus one byte, and the slots
        /// lie back to back in io_function_input_names.
        /// </summary>
        private const int InputName = Cfg.MAX_FUNKTION_INPUT_NAME_LEN + 1;

        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// The IPv4 address as a raw uint at offset 3, right after the header; no property of this
        /// class decodes it.
        /// </summary>
        public uint IPv4_Adress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_SERIES_NO_LENGHT + 1)]
        public byte[] series_no = new byte[Cfg.UDP_SERIES_NO_LENGHT + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] device_mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII + 1)]
        public byte[] mc_mac_addr_ascii = new byte[Cfg.MAC_ADDR_BYTES_ASCII + 1];
        public uint TotalBoots;
        public byte mgmt_hw_sub_version;
        public byte tp_head_position;
        /// <summary>
        /// update_time on this object gives the scheduled update as text, or an empty string when
        /// the year is zero.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public UDP_Sntp_Upgrade_Time_t sntp_upgrade_time = new UDP_Sntp_Upgrade_Time_t();
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Version)]
        public byte[] upgrade_version_name = new byte[Version];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_address = new byte[16];
        /// <summary>
        /// A flag byte beside the address; the IPv6Address property decodes the 16 bytes whether or
        /// not this flag is set.
        /// </summary>
        public byte ipv6_address_inserted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_local_link_address = new byte[16];
        public byte ipv6_local_link_address_inserted;
        public byte local_log_state;
        public ushort Local_log_messages_count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] contact = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] domain_name = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_REDUNDANCY_SETUP_LENGTH)]
        public byte[] redundancy_setup = new byte[Cfg.UDP_REDUNDANCY_SETUP_LENGTH];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.STAT_CNTR_DESCR_LEN)]
        public byte[] statistic_counter_description = new byte[Cfg.STAT_CNTR_DESCR_LEN];
        public uint Statistic_counter_value;
        public ushort Input_poe_power_watt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public ushort[] Port_Poe_Power_Watt = new ushort[Ports];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Ports)]
        public byte[] port_poe_pairs = new byte[Ports];
        public uint customer_default_config_checksum;
        public uint customer_default_config_size;
        public uint customer_reboot_config_checksum;
        public uint customer_reboot_config_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Version)]
        public byte[] mc_fw_version = new byte[Version];
        public byte boot_partition_running;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Version)]
        public byte[] firmware_version_backup = new byte[Version];
        public uint cli_script_len;
        public uint cli_script_checksum;
        public byte io_function_input_1_state;
        public byte io_function_input_2_state;
        public byte io_function_input_3_state;
        public byte io_function_input_4_state;
        /// <summary>
        /// Holds Cfg.IO_MODULE_FUNCTION_INPUT_COUNT slots of InputName bytes each; InputNameAt
        /// reads slot k from byte k * InputName.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.IO_MODULE_FUNCTION_INPUT_COUNT * InputName)]
        public byte[] io_function_input_names = new byte[Cfg.IO_MODULE_FUNCTION_INPUT_COUNT * InputName];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] industrial_alarm_1_remote_ipv6 = new byte[16];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] industrial_alarm_2_remote_ipv6 = new byte[16];
        /// <summary>
        /// Servers 3 and 4 follow the same byte-then-uint pattern as servers 1 and 2 in the version
        /// state reply, five bytes per pair.
        /// </summary>
        public byte auth_server_3_status;
        public uint Auth_Server_3_Time_Since_Last_Req;
        public byte auth_server_4_status;
        public uint Auth_Server_4_Time_Since_Last_Req;
        public byte acc_server_3_status;
        public uint Acc_Server_3_Time_Since_Last_Req;
        public byte acc_server_4_status;
        public uint Acc_Server_4_Time_Since_Last_Req;
        public byte mgmt_server_3_status;
        public uint Mgmt_Server_3_Time_Since_Last_Req;
        public byte mgmt_server_4_status;
        public uint Mgmt_Server_4_Time_Since_Last_Req;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public byte[] tacplus_authen_server_status = new byte[Tacplus];
        /// <summary>
        /// One uint per entry, so the time arrays take four bytes per entry while the status arrays
        /// between them take one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public uint[] Tacplus_authen_server_time_last_req = new uint[Tacplus];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public byte[] tacplus_author_server_status = new byte[Tacplus];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public uint[] Tacplus_author_server_time_last_req = new uint[Tacplus];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public byte[] tacplus_acct_server_status = new byte[Tacplus];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Tacplus)]
        public uint[] Tacplus_acct_server_time_last_req = new uint[Tacplus];

        /// <summary>
        /// This reply has no wrapper class, so the text helpers sit on the raw class itself, and
        /// each call decodes afresh from the arrays.
        /// </summary>
        public string SeriesNo => Converter.ByteArr2String(series_no);
        public string DeviceMacAddrAscii => Converter.MacAddrWithColon(Converter.ByteArr2String(device_mac_addr_ascii));
        public string McMacAddrAscii => Converter.MacAddrWithColon(Converter.ByteArr2String(mc_mac_addr_ascii));
        public string IPv6Address => Converter.IPv6_2String(ipv6_address);
        public string IPv6LocalLinkAddress => Converter.IPv6_2String(ipv6_local_link_address);
        public string Contact => Converter.ByteArr2String(contact);
        public string Domain_name => Converter.ByteArr2String(domain_name);
        public string Redundancy_setup => Converter.ByteArr2String(redundancy_setup);
        public string Statistic_counter_description => Converter.ByteArr2String(statistic_counter_description);
        /// <summary>
        /// Checksums are shown as eight uppercase hex digits and sizes in decimal; a checksum of
        /// 0x1A2B reads "00001A2B".
        /// </summary>
        public string CustomerDefaultConfigChecksum => customer_default_config_checksum.ToString("X8");
        public string CustomerDefaultConfigSize => customer_default_config_size.ToString();
        public string CustomerRebootConfigChecksum => customer_reboot_config_checksum.ToString("X8");
        public string CustomerRebootConfigSize => customer_reboot_config_size.ToString();
        public string MC_FW_Version => Converter.ByteArr2String(mc_fw_version);
        public string Firmware_Version_Backup => Converter.ByteArr2String(firmware_version_backup);
        public string Cli_Script_Len => cli_script_len.ToString();
        public string Cli_Script_Checksum => cli_script_checksum.ToString("X8");
        public string IoFunktionInput1Name => InputNameAt(0);
        public string IoFunktionInput2Name => InputNameAt(1);
        public string IoFunktionInput3Name => InputNameAt(2);
        public string IoFunktionInput4Name => InputNameAt(3);
        public string IndustrialAlarm1RemoteIPv6 => Converter.IPv6_2String(industrial_alarm_1_remote_ipv6);
        public string IndustrialAlarm2RemoteIPv6 => Converter.IPv6_2String(industrial_alarm_2_remote_ipv6);

        private string InputNameAt(int input)
        {
            // Slot input starts at input * InputName and spans InputName bytes; with InputName at
            // 17, input 2 covers bytes 34-50. Skip and Take do not throw past the end, so an index
            // beyond the array yields an empty slice rather than an exception.
            return Converter.ByteArr2String(io_function_input_names.Skip(input * InputName).Take(InputName).ToArray());
        }
    }

    /// <summary>
    /// Text reply of a diagnosis request (cable test, port info, MRP/ACL/HSR-PRP/LAG/DHCP relay
    /// state); response_type is the one named with the request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_CharInfo_State_t
    {
        /// <summary>
        /// With the three header bytes, the whole reply is 2003 bytes.
        /// </summary>
        public const int TEXT_LEN = 2000;

        public ushort vendor_value;
        public byte response_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXT_LEN)]
        public byte[] text = new byte[TEXT_LEN];
    }

    public class UDP_CharInfo_State
    {
        public ushort vendor_value;
        public byte response_type;
        public string text;

        /// <summary>
        /// Copies the header and decodes the text once, so the object keeps no reference to the raw
        /// reply.
        /// </summary>
        public UDP_CharInfo_State(UDP_CharInfo_State_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
            text = Converter.ByteArr2String(response.text);
        }
    }

    /// <summary>
    /// SFP module information of one port (response type 16): Cfg.UDP_SPF_NUMBERS pairs of
    /// description and value text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_SFP_Info_Values_t
    {
        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// Descriptions and values are two separate packed tables, not interleaved pairs. Entry i's
        /// description starts at i * Cfg.UDP_SPF_DESCR_LEN in descr, and its value starts at i *
        /// Cfg.UDP_SPF_VALUES_LEN in values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_SPF_NUMBERS * Cfg.UDP_SPF_DESCR_LEN)]
        public byte[] descr = new byte[Cfg.UDP_SPF_NUMBERS * Cfg.UDP_SPF_DESCR_LEN];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_SPF_NUMBERS * Cfg.UDP_SPF_VALUES_LEN)]
        public byte[] values = new byte[Cfg.UDP_SPF_NUMBERS * Cfg.UDP_SPF_VALUES_LEN];
    }

    public class UDP_SFP_Info_Value
    {
        public string Descr_string;
        public string Value_string;
    }

    public class UDP_SFP_Info_Values
    {
        public ushort vendor_value;
        public byte response_type;
        public UDP_SFP_Info_Value[] SFP_Info_Values;

        public UDP_SFP_Info_Values(UDP_SFP_Info_Values_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
            // Slices both tables at the same index, so entry i of the result always joins
            // description i with value i; each slice is turned into text separately.
            SFP_Info_Values = Enumerable.Range(0, Cfg.UDP_SPF_NUMBERS).Select(i => new UDP_SFP_Info_Value
            {
                Descr_string = Converter.ByteArr2String(response.descr.Skip(i * Cfg.UDP_SPF_DESCR_LEN).Take(Cfg.UDP_SPF_DESCR_LEN).ToArray()),
                Value_string = Converter.ByteArr2String(response.values.Skip(i * Cfg.UDP_SPF_VALUES_LEN).Take(Cfg.UDP_SPF_VALUES_LEN).ToArray())
            }).ToArray();
        }
    }

    /// <summary>
    /// Statistic counters of one port (response type 15): Cfg.UDP_COUNTER_NUMBERS described
    /// values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Counter_Values_t
    {
        public ushort vendor_value;
        public byte response_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_COUNTER_NUMBERS * Cfg.UDP_COUNTER_DESCR_LEN)]
        public byte[] descr = new byte[Cfg.UDP_COUNTER_NUMBERS * Cfg.UDP_COUNTER_DESCR_LEN];
        /// <summary>
        /// Values are uint, four bytes each, one per description slot; index i here belongs to
        /// description i.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_COUNTER_NUMBERS)]
        public uint[] values = new uint[Cfg.UDP_COUNTER_NUMBERS];
    }

    public class UDP_Counter_Value
    {
        public string Descr_string;
        public uint Value;
    }

    public class UDP_Counter_Values
    {
        public ushort vendor_value;
        public byte response_type;
        public UDP_Counter_Value[] Counter_Values;

        public UDP_Counter_Values(UDP_Counter_Values_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
            // Entry i takes description slice i and values[i] directly, so the result has exactly
            // Cfg.UDP_COUNTER_NUMBERS entries.
            Counter_Values = Enumerable.Range(0, Cfg.UDP_COUNTER_NUMBERS).Select(i => new UDP_Counter_Value
            {
                Descr_string = Converter.ByteArr2String(response.descr.Skip(i * Cfg.UDP_COUNTER_DESCR_LEN).Take(Cfg.UDP_COUNTER_DESCR_LEN).ToArray()),
                Value = response.values[i]
            }).ToArray();
        }
    }

    /// <summary>
    /// One page of the device's local log (response type 42). local_log_command: bits 0x01-0x08
    /// the usable buttons (UDP_Request LL_Button_*), 0x20 more text follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_LocalLog_t
    {
        /// <summary>
        /// The three header bytes, one command byte and this text make 1904 bytes.
        /// </summary>
        public const int TEXT_LEN = 1900;

        public ushort vendor_value;
        public byte response_type;
        public byte local_log_command;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXT_LEN)]
        public byte[] text = new byte[TEXT_LEN];
    }

    public class UDP_LocalLog
    {
        public ushort vendor_value;
        public byte response_type;
        public byte local_log_command;
        public string text;

        public UDP_LocalLog(UDP_LocalLog_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
            // The command byte is copied unchanged; nothing here tests its button or more-text
            // bits.
            local_log_command = response.local_log_command;
            text = Converter.ByteArr2String(response.text);
        }
    }

    /// <summary>
    /// One page of the MAC address table (response type 19, or 20 when address learning is off):
    /// Cfg.UDP_MAC_Table_NUMBERS entries, an all-zero address ends the table.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_MAC_Table_Values_t
    {
        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// Three parallel tables in order: all addresses, then all VLAN ids, then all logic ports.
        /// Entry i is spread across the three at index i.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_MAC_Table_NUMBERS * 6)]
        public byte[] mac_addr = new byte[Cfg.UDP_MAC_Table_NUMBERS * 6];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_MAC_Table_NUMBERS)]
        public ushort[] vlan_id = new ushort[Cfg.UDP_MAC_Table_NUMBERS];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_MAC_Table_NUMBERS)]
        public byte[] logic_port = new byte[Cfg.UDP_MAC_Table_NUMBERS];
    }

    public struct MAC_Table_t
    {
        /// <summary>
        /// A struct holding a class reference, so copying a MAC_Table_t shares the same
        /// UDP_MAC_Addr object.
        /// </summary>
        public UDP_MAC_Addr mac_addr;
        public ushort vlan_id;
        public byte logic_port;
    }

    public class UDP_MAC_Table_Values
    {
        public ushort vendor_value;
        public byte response_type;
        public MAC_Table_t[] MAC_Table_Values;

        public UDP_MAC_Table_Values(UDP_MAC_Table_Values_t response)
        {
            vendor_value = response.vendor_value;
            response_type = response.response_type;
            // mac_addr is exactly NUMBERS * 6 bytes, so Split yields NUMBERS addresses, one for
            // each index of vlan_id and logic_port.
            UDP_MAC_Addr[] macs = UDP_MAC_Addr.Split(response.mac_addr);
            // Every slot is kept, including the all-zero terminator and whatever follows it;
            // stopping at the end of the table is left to the code reading MAC_Table_Values.
            MAC_Table_Values = macs.Select((mac, i) => new MAC_Table_t { mac_addr = mac, vlan_id = response.vlan_id[i], logic_port = response.logic_port[i] }).ToArray();
        }
    }

    /// <summary>
    /// Syslog message of a device, sent to port 514.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Syslog_t
    {
        /// <summary>
        /// With the three header bytes, the whole message is 1027 bytes.
        /// </summary>
        public const int TEXT_LEN = 1024;

        public ushort vendor_value;
        public byte response_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXT_LEN)]
        public byte[] text = new byte[TEXT_LEN];
    }

    public class UDP_Syslog
    {
        public ushort vendor_value;
        public byte response_type;
        public string Message;
        /// <summary>
        /// The constructor leaves SenderIPAddress null; it holds a value only once it is assigned
        /// after construction.
        /// </summary>
        public string SenderIPAddress;

        public UDP_Syslog(UDP_Syslog_t syslog)
        {
            vendor_value = syslog.vendor_value;
            response_type = syslog.response_type;
            // The message is decoded once from the text slot, and the raw syslog object is not
            // kept.
            Message = Converter.ByteArr2String(syslog.text);
        }
    }

    /// <summary>
    /// Basic configurator reply (response type 35) to the config read (30/32) and write (31)
    /// broadcasts. Devices of protocol version 0xFFF2 send the first 356 bytes, 0xFFF3 adds the
    /// IPv6 part (407 bytes), 0xFFF4 the IPv4 access mode (408 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_Config
    {
        public enum response_type_Type : byte
        {
            UDP_RESPONSE_TYPE_NEXCON_CONFIG = 35,
            /// <summary>
            /// Request_Succeded is a second name for 35, and Requsest_Succeded_PW_NOT_Default a
            /// second name for 36. With duplicate values Enum.ToString may return either name, so
            /// compare by value rather than by name text.
            /// </summary>
            Request_Succeded = UDP_RESPONSE_TYPE_NEXCON_CONFIG,
            UDP_RESPONSE_TYPE_NEXCON_PASSWORD_NOT_DEFAULT = 36,
            Requsest_Succeded_PW_NOT_Default = UDP_RESPONSE_TYPE_NEXCON_PASSWORD_NOT_DEFAULT
        }

        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// protocol_version at offset 3 decides whether the IPv6 fields and ipv4_mode below carry
        /// data. This class never checks it, so those fields mean something only after a caller has
        /// compared it.
        /// </summary>
        public ushort protocol_version;
        /// <summary>
        /// The device's type plate, as in the configuration file.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public Cfg_EEPROM eeprom = new Cfg_EEPROM();
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFG_MGMT_SW_VERSION_LEN + 1)]
        public byte[] switch_sw_version_text = new byte[Cfg.CFG_MGMT_SW_VERSION_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_name_text = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_location_text = new byte[UDP_Request.NAME_LEN + 1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UDP_Request.NAME_LEN + 1)]
        public byte[] switch_contact_text = new byte[UDP_Request.NAME_LEN + 1];
        /// <summary>
        /// dhcp_enable stays a raw byte; no property here turns it into a bool.
        /// </summary>
        public byte dhcp_enable;
        /// <summary>
        /// Raw IPv4 values; ip_adress, ip_netmask and ip_gateway render them as text through
        /// Converter.IPAddress2String.
        /// </summary>
        public uint ip_adress_number;
        public uint ip_netmask_number;
        public uint ip_gateway_number;
        public byte number_of_ports;
        public byte trunk_port_number;
        public ushort mgmt_vlan_id;
        /// <summary>
        /// This block ends the 0xFFF2 part at byte 356, so changing its size shifts every later
        /// field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public byte[] reserved = new byte[49];
        // 356 bytes so far (protocol version 0xFFF2).
        public byte ipv6_address_mode;
        /// <summary>
        /// ipv6_address_mode (1 byte), this address (16), prefix length (1), gateway (16) and
        /// reserved_v3 (17) add 51 bytes, and 356 + 51 = 407, the 0xFFF3 size. ipv4_mode then adds
        /// one byte for 408.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_agent_ip = new byte[16];
        public byte ipv6_prefix_length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ipv6_gateway_ip = new byte[16];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] reserved_v3 = new byte[17];
        // 407 bytes so far (0xFFF3).
        public byte ipv4_mode;

        /// <summary>
        /// These text views decode on every call from the public arrays. ipv6_prefix_length,
        /// ipv6_address_mode and ipv4_mode have no view and are read raw.
        /// </summary>
        public string switch_sw_version => Converter.ByteArr2String(switch_sw_version_text);
        public string switch_name => Converter.ByteArr2String(switch_name_text);
        public string switch_location => Converter.ByteArr2String(switch_location_text);
        public string switch_contact => Converter.ByteArr2String(switch_contact_text);
        public string ip_adress => Converter.IPAddress2String(ip_adress_number);
        public string ip_netmask => Converter.IPAddress2String(ip_netmask_number);
        public string ip_gateway => Converter.IPAddress2String(ip_gateway_number);
        public string IPv6IPAddress => Converter.IPv6_2String(ipv6_agent_ip);
        public string IPv6GatewayIP => Converter.IPv6_2String(ipv6_gateway_ip);
    }

    /// <summary>
    /// Basic configurator reply of a device whose password is no longer the default one
    /// (response type 36): it gives no configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UDP_Response_Config_PASSWORD_NOT_DEFAULT
    {
        public ushort vendor_value;
        public byte response_type;
        /// <summary>
        /// Only the header and protocol_version, five bytes in all. They sit at the same offsets as
        /// in UDP_Response_Config, so the first five bytes read the same in either class.
        /// </summary>
        public ushort protocol_version;
    }
}
