using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Configuration
{
    /// <summary>
    /// class Cfg
    /// </summary>
    public class Cfg
    {
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const uint IP_ADDR_NONE = 0x00000000;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const uint DEFAULT_NET_MASK = 0xFFFFFF00;

        /// <summary>
        /// For all default assignments
        /// </summary>
        private const uint DEFAULT_IP_ADDR = 0xAC172C6F;

        /// <summary>
        /// The CONFI g_ CRYP t_ OFFSE t
        /// </summary>
        public const int CONFIG_CRYPT_OFFSET = 128;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_PRIO_BITS = 8;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_DBNUM_IN_ATU = 16;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int VLAN_DESCR_LEN = 50;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_OF_MGMT_STAT = 8;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_PORTS_MAX = 20;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_VAR_PORTS = 10;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUM_PORTSECURITY_ADDRESSES = 3;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int LOGIN_NAME_LEN = 14;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int LOGIN_NAME_LONG_LEN = 64;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MAC_ADDR_BYTES = 6;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const ushort UDP_VENDOR_VALUE = 0x010A;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MAC_ADDR_BYTES_STRING = 12;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_COUNTER_NUMBERS = 43;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_COUNTER_DESCR_LEN = 25;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_SPF_NUMBERS = 30;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_SPF_DESCR_LEN = 40;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_SPF_VALUES_LEN = 17;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int CFGGBEZLEN = 40;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_MAC_Table_NUMBERS = 20;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int DOT1X_MD5_NAME_LEN = 50;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int HASH_PASSWORT_LENGTH_MAX = 33;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NUMBER_OF_TRAPS_MAX = 32;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int RSA_KEY_ARRAY_LENGTH = 1024;

        //multi VLAN
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int VLAN_TABLE_ENTRIES_ENHANCED = 64;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int VLAN_256_TABLE_ENTRIES = 256;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int VLAN_DESCR_LEN_ENHANCED = 25;

        /// <summary>
        /// The DAY s_ PE r_ WEEK
        /// </summary>
        public const int DAYS_PER_WEEK = 7;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MSTP_ID_NAME_LENGHT_MIN = 1;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MSTP_ID_NAME_LENGHT = 32;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MSTI_MEMBER_LIST_SIZE_MAX = 254;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MSTP_INSTANCES_MAX = 8;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MRP_INSTANCES_MAX = 5;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_SERIES_NO_LENGHT = 13;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const ushort UDP_NEXCON_CONFIG_PROTO_OFFSET = 0xFFF0;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const ushort NEXCON_VERSION_2 = 0xFFF2;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const ushort NEXCON_VERSION_3 = 0xFFF3;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const ushort NEXCON_VERSION_4 = 0xFFF4;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NEXCON_VERSION_2_LENGTH = 356;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NEXCON_VERSION_3_LENGTH = 407;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int NEXCON_VERSION_4_LENGTH = 408;


        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_ERZ_NR_LENGHT = 8;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int UDP_LFD_NR_LENGHT = 6;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MAC_ADDR_BYTES_ASCII = 12;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int CFG_MGMT_SW_VERSION_LEN = 31;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int MAX_ALARM_NAME_LEN = 32;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int SNMP_V3_KEY_LEN_MAX = 20;

        /// <summary>
        /// The ma x_ functio n_ INPU t_ na me_ le n
        /// </summary>
        public const int MAX_FUNKTION_INPUT_NAME_LEN = 32;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int SOFTWARE_VERSION_MAX_LENGTH = 32;

        /// <summary>
        /// The acces s_ lis t_ IPV6 entries
        /// </summary>
        public const int ACCESSLIST_IPV6_ENTRIES = 8;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int FNS_INET6_ADDRSZ = 16;

        /// <summary>
        /// The NU m_ O f_ AL ar m_ Destinations
        /// </summary>
        public const int NUM_OF_ALARM_DESTINATIONS = 8;

        /// <summary>
        /// The RADIU s_ serve r_ entries
        /// </summary>
        public const int RADIUS_SERVER_ENTRIES = 4;

        /// <summary>
        /// The DEFIN e_ BANNE r_ LIN e_ size
        /// </summary>
        public const int DEFINE_BANNER_LINE_SIZE = 80;

        /// <summary>
        /// For all default assignments
        /// </summary>
        /// <remarks>Size must be identical to UDP_RESPONSE_REDUNDANCY_SETUP_RESPONSE_TYPE_LENGTH</remarks>
        public const int UDP_REDUNDANCY_SETUP_LENGTH = 200;

        /// <summary>
        /// The LIN k_ AGG r_ LA g_ numbe r_ MIN
        /// </summary>
        public const int LINK_AGGR_LAG_NUMBER_MIN = 0;
        /// <summary>
        /// The LIN k_ AGG r_ LA g_ numbe r_ MAX
        /// </summary>
        public const int LINK_AGGR_LAG_NUMBER_MAX = 8;
        /// <summary>
        /// The LIN k_ AGG r_ LA g_ membe r_ por t_ MIN
        /// </summary>
        public const int LINK_AGGR_LAG_MEMBER_PORT_MIN = 1;
        /// <summary>
        /// The LIN k_ AGG r_ LA g_ membe r_ por t_ MAX
        /// </summary>
        public const int LINK_AGGR_LAG_MEMBER_PORT_MAX = 4;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int LINK_AGGR_LAG_DESCR_LEN = 15;

        /// <summary>
        /// The IO module function input count
        /// </summary>
        public const int IO_MODULE_FUNCTION_INPUT_COUNT = 4;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int ADMIN_ACCOUNTS = 0x0005;

        /// <summary>
        /// The ACCOUN t_ I d_ MIN
        /// </summary>
        public const int ACCOUNT_ID_MIN = 0;
        /// <summary>
        /// The ACCOUN t_ I d_ admi n_ mi n
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_MIN = 0;
        /// <summary>
        /// The ACCOUN t_ I d_ admi n_ e x t_ mi n
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_EXT_MIN = 1;
        /// <summary>
        /// The ACCOUN t_ I d_ admi n_ ma x
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_MAX = 5;

        /// <summary>
        /// The ACCOUN t_ I d_ admin
        /// </summary>
        public const int ACCOUNT_ID_ADMIN = 0;
        /// <summary>
        /// The ACCOUN t_ I d_ admin_1
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_1 = 1;
        /// <summary>
        /// The ACCOUN t_ I d_ admin_2
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_2 = 2;
        /// <summary>
        /// The ACCOUN t_ I d_ admin_3
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_3 = 3;
        /// <summary>
        /// The ACCOUN t_ I d_ admin_4
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_4 = 4;
        /// <summary>
        /// The ACCOUN t_ I d_ admin_5
        /// </summary>
        public const int ACCOUNT_ID_ADMIN_5 = 5;
        /// <summary>
        /// The ACCOUN t_ I d_ Benutzer
        /// </summary>
        public const int ACCOUNT_ID_USER = 6;
        /// <summary>
        /// The ACCOUN t_ I d_ max
        /// </summary>
        public const int ACCOUNT_ID_MAX = 6;
        /// <summary>
        /// The ACCOUN t_ I d_ UNKNOWN
        /// </summary>
        public const int ACCOUNT_ID_UNKNOWN = 255;
        /// <summary>
        /// The ACCOUN t_ I d_ count
        /// </summary>
        /// <remarks>
        /// The index preferences from table "admspassord" 
        /// </remarks>
        public const int ACCOUNT_ID_COUNT = 7;

        /// <summary>
        /// The LLD p_ Me d_ LOCATIO n_ I d_ SIZE
        /// </summary>
        public const int LLDP_MED_LOCATION_ID_SIZE = 50;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int VLAN_AVAYA_FA_AUTH_KEY_LEN = 32;

        /// <summary>
        /// The VLA n_ IS i d_ DISABLE
        /// </summary>
        public const int VLAN_ISID_DISABLE = 0;
        /// <summary>
        /// The VLA n_ IS i d_ MIN
        /// </summary>
        public const int VLAN_ISID_MIN = 1;
        /// <summary>
        /// The VLA n_ IS i d_ MAX
        /// </summary>
        public const int VLAN_ISID_MAX = 0x00FFFFFF;

        /// <summary>
        /// The STA t_ CNT r_ DESC r_ LEN
        /// </summary>
        public const int STAT_CNTR_DESCR_LEN = 40;

        /// <summary>
        /// The DHCP s_ SNOO p_ r e_ E n a b l e_ TIM e_ MIN
        /// </summary>
        public const int DHCP_SNOOP_RE_ENABLE_TIME_MIN = 0;
        /// <summary>
        /// The DHCP s_ SNOO p_ r e_ E n a b l e_ TIM e_ ma x
        /// </summary>
        public const int DHCP_SNOOP_RE_ENABLE_TIME_MAX = 60000;
        /// <summary>
        /// The LOGI c_ POR t_ H w5_ AWARET e_
        /// </summary>
        public const int LOGIC_PORT_HW5_AWARETE = 100;

        /// <summary>
        /// The MA x_ SNM p_ ENGIN e_ I d_ LEN
        /// </summary>
        public const int MAX_SNMPV3_ENGINE_ID_LEN = 64;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int DNS_SERVERS_MAX_COUNT = 3;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int TACPLUS_SERVER_ENTRIES = 4;
        //the length of the tacplus secret buffer
        /// <summary>
        /// For all default assignments
        /// </summary>
        public const int TACPLUS_SECRET_LEN = 50;

        /// <summary>
        /// TAB_IN_CAM CFG_ IN_ TAB 
        /// </summary>
        public const int ACL_REGION_ZIP_SZ = 5 * 1024;
        /// <summary>
        /// TAB_IN_CAM CFG_ IN_ TAB
        /// </summary>
        public const int ACL_REGION_SZ = 30 * 1024;

        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_All cfg_All;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_Cap cfg_Cap;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_EEPROM cfg_EEPROM;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_PoEInfo cfg_PoEInfo;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_MMCInfo cfg_MMCInfo;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_Ext cfg_Ext;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_Version cfg_Version;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_HW cfg_HW;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_Cap_2 cfg_Cap_2;
        /// <summary>
        /// For all default assignments
        /// </summary>
        public Cfg_Ext_2 cfg_Ext_2;


        /// <summary>
        /// Gets a holder containing enough space to deserialze a structure type  of the passe on type
        /// </summary>
        /// <param name="anytype">The type.</param>
        /// <returns>new byte holder.</returns>
        public byte[] GetNewByteArray(Type anytype)
        {
            // The array length is the marshalled size of the given type, so it fits a blittable
            // layout of that type exactly.
            return new byte[Marshal.SizeOf(anytype)];
        }

        /// <summary>
        /// The struct Check_Sum is used to ensure that the cfg has not change by an unauthorized process
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class Check_Sum
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            public ushort CheckSum;
        }

        /// <summary>
        /// The Check_Sum_2 struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class Check_Sum_2
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            public ushort CheckSum_2;
        }

        // =======================================
        //	Debug-Counter Werte / Positionen
        // =======================================
        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum DEBUG_COUNTER_Values
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            NUM_OF_DEBUG_COUNTERS = 16,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_VLAN_TABLE_ERRORS = 0,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEMP_OFFSET = 100,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_MIN_TEMPERATURE = 1,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_MAX_TEMPERATURE = 2,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_REBOOTS = 3,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_SAVE_CONFIGS = 4,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_FREE = 5,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_MARVELL_INIT_FAILURE = 6,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_LATE_COLL_FAILURE = 7,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MIN_LINK = 8,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MAX_LINK = 9,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MIN_1 = 10,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MAX_1 = 11,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MIN_2 = 12,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MAX_2 = 13,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MIN_3 = 14,
            /// <summary>
            /// For all default assignments
            /// </summary>
            DEBUG_COUNTER_TEST_TIME_MAX_3 = 15
        };

        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum DayValues
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            Sunday = 0,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Monday = 1,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Tuesday = 2,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Wednesday = 3,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Thursday = 4,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Friday = 5,
            /// <summary>
            /// For all default assignments
            /// </summary>
            Saturday = 6,
        };

        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum NscmFileCfgStartPosition
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_EEPROM = 0x000,					// 0x000
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_PoEInfo = 0x200,				// 0x200
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_MMC_Info = 0x400,				// 0x400
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_All = 0x800,					// 0x800
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_Ext = 0x1000,                   // 4096 // 0x1000
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_Version = 0x5000,               // 20480 // 0x5000
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_Cap = 0x5061,                   // 0x5061
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_HW = 0x5361,                    // 0x5361
            /// <summary>
            /// For all default assignments
            /// </summary>
            Check_Sum = 0x53FE,                 // 20990 // 0x53FE
            /// <summary>
            /// For all default assignments
            /// </summary>
            Check_Sum_2 = 0x5400,               // 20992, 0x5400
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_Cap_2 = 0x5402,                 // 20994, 0x5402
            /// <summary>
            /// For all default assignments
            /// </summary>
            Cfg_Ext_2 = 0x6100
        };

        // Boundaries for the class of the IEEE PoE stuff
        /// <summary>
        /// Different class type of power over ethernet
        /// </summary>
        /// <value>Enumeration</value>
        public enum IEEE_Power_Class_Values : byte
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_0,			// 0=0..15.4W (Port is class 0) -> Default
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_1,			// 1=0.44..4W (Port is class 1)
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_2,			// 2=0.77..7W (Port is class 2)
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_3,			// 3=3.84..15.4W (Port is class 3)
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_4,			// 4=6.49..26.4W (Port is class 4)
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_UNKNOWN,	// 5=Power Class unknown
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_NOT_PWR,	// 6=Not supplying power to a PD
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_NOT_SUP,   // 7=Not supported
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_5,         //8 = IEEE 802.3bt class 5
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_6,         //9 = IEEE 802.3bt class 6
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_7,         //10 = IEEE 802.3bt class 7
            /// <summary>
            /// For all default assignments
            /// </summary>
            IEEE_POE_POWER_CLASS_8,         //11 = IEEE 802.3bt class 8
        };

        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum Port_Forwarding_State : byte
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_NOT_SUPPORTED = 0x00,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_SECURITY_MODE_DISABLED = 0x01,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_ADMIN_DISABLED = 0x02,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_NO_LINK = 0x03,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_UNSECURE_VLAN = 0x04,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_AUTHENTICATED = 0x05,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_SECURITY_DISABLED = 0x06,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_LOOP_DISABLED = 0x07,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_AUTH_FAIL_VLAN = 0x08,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_SECURITY_WARNING = 0x09,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_AUTH_RUNNING = 0x0A,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_WAITING_FOR_MAC = 0x0B,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_RADIUS_SERVER_DOWN = 0x0C,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_BPDU_DISABLED = 0x0D,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_UDLD_DISABLED = 0x0E,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_LINK_FLAP_DISABLED = 0x0F,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_ERROR_COUNT_DISABLED = 0x10,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_SFP_ERROR_DISABLED = 0x11,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_REDUNDANCY_LOOP_DISABLED = 0x12,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FORWARDING_STATE_PORT_DHCP_SNOOP_DISABLED = 0x13,
        };

        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum Rstp_Port_State : byte
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_NOT_SUPPORTED = 0x00,
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_DISABLED = 0x01,
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_NO_LINK = 0x02,
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_DISCARDING = 0x03,
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_LEARNING = 0x04,
            /// <summary>
            /// For all default assignments
            /// </summary>
            RSTP_PORT_STATE_FORWARDING = 0x05
        };

        /// <summary>
        /// For all default assignments
        /// </summary>
        public enum Flow_Control_State : byte
        {
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_NOT_SUPPORTE = 0x00,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_DISABLED = 0x01,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_NO_LINK = 0x02,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_INACTIVE = 0x03,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_ACTIVE = 0x04,
            /// <summary>
            /// For all default assignments
            /// </summary>
            PORT_FLOW_CONTROL_STATE_ACTIVE_FORCED = 0x05
        };

        /// <summary>
        /// Bits of cfg_Cap.Global_Cap_2
        /// </summary>
        public enum GC2 : uint
        {
            /// <summary>
            /// TACACS+ is supported
            /// </summary>
            TacacsAuthentication = 0x0008
        };
    }
}
