// The element structs and the *_t_Array wrappers of Cfg_Ext. Their layout is this project's own
// definition, made from the fields the code uses; the counts follow the constants in Cfg.
using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Configuration
{
    /// <summary>One VLAN description of the basic VLAN table.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_ID_Descr_t
    {
        /// <summary>
        /// SizeConst is the description length plus one slot, the same pattern as the other text
        /// fields here (e.g. 50 characters in 51 slots for SwIdent_t). With sequential layout and
        /// Pack = 1, changing it moves every later field of the block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_DESCR_LEN + 1)]
        public char[] Descr;
    }

    /// <summary>One VLAN description of the enhanced VLAN table.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_ID_Descr_Enhanced_t
    {
        /// <summary>
        /// Same layout rule as the basic description, sized by the enhanced length constant, so the
        /// two description types are not interchangeable.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_DESCR_LEN_ENHANCED + 1)]
        public char[] Descr;
    }

    /// <summary>One IPv4 range of the access list.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AccessList_t
    {
        /// <summary>
        /// Both ends of the range are stored as 32-bit values next to each other, with no padding
        /// because of Pack = 1.
        /// </summary>
        public UInt32 IP_Addr_Range_Start;
        public UInt32 IP_Addr_Range_End;
        /// <summary>
        /// With Pack = 1 one entry takes 4 + 4 + 1 = 9 bytes, so sixteen entries take 144 bytes.
        /// </summary>
        public Byte Permission;
    }

    /// <summary>The link setup of one port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Link_Setup_t
    {
        /// <summary>
        /// Pack = 1 places Speed_Duplex_Mode at offset 1 with no alignment padding, so one entry is
        /// 1 + 2 + 1 = 4 bytes.
        /// </summary>
        public Byte Port_Admin_State;
        public UInt16 Speed_Duplex_Mode;
        public Byte AutoCrossPol;
    }

    /// <summary>One alarm destination: its IPv4 address and the mask of the traps sent to it.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Trap_Dest_t
    {
        /// <summary>
        /// Each destination is 8 bytes: the IPv4 address followed by a mask built from Traps_Type
        /// bits.
        /// </summary>
        public UInt32 IP_Addr;
        /// <summary>
        /// Several traps combine with OR; for example SNMPD_TRAP_LINK_UP | SNMPD_TRAP_LINK_DOWN
        /// gives 0x2 | 0x4 = 0x6.
        /// </summary>
        public UInt32 Traps;

        /// <summary>
        /// One bit per trap. The declaration order is the order of the per-trap syslog severities
        /// (Cfg_Ext.syslog_severity), so new traps go to the end.
        /// </summary>
        public enum Traps_Type : uint
        {
            /// <summary>
            /// A value's bit position equals its position in the list. For example
            /// SNMPD_TRAP_TEMP_F is the sixth entry and is 1u &lt;&lt; 5 = 0x20.
            /// </summary>
            SNMPD_TRAP_COLD_ST = 1u << 0,
            SNMPD_TRAP_LINK_UP = 1u << 1,
            SNMPD_TRAP_LINK_DOWN = 1u << 2,
            SNMPD_TRAP_LINK_CHANGE = 1u << 3,
            SNMPD_TRAP_INTERNAL_VOLTAGE_FAILURE = 1u << 4,
            SNMPD_TRAP_TEMP_F = 1u << 5,
            SNMPD_TRAP_NEW_MAC = 1u << 6,
            SNMPD_TRAP_ERR_COUNTER = 1u << 7,
            SNMPD_TRAP_PORT_BCAST_THRESHOLD = 1u << 8,
            SNMPD_TRAP_PORT_LOOP_DETECTED_THRESHOLD = 1u << 9,
            SNMPD_TRAP_PORT_ERROR_DISABLED_INFO = 1u << 10,
            SNMPD_TRAP_AUTH_F = 1u << 11,
            SNMPD_TRAP_CFG_CHANGED = 1u << 12,
            SNMPD_TRAP_PORTSECURITY_F = 1u << 13,
            SNMPD_TRAP_RADIUS_MAN_AUTHEN = 1u << 14,
            SNMPD_TRAP_RADIUS_PORT_BLOCKED = 1u << 15,
            SNMPD_TRAP_SWITCH_POE_FAILURE = 1u << 16,
            SNMPD_TRAP_SWITCH_POE_OVERLOAD = 1u << 17,
            SNMPD_TRAP_PORT_POE_OVERLOAD = 1u << 18,
            SNMPD_TRAP_INDUSTRIAL_ALARM_M1 = 1u << 19,
            SNMPD_TRAP_INDUSTRIAL_ALARM_M2 = 1u << 20,
            SNMPD_TRAP_FSM_INPUT_ALARM = 1u << 21,
            SNMPD_TRAP_PORT_STATE_CHANGE = 1u << 22,
            SNMPD_TRAP_RSTP_NEW_ROOT = 1u << 23,
            SNMPD_TRAP_RSTP_TC = 1u << 24,
            SNMPD_TRAP_TFTP_MSG_AVAILABLE = 1u << 25,
            SNMPD_TRAP_SFP_EVENT = 1u << 26,
            SNMPD_TRAP_CLIENTREMOVE = 1u << 27,
            /// <summary>
            /// The last trap uses bit 28 (0x10000000), so bits 29 to 31 of the 32-bit mask are
            /// still free.
            /// </summary>
            SNMPD_TRAP_INT_MNGMT_WARNING_Alarm = 1u << 28
        }
    }

    /// <summary>A MAC address of six bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Mac_Addr_t
    {
        /// <summary>
        /// The byte count comes from Cfg.MAC_ADDR_BYTES, so every MAC field in the layout changes
        /// size together with that constant.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES)]
        public Byte[] Value;
    }

    /// <summary>The description of one port (15 characters).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Port_Descr_t
    {
        /// <summary>
        /// Sixteen slots hold a description of up to 15 characters, following the same
        /// length-plus-one pattern.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Descr;
    }

    /// <summary>The rest of a long port description (up to 64 characters in all).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Port_Descr_Extention_t
    {
        /// <summary>
        /// The size is fixed at 50 slots; changing it changes the size of every per-port array
        /// built from this type.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] Descr;
    }

    /// <summary>The spanning tree settings of the bridge.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct STP_Bridge_Parameter_t
    {
        /// <summary>
        /// Seven single-byte fields, so with Pack = 1 the struct is exactly 7 bytes.
        /// </summary>
        public Byte Enable_state;
        /// <summary>
        /// Holds the step of Priority_Values, not the bridge priority itself.
        /// </summary>
        public Byte Priority;
        public Byte Hello_time;
        public Byte Max_age_time;
        public Byte Forward_delay;
        public Byte Protocol_version;
        public Byte Transmit_hold_count;

        /// <summary>The stored value is the step; the name ends with the bridge priority it stands for.</summary>
        public enum Priority_Values : byte
        {
            /// <summary>
            /// The members have no explicit values, so they count up from 0. Step n stands for n ×
            /// 4096; for example STP_BRIDGE_PRIORITY_32768 is the ninth member, value 8, and 8 ×
            /// 4096 = 32768. Inserting or reordering members would change the stored values.
            /// </summary>
            STP_BRIDGE_PRIORITY_0, STP_BRIDGE_PRIORITY_4096, STP_BRIDGE_PRIORITY_8192, STP_BRIDGE_PRIORITY_12288,
            STP_BRIDGE_PRIORITY_16384, STP_BRIDGE_PRIORITY_20480, STP_BRIDGE_PRIORITY_24576, STP_BRIDGE_PRIORITY_28672,
            STP_BRIDGE_PRIORITY_32768, STP_BRIDGE_PRIORITY_36864, STP_BRIDGE_PRIORITY_40960, STP_BRIDGE_PRIORITY_45056,
            STP_BRIDGE_PRIORITY_49152, STP_BRIDGE_PRIORITY_53248, STP_BRIDGE_PRIORITY_57344, STP_BRIDGE_PRIORITY_61440
        }
    }

    /// <summary>The spanning tree settings of one port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct STP_Port_Parameter_t
    {
        /// <summary>
        /// Path_cost_manual starts at offset 3, so the struct is 1 + 1 + 1 + 4 + 1 + 1 = 9 bytes
        /// with no padding.
        /// </summary>
        public Byte Enable_state;
        /// <summary>
        /// Holds the step of Priority_Values, as the bridge priority does.
        /// </summary>
        public Byte Priority;
        public Byte Path_cost_mode;
        public UInt32 Path_cost_manual;
        public Byte Admin_edge_port;
        public Byte Admin_point_to_point_link;

        /// <summary>The stored value is the step; the name ends with the port priority it stands for.</summary>
        public enum Priority_Values : byte
        {
            /// <summary>
            /// The same step encoding with a factor of 16: STP_PORT_PRIORITY_128 is value 8, and 8
            /// × 16 = 128. The largest step, 15, gives 240.
            /// </summary>
            STP_PORT_PRIORITY_0, STP_PORT_PRIORITY_16, STP_PORT_PRIORITY_32, STP_PORT_PRIORITY_48,
            STP_PORT_PRIORITY_64, STP_PORT_PRIORITY_80, STP_PORT_PRIORITY_96, STP_PORT_PRIORITY_112,
            STP_PORT_PRIORITY_128, STP_PORT_PRIORITY_144, STP_PORT_PRIORITY_160, STP_PORT_PRIORITY_176,
            STP_PORT_PRIORITY_192, STP_PORT_PRIORITY_208, STP_PORT_PRIORITY_224, STP_PORT_PRIORITY_240
        }
    }

    /// <summary>The two ring ports of one MRP instance.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct mrp_ring_port_t
    {
        /// <summary>
        /// One byte per ring port, always two per instance.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] mrp_ring_port;
    }

    /// <summary>The DHCP relay role and servers of one port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Dhcp_relay_port_conf_t
    {
        /// <summary>
        /// The struct is 1 + 4 + 4 + 4 = 13 bytes with Pack = 1, holding up to three relay servers
        /// per port.
        /// </summary>
        public Byte role;
        public UInt32 server_ip_1;
        public UInt32 server_ip_2;
        public UInt32 server_ip_3;
    }

    /// <summary>The zero packet loss role and Ethertype of one port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Zpacket_loss_port_conf_t
    {
        /// <summary>
        /// The 16-bit Ethertype sits at offset 1 because of Pack = 1, making the struct 3 bytes.
        /// </summary>
        public Byte role;
        public UInt16 ethertype;
    }

    /// <summary>An IPv6 address of 16 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPv6_Addr_t
    {
        /// <summary>
        /// The size comes from Cfg.FNS_INET6_ADDRSZ; the address bytes are kept raw, not as an
        /// IPAddress.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.FNS_INET6_ADDRSZ)]
        public Byte[] addr;
    }

    /// <summary>One line of the login banner.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Banner_t
    {
        /// <summary>
        /// Each banner line has one slot more than the line size constant, like the other text
        /// fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.DEFINE_BANNER_LINE_SIZE + 1)]
        public char[] Line;
    }

    /// <summary>The description of one link aggregation group.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LINK_AGGR_stLagDescr_t
    {
        /// <summary>
        /// The description length plus one slot, following the same text-field pattern.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LINK_AGGR_LAG_DESCR_LEN + 1)]
        public char[] Descr;
    }

    /// <summary>The member ports of one link aggregation group (0 = none).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LINK_AGGR_au8LagMemberPorts_t
    {
        /// <summary>
        /// One byte per possible member port, up to Cfg.LINK_AGGR_LAG_MEMBER_PORT_MAX; unused slots
        /// hold 0.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LINK_AGGR_LAG_MEMBER_PORT_MAX)]
        public Byte[] LINK_AGGR_au8LagMemberPorts;
    }

    /// <summary>The name of one function input.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct func_input_name_t
    {
        /// <summary>
        /// Input name length plus one slot; the constant's spelling must be kept as it stands.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAX_FUNKTION_INPUT_NAME_LEN + 1)]
        public char[] text;
    }

    /// <summary>User name and password of one account (14 characters each).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserIdent_t
    {
        /// <summary>
        /// These are Byte arrays rather than char arrays, so callers must convert them to and from
        /// text themselves.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LEN + 1)]
        public Byte[] Username;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LOGIN_NAME_LEN + 1)]
        public Byte[] Password;
    }

    /// <summary>The password hash of one extra admin account.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Admin_ext_Password_Hash_t
    {
        /// <summary>
        /// Hash length plus one slot, again as raw bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.HASH_PASSWORT_LENGTH_MAX + 1)]
        public Byte[] Admin_ext_Password_Hash;
    }

    // The wrappers below hold a fixed number of elements and give indexed access to them.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_ID_Descr_t_Array
    {
        /// <summary>
        /// These wrappers are structs whose array field is null until marshalling fills it, so
        /// indexing a default instance throws NullReferenceException. Any index outside 0 to
        /// SizeConst − 1 throws IndexOutOfRangeException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private VLAN_ID_Descr_t[] items;
        /// <summary>
        /// The getter returns a copy of the element struct, but that copy shares the element's
        /// inner array. To replace a whole element, assign it back through the setter.
        /// </summary>
        public VLAN_ID_Descr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_ID_Enhanced_Descr_t_Array
    {
        /// <summary>
        /// The entry count comes from Cfg.VLAN_TABLE_ENTRIES_ENHANCED, unlike the basic table's
        /// fixed 16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_TABLE_ENTRIES_ENHANCED)]
        private VLAN_ID_Descr_Enhanced_t[] items;
        public VLAN_ID_Descr_Enhanced_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    /// <summary>The port members of the 16 entries of the basic VLAN table, one bit per port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_Portmembers_t_Array
    {
        /// <summary>
        /// Sixteen 32-bit masks take 64 bytes. The field is private and has no indexer, so this
        /// type only holds those bytes in place within the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private UInt32[] items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AccessList_t_Array
    {
        /// <summary>
        /// Sixteen IPv4 ranges of 9 bytes each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private AccessList_t[] items;
        public AccessList_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Link_Setup_t_Array
    {
        /// <summary>
        /// Indexed by port index from 0 to Cfg.NUM_PORTS_MAX − 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Link_Setup_t[] items;
        public Link_Setup_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Trap_Dest_t_Array
    {
        /// <summary>
        /// One entry per alarm destination; the IPv6 addresses of the same destinations are kept
        /// separately in IPv6_trap_t_Array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_OF_ALARM_DESTINATIONS)]
        private Trap_Dest_t[] items;
        public Trap_Dest_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    /// <summary>The port security MAC addresses of one port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Mac_Addr_PortSecurity_t_Array
    {
        /// <summary>
        /// Each port gets Cfg.NUM_PORTSECURITY_ADDRESSES MAC slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTSECURITY_ADDRESSES)]
        private Mac_Addr_t[] items;
        public Mac_Addr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Security_MAC_Addr_Array
    {
        /// <summary>
        /// A two-level table: the outer index selects the port and the inner wrapper selects the
        /// address slot. Its marshaled size is ports × addresses × MAC bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Mac_Addr_PortSecurity_t_Array[] items;
        public Mac_Addr_PortSecurity_t_Array this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Port_Descr_t_Array
    {
        /// <summary>
        /// One 16-slot description per port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Port_Descr_t[] items;
        public Port_Descr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Port_Descr_Extention_t_Array
    {
        /// <summary>
        /// One extension per port, indexed the same way as Port_Descr_t_Array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Port_Descr_Extention_t[] items;
        public Port_Descr_Extention_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct STP_Port_Parameter_t_Array
    {
        /// <summary>
        /// One 9-byte spanning tree entry per port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private STP_Port_Parameter_t[] items;
        public STP_Port_Parameter_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct mrp_ring_port_t_Array
    {
        /// <summary>
        /// One pair of ring ports per MRP instance, up to Cfg.MRP_INSTANCES_MAX.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MRP_INSTANCES_MAX)]
        private mrp_ring_port_t[] items;
        public mrp_ring_port_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Dhcp_relay_port_conf_t_Array
    {
        /// <summary>
        /// One 13-byte relay entry per port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Dhcp_relay_port_conf_t[] items;
        public Dhcp_relay_port_conf_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Zpacket_loss_port_conf_t_Array
    {
        /// <summary>
        /// One 3-byte zero packet loss entry per port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        private Zpacket_loss_port_conf_t[] items;
        public Zpacket_loss_port_conf_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    /// <summary>The IPv6 access list (start or end addresses).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPv6_Addr_t_Array
    {
        /// <summary>
        /// The count comes from Cfg.ACCESSLIST_IPV6_ENTRIES. As the summary says, one array of this
        /// type holds either start or end addresses, so a range needs two such arrays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.ACCESSLIST_IPV6_ENTRIES)]
        private IPv6_Addr_t[] items;
        public IPv6_Addr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    /// <summary>The IPv6 addresses of the alarm destinations.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPv6_trap_t_Array
    {
        /// <summary>
        /// Indexed like Trap_Dest_t_Array, one IPv6 address per alarm destination.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_OF_ALARM_DESTINATIONS)]
        private IPv6_Addr_t[] items;
        public IPv6_Addr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    /// <summary>The IPv6 addresses of the RADIUS servers.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPv6_radius_t_Array
    {
        /// <summary>
        /// One IPv6 address per RADIUS server, up to Cfg.RADIUS_SERVER_ENTRIES.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.RADIUS_SERVER_ENTRIES)]
        private IPv6_Addr_t[] items;
        public IPv6_Addr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Banner_t_Array
    {
        /// <summary>
        /// The banner is fixed at 12 lines.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        private Banner_t[] items;
        public Banner_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LINK_AGGR_stLagDescr_t_Array
    {
        /// <summary>
        /// One description per link aggregation group, up to Cfg.LINK_AGGR_LAG_NUMBER_MAX.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LINK_AGGR_LAG_NUMBER_MAX)]
        private LINK_AGGR_stLagDescr_t[] items;
        public LINK_AGGR_stLagDescr_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LINK_AGGR_au8LagMemberPorts_t_Array
    {
        /// <summary>
        /// Indexed by group like the descriptions; each element holds that group's member ports.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.LINK_AGGR_LAG_NUMBER_MAX)]
        private LINK_AGGR_au8LagMemberPorts_t[] items;
        public LINK_AGGR_au8LagMemberPorts_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct func_input_name_t_Array
    {
        /// <summary>
        /// One name per function input, up to Cfg.IO_MODULE_FUNCTION_INPUT_COUNT.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.IO_MODULE_FUNCTION_INPUT_COUNT)]
        private func_input_name_t[] items;
        public func_input_name_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserIdent_t_Array
    {
        /// <summary>
        /// One name and password pair per account, up to Cfg.ADMIN_ACCOUNTS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.ADMIN_ACCOUNTS)]
        private UserIdent_t[] items;
        public UserIdent_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Admin_ext_Password_Hash_t_Array
    {
        /// <summary>
        /// Holds the same account count as UserIdent_t_Array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.ADMIN_ACCOUNTS)]
        private Admin_ext_Password_Hash_t[] items;
        public Admin_ext_Password_Hash_t this[int i] { get { return items[i]; } set { items[i] = value; } }
    }
}
