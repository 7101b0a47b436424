/*
 * Mirrors a fixed-size configuration record field by field so the interop marshaller can copy it
 * between a managed object and unmanaged memory. With sequential layout and Pack = 1, each
 * instance field's byte offset is the sum of the marshalled sizes of the fields declared before
 * it, with no padding. Nested enums, constants and properties take no space, so only the order and
 * sizes of instance fields shape the bytes. Most settings are raw Byte, UInt16 or UInt32 values;
 * the nested enums only name their codes, ranges and defaults, and nothing here checks them.
 * String properties convert fixed-length arrays through Converter on every read and write.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Configuration {
    /// <summary>
    /// Pack = 1 places each field directly after the previous one with no alignment gaps, so a
    /// UInt32 may start at an odd offset. Inserting, removing, reordering or resizing any instance
    /// field shifts every later offset in the marshalled bytes. Moving an enum, constant or
    /// property changes nothing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_Ext
    {

        /// <summary>
        /// Occupies bytes 0 and 1, and VLAN_Table_Descr begins at byte 2. Every field after that
        /// has an offset that depends on the marshalled size of VLAN_ID_Descr_t_Array.
        /// </summary>
        public UInt16 Init_check;
        [MarshalAs(UnmanagedType.Struct)]
        public VLAN_ID_Descr_t_Array VLAN_Table_Descr;
        /// <summary>
        /// Private, but the marshaller copies private instance fields just as it copies public
        /// ones. Its 200 bytes keep Packet_Flooting and every later field at their offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        private Byte[] Port_Security;

        /// <summary>
        /// Packet_Flooting is a plain Byte, not this enum type, so values are stored with a cast.
        /// For example, (Byte)Packet_Flooting_Type.FLOOTING_ENABLED writes 1. The same cast pattern
        /// applies to every Byte field paired with a nested enum below.
        /// </summary>
        public enum Packet_Flooting_Type : byte
        {
            FLOOTING_DISABLED = 0,
            FLOOTING_ENABLED = 1
        }
        public Byte Packet_Flooting;

        /// <summary>
        /// RESET_ACTION_DEFAULT is an alias of RESET_ACTION_NONE, value 1, not of 0. A Reset_Action
        /// that no code has set keeps the zero of a new instance, and that zero reads as
        /// RESET_ACTION_COLD_START.
        /// </summary>
        public enum Reset_Action_Type : byte
        {
            RESET_ACTION_COLD_START = 0,
            RESET_ACTION_NONE = 1,
            RESET_ACTION_RESET_TOTAL_BOOTS = 2,
            RESET_ACTION_RESET_TOTAL_OP_HOURS = 3,
            RESET_ACTION_RESET_LOCAL_LOGGING = 4,
            RESET_ACTION_RESET_ALL = 5,
            RESET_ACTION_COLD_START_FACTORY_DEF_EXCEPT_IP = 6,
            RESET_ACTION_RESET_PORT_COUNTERS = 7,
            RESET_ACTION_COLD_START_WITH_CUST_DEFAULT = 8,
            RESET_ACTION_COLD_START_WITHOUT_CUST_REBOOT = 9,
            RESET_ACTION_FIRMWARE_ON_MEMORY_CARD = 10,
            RESET_ACTION_SWITCH_PARTITION = 11,
            RESET_ACTION_COLD_START_FACTORY_DEF = 12,
            RESET_ACTION_DEFAULT = RESET_ACTION_NONE
        }
        public Byte Reset_Action;
        /// <summary>
        /// Like Port_Security, these private arrays still take marshalled space. This one adds 160
        /// bytes and Debug_Counters adds 64, between Reset_Action and DHCP_Server_IP.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 160)]
        private Byte[] Port_Description_V2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private Byte[] Debug_Counters;
        /// <summary>
        /// An IPv4 address kept as a single four-byte UInt32. Nothing in this class converts it, so
        /// whoever fills it decides the byte order.
        /// </summary>
        public UInt32 DHCP_Server_IP;

        public enum Access_List_Mode_Type : byte
        {
            /* Access list is not checked */
            ACCESSLIST_MODE_DISABLED = 0,
            /* NSCM Telnet/HTTP/HTTPS only.
            For NSCM the access list is _always_ checked.
            If this mode is disabled Telnet/Http/Https  are _not_ accessible. */
            ACCESSLIST_MODE_NSCM_ONLY = 1,
            /* NSCM and SNMP. Checked on every protocol action.
            If this mode is disabled NSCM and SNMP agent are _not_ accessible. */
            ACCESSLIST_MODE_ALL = 2,
            /* SNMP only. For NSCM the access list is _always_ checked.
            If this mode is disabled SNMP agent is _not_ accessible. */
            ACCESSLIST_MODE_SNMP_ONLY = 3
        };
        public Byte Access_List_Mode;
        [MarshalAs(UnmanagedType.Struct)]
        public AccessList_t_Array Access_List;

        /// <summary>
        /// These are the first two IPv4 RADIUS server addresses. radius_server_ip_3 and _4 are
        /// declared much later, after ipv4_mode, so the four addresses do not sit next to each
        /// other in the marshalled bytes.
        /// </summary>
        public UInt32 radius_server_ip_1;
        public UInt32 radius_server_ip_2;

        public UInt16 radius_auth_port; // DEFAULT 1812

        /// <summary>
        /// MIN 0 and MAX 65535 span the whole UInt16 range, so any radius_auth_port value lies
        /// inside it. Only the default of 1812 adds information.
        /// </summary>
        public enum
            Radius_Auth_Port_Values : ushort
        {
            RAD_AUTH_PORT_DEFAULT = (1812),
            RAD_AUTH_PORT_MIN = (0),
            RAD_AUTH_PORT_MAX = (65535)
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public Byte[] radius_shared_secret; // max length of shared secret = 50 Bytes
        /// <summary>
        /// This limit is one below the 51 elements of the secret arrays, following the pattern used
        /// throughout: a fixed array one longer than the limit passed to its converter.
        /// RadiusMgmtAuthSharedSecret passes it to Converter.String2Byte.
        /// </summary>
        public const int RAD_SECR_LEN = 50;
        /// <summary>
        /// A char field marshals according to the layout's CharSet, which defaults to Ansi for
        /// StructLayout. Each element here is therefore one byte, and this array takes 51 bytes,
        /// not 102.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] radius_sec_realm;
        /// <summary>
        /// Same limit of 50 as RAD_SECR_LEN, one below the 51 elements of radius_sec_realm and
        /// radius_mgmt_realm.
        /// </summary>
        public const int RAD_REALM_LEN = 50;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] radius_mgmt_realm;


        /// <summary>
        /// Members without initializers count up from 0: LOCAL 0, RADIUS 1, RADIUS_THEN_LOCAL 2,
        /// DISABLED 3, TACPLUS 4, TACPLUS_THEN_LOCAL 5. DEFAULT reuses 0. Adding a member anywhere
        /// but just before DEFAULT renumbers the ones after it, and that changes what stored bytes
        /// mean.
        /// </summary>
        public enum Telnet_Authentication_Mode_Type : byte
        {
            CONSOLE_AUTHENTICATION_MODE_LOCAL,
            CONSOLE_AUTHENTICATION_MODE_RADIUS,
            CONSOLE_AUTHENTICATION_MODE_RADIUS_THEN_LOCAL,
            CONSOLE_AUTHENTICATION_MODE_DISABLED, /* Telnet disabled */
            CONSOLE_AUTHENTICATION_MODE_TACPLUS,
            CONSOLE_AUTHENTICATION_MODE_TACPLUS_THEN_LOCAL,
            CONSOLE_AUTHENTICATION_MODE_DEFAULT = CONSOLE_AUTHENTICATION_MODE_LOCAL
        }

        public Byte telnet_authentication_mode;



        /// <summary>
        /// The range is 1 to 4095, the largest value that fits in 12 bits (0x0FFF). The Dot1x
        /// auth-fail range further down starts at 0 instead of 1.
        /// </summary>
        public enum
            Port_Auth_Unsecure_Vlan_Id_Values : ushort
        {
            VLANID_UNSECURE_MIN_NUMBER = 1,
            VLANID_MAX_NUMBER = 4095,
        };

        public UInt16 port_auth_unsecure_vlan_id;
        public Byte radius_request_timeout; /* value of all timers in sec DEFAULT 5*/

        public Byte radius_request_retries; /* DEFAULT 2 */

        /// <summary>
        /// radius_realm_position holds one of these two codes; a zeroed field selects the suffix
        /// form.
        /// </summary>
        public enum Radius_Realm_Position_Type : byte
        {
            RADIUS_REALM_POS_SUFFIX = 0,
            RADIUS_REALM_POS_PREFIX = 1
        }

        public Byte radius_realm_position;

        /// <summary>
        /// Each single char field also marshals as one byte under the default Ansi CharSet. The two
        /// separators therefore add two bytes to the layout, not four.
        /// </summary>
        public char radius_realm_separator;
        public char radius_mac_address_separator;

        public enum Radius_Startup_Vlan_Type : byte
        {
            RADIUS_STARTUP_VLAN_UNSECURE = 0,
            RADIUS_STARTUP_VLAN_DEFAULT = 1,
            RADIUS_STARTUP_VLAN_UNSECURE_BLOCK = 2,
            RADIUS_STARTUP_VLAN_DEFAULT_BLOCK = 3
        }

        public Byte radius_startup_vlan; // DEFAULT 1

        /// <summary>
        /// NSCM_AUTHENTICATION_MODE_DEFAULT equals 6, the SCP mode. A
        /// radius_nscm_authentication_mode left at zero therefore means
        /// NSCM_AUTHENTICATION_MODE_NONE, not the default.
        /// </summary>
        public enum Radius_Nscm_Authentication_Mode_Type : byte
        {
            NSCM_AUTHENTICATION_MODE_NONE = 0,
            NSCM_AUTHENTICATION_MODE_LOCAL = 1,
            NSCM_AUTHENTICATION_MODE_RADIUS = 2,
            NSCM_AUTHENTICATION_MODE_RADIUS_THEN_LOCAL = 3,
            NSCM_AUTHENTICATION_MODE_DISABLE = 4, /* NSCM disabled */
            NSCM_AUTHENTICATION_MODE_LOCAL_SNMPV3 = 5, /* local authentication via snmpv3 username/password */
            NSCM_AUTHENTICATION_MODE_SCP = 6, /* SSH file copy mode */
            NSCM_AUTHENTICATION_MODE_TACPLUS = 7,
            NSCM_AUTHENTICATION_MODE_TACPLUS_THEN_LOCAL = 8,
            NSCM_AUTHENTICATION_MODE_DEFAULT = NSCM_AUTHENTICATION_MODE_SCP
        }

        public Byte radius_nscm_authentication_mode;

        /// <summary>
        /// Fifteen bytes with a length constant of 14, the same one-extra-element pattern as the
        /// 51-byte secrets and RAD_SECR_LEN 50.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public Byte[] radius_port_sec_password;
        public const int RAD_PORT_SEC_PASSWORD_LEN = 14;



        /// <summary>
        /// The limits 0 to 250 fit in a Byte, which is the element type of both POE_Power_Limit_TP
        /// arrays.
        /// </summary>
        public enum POE_Power_Limit_TP_Values : byte
        {
            POWER_LIMIT_VALUE_MIN = 0,
            POWER_LIMIT_VALUE_MAX = 250
        }
        /// <summary>
        /// This private 10-byte array and the private 10-byte Bandwidth_Limiter_Packet_Typ_V2 after
        /// POE_Power_Limit_Total keep their places in the layout. The 20-element public arrays
        /// POE_Power_Limit_TP and Bandwidth_Limiter_Packet_Typ come much later, after
        /// Port_Description.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private Byte[] POE_Power_Limit_TP_V2;
        public Byte POE_Power_Limit_Total;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private Byte[] Bandwidth_Limiter_Packet_Typ_V2;

        /// <summary>
        /// The implicit values are ALL_PACKETS 0, FLOOT_PACKETS 1 and ALL_PACKETS_BURST 2. Elements
        /// of Bandwidth_Limiter_Packet_Typ take these codes.
        /// </summary>
        public enum Bandwidth_Limiter_Packet_Typ_Type : byte
        {
            BANDWIDTH_LIMIT_ALL_PACKETS,
            BANDWIDTH_LIMIT_FLOOT_PACKETS,
            BANDWIDTH_LIMIT_ALL_PACKETS_BURST
        }
        public enum Dot1x_Reauth_Type : byte
        {
            /* No initial check or periodistically check. Client will stay authenticated until
            * disconnect. */
            DOT1X_REAUTH_DISABLE = 0,
            /* Performs subsequent checks. Client will be logoff if a subsequent check
            * is not successful according to Re_Authentication settings. Otherwise only
            * the  necessary timers will used. */
            DOT1X_REAUTH_ENABLE = 1
        }

        public Byte Dot1x_Reauth;

        /// <summary>
        /// MIN 1 excludes 0, while MAX 65535 is the top of UInt16. When Dot1x_Reauth_Interval is
        /// set, only the lower bound can be broken. A new instance holds 0, which is below MIN,
        /// until the default of 3600 is assigned.
        /// </summary>
        public enum
        Dot1x_Reauth_Interval_Values : ushort {
            DOT1X_REAUTH_INTERVAL_MIN = 1,
            DOT1X_REAUTH_INTERVAL_MAX = 65535,
            DOT1X_REAUTH_INTERVAL_DEFAULT = 3600
        };

        public UInt16 Dot1x_Reauth_Interval;

        /// <summary>
        /// Same shape as the reauth interval: 1 to 65535 with only the lower bound able to fail.
        /// The default is 30, and Dot1x_Quiet_Time starts at 0 until it is set.
        /// </summary>
        public enum
        Dot1x_Quiet_Time_Values : ushort {
            DOT1X_QUIET_TIME_MIN = 1,
            DOT1X_QUIET_TIME_MAX = 65535,
            DOT1X_QUIET_TIME_DEFAULT = 30
        };

        public UInt16 Dot1x_Quiet_Time;

        /// <summary>
        /// Again 1 to 65535 with a default of 30, applied to Dot1x_EAPOL_Timeout.
        /// </summary>
        public enum
        Dot1x_EAPOL_Timeout_Values : ushort {
            /* In sec.: Time between sent requests when client does not answer. */
            DOT1X_EAPOL_TIMEOUT_MIN = 1,
            DOT1X_EAPOL_TIMEOUT_MAX = 65535,
            DOT1X_EAPOL_TIMEOUT_DEFAULT = 30
        };

        public UInt16 Dot1x_EAPOL_Timeout;

        /// <summary>
        /// The range 0 to 255 covers every Byte value, so any Dot1x_EAPOL_Retries value is in
        /// range. Only the default of 2 constrains it.
        /// </summary>
        public enum Dot1x_EAPOL_Retries_Values : byte
        {
            /* Quantity of sent requests when client does not answer. */
            DOT1X_EAPOL_RETRIES_MIN = 0,
            DOT1X_EAPOL_RETRIES_MAX = 255,
            DOT1X_EAPOL_RETRIES_DEFAULT = 2
        }

        public Byte Dot1x_EAPOL_Retries;

        /// <summary>
        /// This also covers every Byte value. The field it describes, Dot1x_auth_fail_retries, is
        /// declared far below after Life_Paket_Rate; where an enum sits has no effect on layout.
        /// </summary>
        public enum Dot1x_auth_fail_retries_Values : byte
        {
            MIN_NUMBER = 0,
            MAX_Number = 255,
        }

        /// <summary>
        /// This range starts at 0, unlike the 1 used for port_auth_unsecure_vlan_id. This enum and
        /// the retries enum above both declare MAX_Number, which is allowed because each nested
        /// enum has its own scope.
        /// </summary>
        public enum
        Dot1x_auth_fail_vlan_id_Values : ushort {

            VLANID_DOT1X_AUTH_FAIL_MIN_NUMBER = 0,
            MAX_Number = 4095,
        };

        /// <summary>
        /// DEFAULT is STATIC, value 0, so a zeroed VLAN_Table_Mode already holds the default.
        /// STATIC_256 is the highest code, 4.
        /// </summary>
        public enum VLAN_Table_Mode_Type : byte
        {
            VLAN_TABLE_MODE_STATIC = 0x00,
            VLAN_TABLE_MODE_DYNAMIC = 0x01,
            VLAN_TABLE_MODE_STATIC_ENHANCED = 0x02,
            VLAN_TABLE_MODE_STATIC_PORT_BASED = 0x03,
            VLAN_TABLE_MODE_STATIC_256 = 0x04,
            VLAN_TABLE_MODE_DEFAULT = VLAN_TABLE_MODE_STATIC
        }
        public Byte VLAN_Table_Mode;

        [MarshalAs(UnmanagedType.Struct)]
        public Link_Setup_t_Array Link_Setup;
        /// <summary>
        /// This is the first of many 20-element per-index arrays. Each Byte[20] adds 20 bytes to
        /// the layout and each UInt16[20] adds 40. Every one of them has SizeConst 20, so one index
        /// range of 0 to 19 fits them all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Remote_Fault_Enable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] PoE_Setup;

        /// <summary>
        /// Each of the 20 Trunking_Mode elements holds one of these four codes.
        /// </summary>
        public enum Trunking_Mode_Type : byte
        {
            TRUNKING_MODE_DISABLED = 0,
            TRUNKING_MODE_DOT1Q = 1,
            TRUNKING_MODE_REMOVE_TAG = 2,
            TRUNKING_MODE_HYBRID = 3
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Trunking_Mode;
        /// <summary>
        /// A UInt16[20], so 40 bytes in the layout. The VLAN ranges declared in this class end at
        /// 0x0FFF, which fits easily in a UInt16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Vlan_Id;

        /// <summary>
        /// The range 0 to 7 needs three bits; each Prio_Dot1q element is one byte.
        /// </summary>
        public enum Prio_Dot1q_Values : byte
        {
            PRIORITY_DOT1Q_MIN_VALUE = 0,
            PRIORITY_DOT1Q_MAX_VALUE = 7
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Prio_Dot1q;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Prio_802;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Prio_IP;

        /// <summary>
        /// Each member is a different power of two from 1 to 512, so members can be combined with |
        /// into one UInt16 element of Port_LED_Yellow or Port_LED_Green. For example,
        /// LED_CAP_SHOW_LINK | LED_CAP_SHOW_SPEED is 1 + 64 = 65. This class does not decide which
        /// combinations are meaningful.
        /// </summary>
        public enum Port_LED_Type : ushort
        {
            LED_CAP_SHOW_LINK = 1,
            LED_CAP_BLINK = 2,
            LED_CAP_ON = 4,
            LED_CAP_OFF = 8,
            LED_CAP_SHOW_DUPLEX = 16,
            LED_CAP_SHOW_POE = 32,
            LED_CAP_SHOW_SPEED = 64,
            LED_CAP_SHOW_COMBO = 128,
            LED_CAP_SHOW_POE_POWER = 256,
            LED_CAP_SHOW_LINK_ONLY = 512
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Port_LED_Yellow;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Port_LED_Green;

        /// <summary>
        /// The single-rate members are powers of two from 1 to 4096, and the two range members are
        /// their unions. LIMITER_CAP_128K_8M is 255 = 1+2+4+…+128, which covers DISABLED through
        /// 8M. LIMITER_CAP_128K_256M is 8191 = 2^13 − 1, which covers all thirteen single members.
        /// Testing (value &amp; LIMITER_CAP_16M) != 0 is therefore true for 8191 but false for 255.
        /// </summary>
        public enum Limiter_Rate_Type : ushort
        {
            LIMITER_CAP_DISABLED = 1,
            LIMITER_CAP_128K = 2,
            LIMITER_CAP_256K = 4,
            LIMITER_CAP_512K = 8,
            LIMITER_CAP_1M = 16,
            LIMITER_CAP_2M = 32,
            LIMITER_CAP_4M = 64,
            LIMITER_CAP_8M = 128,
            LIMITER_CAP_16M = 256,
            LIMITER_CAP_32M = 512,
            LIMITER_CAP_64M = 1024,
            LIMITER_CAP_128M = 2048,
            LIMITER_CAP_256M = 4096,
            LIMITER_CAP_128K_8M = 255,
            LIMITER_CAP_128K_256M = 8191
        }
        /// <summary>
        /// Two UInt16[20] arrays, 40 bytes each. They hold Limiter_Rate_Type values, which need up
        /// to 13 bits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Limiter_Rate_In;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Limiter_Rate_Out;

        [MarshalAs(UnmanagedType.Struct)]
        public Trap_Dest_t_Array Trap_Dest_Table;
        [MarshalAs(UnmanagedType.Struct)]
        public VLAN_Portmembers_t_Array VLAN_Portmembers;

        public enum Priority_Scheme_Type : byte
        {
            PRIORITY_SCHEME_STRICT_PRIORITY = 0,
            PRIORITY_SCHEME_WEIGHTED_FAIR = 1,
            PRIORITY_SCHEME_STRICT_Q3 = 2,
            PRIORITY_SCHEME_STRICT_Q3_Q2 = 3,
            PRIORITY_SCHEME_DEFAULT = PRIORITY_SCHEME_STRICT_PRIORITY
        }
        public byte Priority_Scheme;

        /// <summary>
        /// The flags 1, 2 and 4 can be combined in one Byte element of Link_Type. For example, USER
        /// | LINK is 5.
        /// </summary>
        public enum Link_Type_Type : byte
        {
            LINK_TYPE_CAP_USER = 1,
            LINK_TYPE_CAP_USER_LOOP = 2,
            LINK_TYPE_CAP_LINK = 4
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Link_Type;

        /// <summary>
        /// The group members are unions of single bits. AUTO 28 = 4+8+16 (AUTO_1 to AUTO_3). RADIUS
        /// 224 = 32+64+128. DOT1X 1280 = 256+1024, which is DOT1X_1 and DOT1X_ALL but not the other
        /// DOT1X_* bits. SECURE_VLAN 1504 = RADIUS + DOT1X. LEARNING 1532 = SECURE_VLAN + AUTO,
        /// which leaves out both LEARN_* bits. ALL 65535 sets all 16 bits.
        /// </summary>
        public enum Security_Mode_Type : ushort
        {
            SECURITY_CAP_DISABLE = 1,
            SECURITY_CAP_MANUAL = 2,
            SECURITY_CAP_AUTO_1 = 4,
            SECURITY_CAP_AUTO_2 = 8,
            SECURITY_CAP_AUTO_3 = 16,
            SECURITY_CAP_RADIUS_1 = 32,
            SECURITY_CAP_RADIUS_2 = 64,
            SECURITY_CAP_RADIUS_3 = 128,
            SECURITY_CAP_DOT1X_1 = 256,
            SECURITY_CAP_VENDOR = 512,
            SECURITY_CAP_DOT1X_ALL = 1024,
            SECURITY_CAP_DOT1X_PC_AND_VOICE = 2048,
            SECURITY_CAP_DOT1X_MULT_USER = 4096,
            SECURITY_CAP_LEARN_1 = 8192,
            SECURITY_CAP_LEARN_2 = 16384,
            SECURITY_CAP_DOT1X_CLIENT = 32768,
            SECURITY_CAP_ALL = 65535,
            SECURITY_CAP_AUTO = 28,
            SECURITY_CAP_RADIUS = 224,
            SECURITY_CAP_DOT1X = 1280,
            SECURITY_CAP_SECURE_VLAN = 1504,
            SECURITY_CAP_LEARNING = 1532
        }
        /// <summary>
        /// Forty bytes of UInt16 elements, wide enough for SECURITY_CAP_ALL (65535) and for every
        /// bit up to DOT1X_CLIENT at 32768.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Security_Mode;
        [MarshalAs(UnmanagedType.Struct)]
        public Security_MAC_Addr_Array Security_MAC_Addr;
        [MarshalAs(UnmanagedType.Struct)]
        public Port_Descr_t_Array Port_Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] POE_Power_Limit_TP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Bandwidth_Limiter_Packet_Typ;
        /// <summary>
        /// The stored value is an index, not a number of seconds. WEB_REFRESH_RATE_5_SEC is stored
        /// as 1, and 30_SEC as 3.
        /// </summary>
        public enum Web_Refresh_Intervall_Type : byte
        {
            WEB_REFRESH_RATE_DISABLE = 0,
            WEB_REFRESH_RATE_5_SEC = 1,
            WEB_REFRESH_RATE_10_SEC = 2,
            WEB_REFRESH_RATE_30_SEC = 3
        }
        public Byte Web_Refresh_Intervall;


        public enum Port_Security_Failure_Action_Type : byte
        {
            PS_FAIL_ACTION_DISABLE_PORT = 0, // Enable mode
            PS_FAIL_ACTION_TRAP_ONLY = 1,    // Only Trap mode
            PS_FAIL_ACTION_DISABLE_IMMEDIATELY = 2,    // Enable mode immediately
            PS_FAIL_ACTION_DISABLE_WRONG_AUTH = 3    //Shut down wrong client
        }
        public Byte Port_Security_Failure_Action;

        /// <summary>
        /// The Byte field stores an index from 0 to 2, not the ethertype itself.
        /// TAGGING_ETHERTYPE_9100 is stored as 1, and a 16-bit value such as 0x9100 would not fit
        /// in a Byte anyway.
        /// </summary>
        public enum Tagging_Ethertype_Type : byte
        {
            TAGGING_ETHERTYPE_8100 = 0,
            TAGGING_ETHERTYPE_9100 = 1,
            TAGGING_ETHERTYPE_9200 = 2
        }
        public Byte Tagging_Ethertype;

        /// <summary>
        /// The implicit values are LOCAL 0, DISABLED 1 and READ_ONLY 2.
        /// HTTPS_authentication_mode_values further down repeats these three numbers explicitly and
        /// adds RADIUS 3 and RADIUS_THEN_LOCAL 4.
        /// </summary>
        public enum Web_authentication_mode_Type : byte
        {
            WEB_AUTHENTICATION_MODE_LOCAL,
            WEB_AUTHENTICATION_MODE_DISABLED,
            WEB_AUTHENTICATION_MODE_READ_ONLY
        }
        public Byte Web_authentication_mode;

        public enum Console_password_mode_Type : byte
        {
            CONSOLE_PASSWORD_INVISIBLE = 0,
            CONSOLE_PASSWORD_VISIBLE = 1
        }
        public Byte Console_password_mode;

        /// <summary>
        /// These are indices, not durations: 1_H is stored as 2 and DISABLE as 4. A zeroed
        /// Life_Paket_Rate selects the one-minute member.
        /// </summary>
        public enum Life_Paket_Rate_Type : byte
        {
            LIFE_PAKET_RATE_1_MIN = 0,
            LIFE_PAKET_RATE_10_MIN = 1,
            LIFE_PAKET_RATE_1_H = 2,
            LIFE_PAKET_RATE_10_H = 3,
            LIFE_PAKET_RATE_DISABLE = 4,
            LIFE_PAKET_RATE_ALL_DISABLE = 5,
        }
        public Byte Life_Paket_Rate;

        public Byte Dot1x_auth_fail_retries;

        public UInt16 Dot1x_auth_fail_vlan_id;

        public enum radius_used_vlan_attribute_Values : byte
        {
            RADIUS_VLAN_ATTR_NORTAVEL_VENDOR = 0,
            RADIUS_VLAN_ATTR_TUNNEL_ID_VALUE = 1,
            RADIUS_VLAN_ATTR_TUNNEL_ID_DESCR = 2,
            RADIUS_VLAN_ATTR_IGNORE = 3,
            RADIUS_VLAN_ATTR_TUNNEL_ID_VALUE_OR_DESCR = 4
        }
        public Byte radius_used_vlan_attribute;


        /// <summary>
        /// The implicit values run from 0 to 4 in the order shown. IND_NOT_REBOOT is 0, which
        /// matches the default noted on Ind_Reboot_After_Config_Set.
        /// </summary>
        public enum Ind_Reboot_After_Config_Set_Values : byte
        {
            IND_NOT_REBOOT,
            IND_REBOOT_ONLY,
            IND_REBOOT_WITH_FIXED_IP,
            IND_REBOOT_WITH_FACT_DEF,
            IND_REBOOT_WITH_FIXED_IP_AND_FACT_DEF
        }
        public Byte Ind_Reboot_After_Config_Set; // DEFAULT 0


        /// <summary>
        /// DISABLED 0 and ENABLED 1. This enum describes the elements of both 20-byte
        /// Industrial_Alarm_*_Link_Down arrays.
        /// </summary>
        public enum Industrial_Alarm_Link_Down_Values : byte
        {
            INDUSTRIAL_ALARM_LINK_DOWN_DISABLED,
            INDUSTRIAL_ALARM_LINK_DOWN_ENABLED
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Industrial_Alarm_1_Link_Down;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Industrial_Alarm_2_Link_Down;

        /// <summary>
        /// Without initializers, each member's position is its stored value: LINK_DOWN 0, FORCED_ON
        /// 1 and so on up to CLOSED 11, OPEN 12, CLOSED_RESET 13 and IEC_61850_CTRL 14. Inserting a
        /// member anywhere but the end renumbers every member after it.
        /// </summary>
        public enum Industrial_Alarm_Setup_Values : byte
        {
            INDUSTRIAL_ALARM_SETUP_LINK_DOWN,
            INDUSTRIAL_ALARM_SETUP_FORCED_ON,
            INDUSTRIAL_ALARM_SETUP_FORCED_OFF,
            INDUSTRIAL_ALARM_SETUP_S1_FAILED,
            INDUSTRIAL_ALARM_SETUP_S2_FAILED,
            INDUSTRIAL_ALARM_SETUP_S1_OR_S2_FAILED,
            INDUSTRIAL_ALARM_SETUP_FUNC_INPUT_SHORTED,
            INDUSTRIAL_ALARM_SETUP_FUNC_INPUT_OPEN,
            INDUSTRIAL_ALARM_SETUP_FUNCTION_INPUT_REMOTE,
            INDUSTRIAL_ALARM_SETUP_ALARM_DESTINATION_REMOTE, /* not possible */
            INDUSTRIAL_ALARM_SETUP_ALARM_DESTINATION_LOCAL, /* not possible */
            INDUSTRIAL_ALARM_SETUP_CLOSED, /* only for internal use by set_relay() */
            INDUSTRIAL_ALARM_SETUP_OPEN, /* only for internal use by set_relay() */
            INDUSTRIAL_ALARM_SETUP_CLOSED_RESET,
            INDUSTRIAL_ALARM_SETUP_IEC_61850_CTRL
        }
        /// <summary>
        /// Both alarm setup Bytes take Industrial_Alarm_Setup_Values codes. A zeroed field selects
        /// INDUSTRIAL_ALARM_SETUP_LINK_DOWN.
        /// </summary>
        public Byte Industrial_Alarm_1_Setup;
        public Byte Industrial_Alarm_2_Setup;

        public Byte V24_authentication_mode;

        /// <summary>
        /// ENABLED is 0 here. A zeroed Dot1x_transparency therefore means enabled, the reverse of
        /// most enable/disable pairs in this class.
        /// </summary>
        public enum Dot1x_transparency_Values : byte
        {
            DOT1X_TRANSPARENCY_ENABLED,
            DOT1X_TRANSPARENCY_DISABLED
        }
        public Byte Dot1x_transparency;

        [MarshalAs(UnmanagedType.Struct)]
        public STP_Bridge_Parameter_t STP_Bridge;
        [MarshalAs(UnmanagedType.Struct)]
        public STP_Port_Parameter_t_Array STP_Port;

        /// <summary>
        /// The codes do not follow protocol versions: SNMP_V2_TRAP is 0, SNMP_V1_TRAP is 4,
        /// DISABLED is 8 and SNMP_V3_TRAP is 9. Each of the 8 Trap_Log_Dest_Type elements holds one
        /// of them.
        /// </summary>
        public enum Trap_Log_Dest_Values : byte
        {
            TRAP_LOG_DEST_TYPE_SNMP_V2_TRAP = 0,
            TRAP_LOG_DEST_TYPE_REMOTE_SYSLOG = 1,
            TRAP_LOG_DEST_TYPE_LOCAL_SYSLOG = 2,
            TRAP_LOG_DEST_TYPE_INDUSTRIAL_REMOTE_ALARM_M1 = 3,
            TRAP_LOG_DEST_TYPE_SNMP_V1_TRAP = 4,
            TRAP_LOG_DEST_TYPE_INDUSTRIAL_LOCAL_ALARM_M1 = 5,
            TRAP_LOG_DEST_TYPE_INDUSTRIAL_LOCAL_ALARM_M2 = 6,
            TRAP_LOG_DEST_TYPE_INDUSTRIAL_REMOTE_ALARM_M2 = 7,
            TRAP_LOG_DEST_TYPE_DISABLED = 8,
            TRAP_LOG_DEST_TYPE_SNMP_V3_TRAP = 9
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] Trap_Log_Dest_Type;

        /// <summary>
        /// Only DISABLE has an initializer, so RX_TX is 1, RX is 2 and TX is 3.
        /// </summary>
        public enum Port_Monitor_State_Values : byte
        {
            PORT_MONITOR_STATE_DISABLE = 0,
            PORT_MONITOR_STATE_RX_TX,
            PORT_MONITOR_STATE_RX,
            PORT_MONITOR_STATE_TX
        }
        public Byte Port_Monitor_State; // DEFAULT 0

        /// <summary>
        /// The source and destination ports are single bytes, so each can name at most 256 distinct
        /// values. Nothing here ties them to the 20-element per-index arrays.
        /// </summary>
        public Byte Port_Monitor_Src_Port;
        public Byte Port_Monitor_Des_Port;

        /// <summary>
        /// AUTO is 0, so a zeroed Flow_Control_Mode means automatic, not disabled.
        /// </summary>
        public enum
        Flow_Control_Mode_Values : byte {
            FLOW_CONTROL_MODE_AUTO = 0x00,
            FLOW_CONTROL_MODE_DISABLED = 0x01,
            FLOW_CONTROL_MODE_FORCED_ENABLED = 0x02,
        };
        public Byte Flow_Control_Mode;


        /// <summary>
        /// DISABLED 0 and ENABLED 1, used by SNTP_Client_State.
        /// </summary>
        public enum SNTP_Client_State_Values : byte
        {
            SNTP_CLIENT_STATE_DISABLED,
            SNTP_CLIENT_STATE_ENABLED
        }
        public Byte SNTP_Client_State;

        /// <summary>
        /// The range 0 to 65535 is the whole UInt16 range, so only the default of 3600 constrains
        /// SNTP_Client_request_interval.
        /// </summary>
        public enum
        SNTP_Client_request_interval_Values : ushort {
            SNTP_REQUEST_INTERVAL_MIN = 0,
            SNTP_REQUEST_INTERVAL_MAX = 65535,
            SNTP_REQUEST_INTERVAL_DEFAULT = 3600

        };

        public UInt16 SNTP_Client_request_interval;

        /// <summary>
        /// The default has all 32 bits set, which equals UInt32.MaxValue. A new instance holds 0 in
        /// SNTP_Server_IP_Addr until this default is assigned.
        /// </summary>
        public enum
        SNTP_Server_IP_Addr_Values : uint {
            SNTP_SERVER_IP_DEFAULT = 0xFFFFFFFF,
        };
        public UInt32 SNTP_Server_IP_Addr;

        /// <summary>
        /// Versions 1 to 4 with a default of 3. A zeroed SNTP_Protocol_Version lies below MIN.
        /// </summary>
        public enum
        SNTP_Protocol_Version_Values : byte {
            SNTP_PROTOCOL_VERSION_MIN = 1,
            SNTP_PROTOCOL_VERSION_MAX = 4,
            SNTP_PROTOCOL_VERSION_DEFAULT = 3,
        };
        public Byte SNTP_Protocol_Version;

        public enum SNTP_Accept_Broadcast_Values : byte
        {
            SNTP_ACCEPT_BCAST_DISABLE,
            SNTP_ACCEPT_BCAST_ENABLE
        }
        public Byte SNTP_Accept_Broadcast;

        /// <summary>
        /// These are the only negative bounds apart from the temperature limits, which is why
        /// SNTP_Local_Offset is a signed Int16. The range is symmetric, −720 to 720, and the
        /// default is 60.
        /// </summary>
        public enum
        SNTP_Local_Offset_Values : short {
            SNTP_LOCAL_OFFSET_MIN = -720,
            SNTP_LOCAL_OFFSET_MAX = 720,
            SNTP_LOCAL_OFFSET_DEFAULT = 60,
        };
        public Int16 SNTP_Local_Offset;

        /// <summary>
        /// Port 0 is excluded (MIN 1) and the default is 80. A zeroed HTTP_Server_Port is therefore
        /// out of range until it is set.
        /// </summary>
        public enum
        HTTP_Server_Port_Values : ushort {
            HTTP_SERVER_PORT_MIN = 1,
            HTTP_SERVER_PORT_MAX = 65535,
            HTTP_SERVER_PORT_DEFAULT = 80
        };
        public UInt16 HTTP_Server_Port;

        /// <summary>
        /// READ_WRITE is 0, so a zeroed Snmp_access_mode grants read-write. DISABLED is 2.
        /// </summary>
        public enum Snmp_access_mode_Values : byte
        {
            SNMP_ACCESS_MODE_READ_WRITE,
            SNMP_ACCESS_MODE_READ_ONLY,
            SNMP_ACCESS_MODE_DISABLED
        }
        public Byte Snmp_access_mode;

        public enum NORVIDOR_Renew_Security_Values : byte
        {
            NORVIDOR_RENEW_SECURITY_IDLE,
            NORVIDOR_RENEW_SECURITY_YES
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] NORVIDOR_Renew_Security;

        /// <summary>
        /// Note the order differs from Snmp_access_mode. Here DISABLED is 0, READ_WRITE is 1 and
        /// READ_ONLY is 2, so the same stored number means different things in the two fields.
        /// </summary>
        public enum Tftp_authentication_via_Snmp_Values : byte
        {
            TFTP_AUTH_VIA_SNMP_DISABLED,
            TFTP_AUTH_VIA_SNMP_READ_WRITE,
            TFTP_AUTH_VIA_SNMP_READ_ONLY
        }
        public Byte Tftp_authentication_via_Snmp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] NORVIDOR_Reset_Poe;

        public enum NORVIDOR_Reset_Poe_Values : byte
        {
            NORVIDOR_RESET_POE_IDLE,
            NORVIDOR_RESET_POE_YES
        }

        /// <summary>
        /// DISABLED 0 and ENABLED 1. The default of 0 noted on IGMP_Snooping_mode is the disabled
        /// state.
        /// </summary>
        public enum IGMP_Snooping_mode_Values : byte
        {
            IGMP_SNOOPING_DISABLED,
            IGMP_SNOOPING_ENABLED
        }
        public Byte IGMP_Snooping_mode; // DEFAULT 0

        /// <summary>
        /// IGMP_TIMEOUT_MIN is 10, so a zeroed IGMP_ageing_timeout is below range until the default
        /// of 60 is set.
        /// </summary>
        public enum
        IGMP_ageing_timeout_Values : ushort {

            IGMP_TIMEOUT_MIN = 10,
            IGMP_TIMEOUT_MAX = 65535,
            IGMP_TIMEOUT_DEFAULT = 60

        };
        public UInt16 IGMP_ageing_timeout;

        /// <summary>
        /// One enum serves the three separate Bytes IGMP_accept_V1, V2 and V3. Each holds 0 or 1 on
        /// its own.
        /// </summary>
        public enum IGMP_accept_Values : byte
        {
            IGMP_ACCEPT_VERSION_DISABLE,
            IGMP_ACCEPT_VERSION_ENABLE
        }
        public Byte IGMP_accept_V1;

        public Byte IGMP_accept_V2;

        public Byte IGMP_accept_V3;

        /// <summary>
        /// The first two accounting server addresses. _3 and _4 come later, after
        /// radius_server_ip_4.
        /// </summary>
        public UInt32 radius_acc_server_ip_1;
        public UInt32 radius_acc_server_ip_2;

        /// <summary>
        /// The auth port and the accounting port are separate UInt16 fields. Their defaults of 1812
        /// and 1813 each have to be written to their own field.
        /// </summary>
        public enum
        radius_acc_port_Values : ushort {
            /* additional to global *RAD_PORT_* values */
            RAD_ACC_PORT_MIN = 0,
            RAD_ACC_PORT_MAX = 65535,
            RAD_ACC_PORT_DEFAULT = 1813
        };
        public UInt16 radius_acc_port; // DEFAULT 1813

        /// <summary>
        /// 51 bytes, like radius_shared_secret and radius_mgmt_auth_shared_secret.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public Byte[] radius_acc_shared_secret;
        public Byte radius_acc_request_timeout;
        public Byte radius_acc_request_retries;

        public enum
        radius_acc_alive_packets_Values : byte {
            RADIUS_ACC_ALIVE_PACKETS_DISABLE = 0,
            RADIUS_ACC_ALIVE_PACKETS_ENABLE = 1
        };
        public Byte radius_acc_alive_packets;

        /// <summary>
        /// The interval runs from 1 to 240 with a default of 10. 240 stays below the Byte maximum
        /// of 255.
        /// </summary>
        public enum
        radius_acc_alive_interval_Values : byte {
            /* additional to global *RAD_TIMEOUT_* values */
            RADIUS_ACC_ALIVE_INTERVAL_MIN = 1,
            RADIUS_ACC_ALIVE_INTERVAL_MAX = 240,
            RADIUS_ACC_ALIVE_INTERVAL_DEFAULT = 10
        };
        public Byte radius_acc_alive_interval;

        public enum
        dot1x_accounting_Values : byte {
            DOT1X_ACCOUNTING_DISABLE = 0,
            DOT1X_ACCOUNTING_ENABLE = 1
        };
        public Byte dot1x_accounting;

        public enum
        mac_based_accounting_Values : byte {
            MAC_BASED_ACCOUNTING_DISABLE = 0,
            MAC_BASED_ACCOUNTING_ENABLE = 1
        };
        public Byte mac_based_accounting; // DEFAULT 0

        /// <summary>
        /// Three codes, 0 to 2, for radius_acc_strip_identity. A zeroed field selects the first.
        /// </summary>
        public enum
        radius_acc_strip_identity_Values : byte {
            STRIP_IDENTITY_FROM_EAP_INDENTITY = 0,
            STRIP_IDENTITY_FROM_USER_NAME = 1,
            STRIP_IDENTITY_FROM_CHARG_USER_IDEN = 2
        };
        public Byte radius_acc_strip_identity;

        public enum
        radius_acc_strip_ip_address_Values : byte {
            STRIP_IP_ADDRESS_DISABLE = 0,
            STRIP_IP_ADDRESS_FROM_BCAST_PKTS = 1
        };
        public Byte radius_acc_strip_ip_address;

        /// <summary>
        /// Another UInt16[20] of 40 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] Voice_Vlan_Id;

        public enum
        temperature_low_limit_Values : short {
            TEMPERATURE_LOW_LIMIT_MIN = -40,
            TEMPERATURE_LOW_LIMIT_MAX = 20,
            TEMPERATURE_LOW_LIMIT_DEFAULT = 0
        };

        /// <summary>
        /// The two ranges do not overlap. The highest low limit (20) is below the lowest high limit
        /// (30), so any pair taken from inside both ranges keeps low &lt; high. Values outside the
        /// ranges can still be stored, because nothing here checks them.
        /// </summary>
        public enum
        temperature_high_limit_Values : short {
            TEMPERATURE_HIGH_LIMIT_MIN = 30,
            TEMPERATURE_HIGH_LIMIT_MAX = 100,
            TEMPERATURE_HIGH_LIMIT_DEFAULT = 70
        };
        /// <summary>
        /// Both limits are signed Int16 because the low limit may go down to −40.
        /// </summary>
        public Int16 temperature_low_limit;
        public Int16 temperature_high_limit;

        public enum NORVIDOR_Test_Traps_Syslog_Values : byte
        {
            NORVIDOR_TEST_TRAPS_SYSLOG_IDLE,
            NORVIDOR_TEST_TRAPS_SYSLOG_YES
        }
        public Byte NORVIDOR_Test_Traps_Syslog;

        public enum
        Snmp_mac_table_mode_Values : byte {
            SNMP_MAC_TABLE_MODE_ALL_PORTS = 0x00,
            SNMP_MAC_TABLE_MODE_ONLY_USER_PORTS = 0x01,
        };
        public Byte Snmp_mac_table_mode;

        /// <summary>
        /// Codes 5 to 8 are the IMMEDIATE counterparts of codes 1 to 4, in the same order. For
        /// example, code 2 (ENABLE_SINGLE) pairs with code 6 (IMMEDIATE_MAC_BYPASS_SINGLE).
        /// </summary>
        public enum
        Dot1x_mac_bypass_Values : byte {
            DOT1X_MAC_BYPASS_DISABLE = 0,
            DOT1X_MAC_BYPASS_ENABLE = 1,
            DOT1X_MAC_BYPASS_ENABLE_SINGLE = 2,
            DOT1X_MAC_BYPASS_ENABLE_DOT1X_FALLBACK = 3,
            DOT1X_MAC_BYPASS_ENABLE_SINGLE_DOT1X_FALLBACK = 4,
            DOT1X_IMMEDIATE_MAC_BYPASS = 5,
            DOT1X_IMMEDIATE_MAC_BYPASS_SINGLE = 6,
            DOT1X_IMMEDIATE_MAC_BYPASS_DOT1X_FALLBACK = 7,
            DOT1X_IMMEDIATE_MAC_BYPASS_SINGLE_DOT1X_FALLBACK = 8
        };
        public Byte Dot1x_mac_bypass;

        /// <summary>
        /// Two 51-byte arrays with no string property; callers read and write their bytes directly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public Byte[] Dot1x_client_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public Byte[] Dot1x_client_password;

        /// <summary>
        /// The implicit values are DISABLE 0, ENABLE 1, ENABLE_WITH_FORWARD 2,
        /// ENABLE_WITH_LLDP_ENTRY 3 and DISABLED_WITH_FILTER 4.
        /// </summary>
        public enum cdp_mode_Values : byte
        {
            CDP_MODE_DISABLE,
            CDP_MODE_ENABLE,
            CDP_MODE_ENABLE_WITH_FORWARD,
            CDP_MODE_ENABLE_WITH_LLDP_ENTRY,
            CDP_MODE_DISABLED_WITH_FILTER
        }
        public Byte cdp_mode;

        /// <summary>
        /// ENABLE is 0 and DISABLE is 1, which is the reverse of the cdp codes above. A zeroed
        /// lldp_mode means enabled, while a zeroed cdp_mode means disabled.
        /// </summary>
        public enum lldp_mode_Values : byte
        {
            LLDP_MODE_DISABLE = 1,
            LLDP_MODE_ENABLE = 0,
            LLDP_MODE_ENABLE_WITH_FORWARD = 2,
            LLDP_MODE_DISABLED_WITH_FILTER = 3
        }
        public Byte lldp_mode;

        /// <summary>
        /// ENABLE is 0 in both DIP enums, so zeroed dip_fixed_ip_mode and dip_factory_reset_mode
        /// fields mean enabled.
        /// </summary>
        public enum dip_fixed_ip_mode_Vales : byte
        {
            DIP_FIXED_IP_MODE_ENABLE,
            DIP_FIXED_IP_MODE_DISABLE
        }
        public Byte dip_fixed_ip_mode;

        public enum dip_factory_reset_mode_Values : byte
        {
            DIP_FACTORY_RESET_MODE_ENABLE,
            DIP_FACTORY_RESET_MODE_DISABLE
        }
        public Byte dip_factory_reset_mode;


        /// <summary>
        /// Intervals run from 5 to 255 with a default of 60; all fit in the Byte field.
        /// </summary>
        public enum cdp_Message_Tx_Interval_Values : byte
        {
            CDP_MESSAGE_TX_INTERVALL_MIN = 5,
            CDP_MESSAGE_TX_INTERVALL_MAX = 255,
            CDP_MESSAGE_TX_INTERVALL_DEFAULT = 60
        }
        public Byte cdp_Message_Tx_Interval;

        /// <summary>
        /// The holdtime runs from 10 to 255 with a default of 180; all fit in the Byte field.
        /// </summary>
        public enum cdp_Message_Tx_Holdtime_Values : byte
        {
            CDP_MESSAGE_TX_HOLDTIME_MIN = 10,
            CDP_MESSAGE_TX_HOLDTIME_MAX = 255,
            CDP_MESSAGE_TX_HOLDTIME_DEFAULT = 180
        }
        public Byte cdp_Message_Tx_Holdtime;

        /// <summary>
        /// MAX 32768 needs more than a byte, which is why lldp_Message_Tx_Interval is a UInt16. Its
        /// byte-sized counterpart for the other protocol stops at 255.
        /// </summary>
        public enum lldp_Message_Tx_Interval_Values : ushort
        {
            LLDP_MESSAGE_TX_INTERVAL_MIN = 5,
            LLDP_MESSAGE_TX_INTERVAL_MAX = 32768,
            LLDP_MESSAGE_TX_INTERVAL_DEFAULT = 30
        }
        public UInt16 lldp_Message_Tx_Interval;

        /// <summary>
        /// Multiplier range 2 to 10, default 4.
        /// </summary>
        public enum lldp_Message_Tx_Holdtime_Multiplier_Values : byte
        {
            LLDP_MESSAGE_TX_HOLD_MULTIPLIER_MIN = 2,
            LLDP_MESSAGE_TX_HOLD_MULTIPLIER_MAX = 10,
            LLDP_MESSAGE_TX_HOLD_MULTIPLIER_DEFAULT = 4
        }
        public Byte lldp_Message_Tx_Holdtime_Multiplier;

        public enum
        IGMP_Querier_mode_Values : byte {
            IGMP_QUERIER_DISABLED = 0,
            IGMP_QUERIER_ENABLED = 1
        };
        public Byte IGMP_Querier_mode;

        /// <summary>
        /// Interval 10 to 3600 with a default of 20. A zeroed IGMP_Query_Interval is below range.
        /// </summary>
        public enum
        IGMP_Query_Interval_Values : ushort {
            IGMP_QUERY_INTERVAL_MIN = 10,
            IGMP_QUERY_INTERVAL_MAX = 3600,
            IGMP_QUERY_INTERVAL_DEFAULT = 20
        };
        public UInt16 IGMP_Query_Interval;

        /// <summary>
        /// VLANID_DEFAULT_MGMT_MIN_NUMBER and VLANID_TABLE_MIN_NUMBER share the value 1.
        /// VLANID_MAX_NUMBER here is 0x0FFF, the same 4095 as the member of the same name in
        /// Port_Auth_Unsecure_Vlan_Id_Values, but it is a separate member of a separate enum.
        /// </summary>
        public enum
        Vlan_Id_Values : ushort {
            VLANID_DEFAULT_MIN_NUMBER = 0x00,
            VLANID_DEFAULT_MGMT_MIN_NUMBER = 0x01,
            VLANID_TABLE_MIN_NUMBER = 0x01,
            VLANID_MAX_NUMBER = 0x0FFF
        };

        /// <summary>
        /// Codes 0 to 4, and DEFAULT is STANDARD, value 0. A zeroed password_encryption_mode is
        /// already the default.
        /// </summary>
        public enum
        password_encryption_mode_Values : byte {
            PASSWORD_ENCRYPT_MODE_STANDARD = 0,
            PASSWORD_ENCRYPT_MODE_MD5_HASH = 1,
            PASSWORD_ENCRYPT_MODE_DES = 2,
            PASSWORD_ENCRYPT_MODE_SHA1_HASH = 3,
            PASSWORD_ENCRYPT_MODE_SHA256_HASH = 4,
            PASSWORD_ENCRYPT_MODE_DEFAULT = PASSWORD_ENCRYPT_MODE_STANDARD
        };
        public Byte password_encryption_mode;

        /// <summary>
        /// Two hash arrays of 34 bytes each, 68 bytes together, with no string property.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public Byte[] admin_password_hash;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public Byte[] user_password_hash;

        public enum
        SNTP_summertime_correction_Values : byte {
            SUMMERTIME_CORRECTION_DISABLED = 0,
            SUMMERTIME_CORRECTION_EST = 1,
            SUMMERTIME_CORRECTION_DEFAULT = SUMMERTIME_CORRECTION_DISABLED
        };
        public Byte SNTP_summertime_correction;


        /// <summary>
        /// The three SFP enums give ranges 0 to 1000, 0 to 10000 and 0 to 10000, each with a
        /// default of 0. All fit the UInt16 elements of the arrays below.
        /// </summary>
        public enum
        sfp_bias_current_upper_limit_max_Values : ushort {
            SFP_BIAS_CURRENT_UPPER_LIMIT_MIN = 0,
            SFP_BIAS_CURRENT_UPPER_LIMIT_MAX = 1000,
            SFP_BIAS_CURRENT_UPPER_LIMIT_DEFAULT = 0
        };

        public enum
        sfp_tx_power_lower_limit_Values : ushort {
            SFP_TX_POWER_LOWER_LIMIT_MIN = 0,
            SFP_TX_POWER_LOWER_LIMIT_MAX = 10000,
            SFP_TX_POWER_LOWER_LIMIT_DEFAULT = 0
        };

        public enum
        sfp_rx_power_lower_limit_Values : ushort {
            SFP_RX_POWER_LOWER_LIMIT_MIN = 0,
            SFP_RX_POWER_LOWER_LIMIT_MAX = 10000,
            SFP_RX_POWER_LOWER_LIMIT_DEFAULT = 0
        };
        /// <summary>
        /// Three UInt16[20] arrays of 40 bytes each, 120 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] sfp_bias_current_upper_limit_max;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] sfp_tx_power_lower_limit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] sfp_rx_power_lower_limit;

        /// <summary>
        /// 32 bytes, each holding a severity code from syslog_severity_Values, which is declared
        /// just after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] syslog_severity;

        /// <summary>
        /// 0 to 7 in the standard syslog severity order, where a lower number is more severe.
        /// EMERGENCY is 0 and DEBUG is 7.
        /// </summary>
        public enum
        syslog_severity_Values : byte {
            SYSLOG_SEVERITY_EMERGENCY = 0,
            SYSLOG_SEVERITY_ALERT = 1,
            SYSLOG_SEVERITY_CRITICAL = 2,
            SYSLOG_SEVERITY_ERROR = 3,
            SYSLOG_SEVERITY_WARNING = 4,
            SYSLOG_SEVERITY_NOTICE = 5,
            SYSLOG_SEVERITY_INFORMATIONAL = 6,
            SYSLOG_SEVERITY_DEBUG = 7
        };

        /// <summary>
        /// The range 0 to 255 covers every Byte value, so auto_allow_ageing_time cannot be out of
        /// range. The default is 0.
        /// </summary>
        public enum
        auto_allow_ageing_time_Values : byte {
            AUTO_ALLOW_AGEING_TIME_MIN = 0,
            AUTO_ALLOW_AGEING_TIME_MAX = 255,
            AUTO_ALLOW_AGEING_TIME_DEFAULT = 0
        };

        public Byte auto_allow_ageing_time;

        /// <summary>
        /// ENABLE is 0, so a zeroed voice_vlan_authentication_mode means authentication is enabled.
        /// </summary>
        public enum
        voice_vlan_authentication_mode_Values : byte {
            VOICE_VLAN_AUTHENTICATION_ENABLE = 0,
            VOICE_VLAN_AUTHENTICATION_BYPASS = 1
        };

        public Byte voice_vlan_authentication_mode;

        /// <summary>
        /// The lower limit runs from 0 to 54 and the upper limit from 49 to 57. The two ranges
        /// overlap between 49 and 54, so in-range values alone do not keep lower below upper.
        /// </summary>
        public enum
        poe_input_voltage_lower_limit_Values : byte {
            POE_INPUT_VOLTAGE_LOWER_LIMIT_MIN = 0,
            POE_INPUT_VOLTAGE_LOWER_LIMIT_MAX = 54,
            POE_INPUT_VOLTAGE_LOWER_LIMIT_DEFAULT = 44
        };

        public Byte poe_input_voltage_lower_limit;

        /// <summary>
        /// The default upper limit equals its MAX, 57.
        /// </summary>
        public enum
        poe_input_voltage_upper_limit_Values : byte {
            POE_INPUT_VOLTAGE_UPPER_LIMIT_MIN = 49,
            POE_INPUT_VOLTAGE_UPPER_LIMIT_MAX = 57,
            POE_INPUT_VOLTAGE_UPPER_LIMIT_DEFAULT = 57
        };

        public Byte poe_input_voltage_upper_limit;
        /// <summary>
        /// A char[51] that takes 51 bytes under the Ansi CharSet. No string property wraps it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] domain_name;
        /// <summary>
        /// 1024 bytes of storage. rsa_key_array_used is a separate two-byte field that directly
        /// follows it in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public Byte[] rsa_key_array;
        public UInt16 rsa_key_array_used;

        /// <summary>
        /// MIN and DEFAULT are both 0, for radius_inaccessible_vlan_id here and for guest_vlan_id
        /// below.
        /// </summary>
        public enum
        radius_inaccessible_vlan_id_values : ushort {
            RADIUS_INACCESSIBLE_VLAN_ID_MIN_NUMBER = 0,
            RADIUS_INACCESSIBLE_VLAN_ID_DEFAULT = 0
        };
        public UInt16 radius_inaccessible_vlan_id;

        public Byte ssh_authentication_mode;

        public enum
        guest_vlan_id_values : ushort {
            GUEST_VLAN_ID_MIN_NUMBER = 0,
            GUEST_VLAN_ID_DEFAULT = 0
        };
        public UInt16 guest_vlan_id;

        /// <summary>
        /// DISABLE is 0 and ECO_SPEED is 1, used by over_temp_action.
        /// </summary>
        public enum
        over_temp_action_values : byte{
                OVER_TEMP_ACTION_DISABLE = 0,
                OVER_TEMP_ACTION_ECO_SPEED = 1
        };

        public Byte over_temp_action;

        /// <summary>
        /// Codes 0 to 2 match Web_authentication_mode_Type number for number. RADIUS (3) and
        /// RADIUS_THEN_LOCAL (4) are the extra codes.
        /// </summary>
        public enum
        HTTPS_authentication_mode_values : byte {
            HTTPS_AUTHENTICATION_MODE_LOCAL = 0,
            HTTPS_AUTHENTICATION_MODE_DISABLED = 1,
            HTTPS_AUTHENTICATION_MODE_READ_ONLY = 2,
            HTTPS_AUTHENTICATION_MODE_RADIUS = 3,
            HTTPS_AUTHENTICATION_MODE_RADIUS_THEN_LOCAL = 4,
            HTTPS_AUTHENTICATION_MODE_DEFAULT = HTTPS_AUTHENTICATION_MODE_LOCAL
        };

        public Byte HTTPS_authentication_mode;

        /// <summary>
        /// The default is 443 and port 0 is excluded, as with the HTTP port.
        /// </summary>
        public enum
        HTTPS_Server_Port_values : ushort {
            HTTPS_SERVER_PORT_MIN = 1,
            HTTPS_SERVER_PORT_MAX = 65535,
            HTTPS_SERVER_PORT_DEFAULT = 443
        };

        public UInt16 HTTPS_Server_Port;

        public enum
        Dot1x_voice_vlan_eap_mode_values : byte {
        DOT1X_VOICE_VLAN_EAP_MODE_TAGGED = 0,
        DOT1X_VOICE_VLAN_EAP_MODE_UNTAGGED = 1,
        DOT1X_VOICE_VLAN_EAP_MODE_DEFAULT = DOT1X_VOICE_VLAN_EAP_MODE_TAGGED
        };

        public Byte Dot1x_voice_vlan_eap_mode;

        /// <summary>
        /// 64 UInt16 elements, 128 bytes. vlan_priority_override further down also has 64 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt16[] VLAN_Table_Enhanced_ID;

        [MarshalAs(UnmanagedType.Struct)]
        public VLAN_ID_Enhanced_Descr_t_Array VLAN_Table_Enhanced_Descr;

        /// <summary>
        /// Per-index codes from 0 to 2 for the 20 elements of port_auto_power_save. A zeroed
        /// element is the default, DISABLE.
        /// </summary>
        public enum
        port_auto_power_save_values : byte {
            PORT_POWER_SAVE_MODE_DISABLE = 0,
            PORT_POWER_SAVE_MODE_ECO_BY_TIMER = 1,
            PORT_POWER_SAVE_MODE_POE_DISABLE_BY_TIMER = 2,
            PORT_POWER_SAVE_MODE_DEFAULT = PORT_POWER_SAVE_MODE_DISABLE
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] port_auto_power_save;

        /// <summary>
        /// MIN, DISABLE and DEFAULT all equal 0. A stored 0 matches all three names, and
        /// Enum.ToString on it may return any of them. The range is 0 to 23.
        /// </summary>
        public enum
        auto_power_save_time_values : byte {
            AUTO_POWER_SAVE_TIME_MIN = 0,
            AUTO_POWER_SAVE_TIME_MAX = 23,
            AUTO_POWER_SAVE_TIME_DISABLE = 0,
            AUTO_POWER_SAVE_TIME_DEFAULT = 0
        };

        /// <summary>
        /// Two 7-byte arrays. The end times are declared before the start times, so their bytes
        /// come first in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[]  auto_power_save_end_time;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[]  auto_power_save_start_time;

        public enum
        port_client_remove_alarm_values : byte {
            PORT_CLIENT_REMOVE_ALARM_DISABLE = 0,
            PORT_CLIENT_REMOVE_ALARM_BY_LINK_DOWN = 1
        };

        /// <summary>
        /// Per-index Bytes with DISABLE 0 and BY_LINK_DOWN 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] port_client_remove_alarm;

        /// <summary>
        /// The timeout runs from 0 to 60000, which fits the UInt16 elements of
        /// port_client_remove_link_down_timeout (40 bytes).
        /// </summary>
        public enum
        port_client_remove_link_down_timeout_values : ushort {
            LINK_DOWN_TIMEOUT_MIN = 0,
            LINK_DOWN_TIMEOUT_MAX = 60000,
            LINK_DOWN_TIMEOUT_DEFAULT = 0
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] port_client_remove_link_down_timeout;

        /// <summary>
        /// 33 chars, marshalled as 33 bytes under the Ansi CharSet.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public char[] mstp_id_name;
        /// <summary>
        /// Holds no state of its own. The getter rebuilds a string from mstp_id_name through
        /// Converter.CharArr2String on every read. The setter replaces the whole array with the
        /// result of Converter.String2Char, passing SNMP_V3_NAME_PASSWORD_LEN_MAX (32) for this
        /// 33-element array. Changes made through the field or the property are seen by the other.
        /// The marshaller copies exactly SizeConst elements of a ByValArray, so the length of the
        /// converted array matters when the object is marshalled.
        /// </summary>
        public string MSTP_id_name
        {
            get
            {
                return Converter.CharArr2String(this.mstp_id_name);
                
            }
            set
            {
                this.mstp_id_name = Converter.String2Char(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// Covers the whole UInt16 range, so mstp_id_revision is always in range. The default is 0.
        /// </summary>
        public enum
        mstp_id_revision_values : ushort {
            MSTP_ID_REVISION_MIN = 0,
            MSTP_ID_REVISION_MAX = 65535,
            MSTP_ID_REVISION_DEFAULT = 0
        };

        public UInt16 mstp_id_revision;

        /// <summary>
        /// EMPTY is 255, above MAX 250, so it cannot collide with a real instance id from 0 to 250.
        /// mstp_instance_id and mstp_instance_priority below each have 8 elements.
        /// </summary>
        public enum
        mstp_instance_id_values : byte {
            MSTP_INSTANCE_ID_EMPTY = 255,
            MSTP_INSTANCE_ID_MIN = 0,
            MSTP_INSTANCE_ID_MAX = 250
        };

        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 8)]
        public Byte[] mstp_instance_id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] mstp_instance_priority;

        /// <summary>
        /// CIST_INST_ID is 255, the same number as MSTP_INSTANCE_ID_EMPTY, even though the two
        /// belong to separate enums.
        /// </summary>
        public enum
        mstp_config_table_values : byte {
            CIST_INST_ID = 255
        };

        /// <summary>
        /// 4096 one-byte entries cover every index from 0 to 4095, which is every value up to
        /// VLANID_MAX_NUMBER 0x0FFF, so a VLAN ID indexes it directly with no offset. It is the
        /// largest array declared in this class.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
        public Byte[] mstp_config_table; //vlan id index, mstm id content

        public enum
        mrp_global_enabled_values : byte {
            MRP_GLOBAL_DISABLED = 0,
            MRP_GLOBAL_ENABLED = 1
        };

        public Byte mrp_global_enabled;

        /// <summary>
        /// 500MS is code 0 and 200MS is code 1, so a zeroed mrp_max_recovery_time selects 500 ms.
        /// </summary>
        public enum
        mrp_max_recovery_time_values : byte {
            MRP_MAX_RECOVERY_TIME_500MS = 0,
            MRP_MAX_RECOVERY_TIME_200MS = 1
        };

        public Byte mrp_max_recovery_time;

        /// <summary>
        /// Codes 0 to 3. DEFAULT is DISABLED, so zeroed elements of mrp_domain_admin_role mean
        /// disabled.
        /// </summary>
        public enum
        mrp_domain_admin_role_values : byte {
        MRP_DOMAIN_ADMIN_ROLE_DISABLED = 0,
        MRP_DOMAIN_ADMIN_ROLE_MRM = 1,
        MRP_DOMAIN_ADMIN_ROLE_MRC = 2,
        MRP_DOMAIN_ADMIN_ROLE_MRM_PRIO = 3,
        MRP_DOMAIN_ADMIN_ROLE_DEFAULT = MRP_DOMAIN_ADMIN_ROLE_DISABLED
        };

        /// <summary>
        /// mrp_domain_admin_role, mrp_vlan_id and mrp_domain_id all have 5 elements. mrp_vlan_id is
        /// a UInt16 array and takes 10 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] mrp_domain_admin_role;

        [MarshalAs(UnmanagedType.Struct)]
        public mrp_ring_port_t_Array mrp_ring_port;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt16[] mrp_vlan_id;

        /// <summary>
        /// DEFAULT equals MAX, 255. A zeroed mrp_domain_id element is below MIN 1.
        /// </summary>
        public enum
        mrp_domain_id_values : byte {
        MRP_DOMAIN_ID_MIN = 1,
        MRP_DOMAIN_ID_MAX = 255,
        MRP_DOMAIN_ID_DEFAULT = MRP_DOMAIN_ID_MAX
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] mrp_domain_id;

        /// <summary>
        /// Two separate group Bytes for the two industrial alarms. No enum here gives their range.
        /// </summary>
        public Byte industrial_alarm_1_remote_alarm_group;

        public Byte industrial_alarm_2_remote_alarm_group;

        public enum
        industrial_function_input_remote_alarm_values : byte {
            INDUSTRIAL_FUNCTION_INPUT_REMOTE_ALARM_DISABLE = 0,
            INDUSTRIAL_FUNCTION_INPUT_REMOTE_ALARM_WHEN_SHORTED = 1,
            INDUSTRIAL_FUNCTION_INPUT_REMOTE_ALARM_WHEN_SHORTED_WITH_CLEAR = 2,
            INDUSTRIAL_FUNCTION_INPUT_REMOTE_ALARM_WHEN_OPEN = 3,
            INDUSTRIAL_FUNCTION_INPUT_REMOTE_ALARM_WHEN_OPEN_WITH_CLEAR = 4,
            INDUSTRIAL_FUNCTION_INPUT_CLEAR_OUTPUT_ALAMRS_OPEN = 5,/* Send one trap open and one shorted to all output alarm  destinations when function input changes from shortened to open. */
            INDUSTRIAL_FUNCTION_INPUT_CLEAR_OUTPUT_ALARMS_SHORTED = 6/* Send one trap shorted and one open to all output alarm destinations when function input changes from open to shortened. */
        };

        public Byte industrial_function_input_remote_alarm_mode;

        public Byte industrial_function_input_destination_group;

        /// <summary>
        /// Codes 0 to 10. The V3 codes start at 3, so a zeroed snmp_protocol_version selects V1.
        /// </summary>
        public enum
        snmp_protocol_version_values : byte {
            SNMP_PROTOCOL_VERSION_V1 = 0,
            SNMP_PROTOCOL_VERSION_V2 = 1,
            SNMP_PROTOCOL_VERSION_V1_OR_V2 = 2,
            SNMP_PROTOCOL_VERSION_V3_AUTH_MD5 = 3,
            SNMP_PROTOCOL_VERSION_V3_PRIV_AUTH_MD5 = 4,
            SNMP_PROTOCOL_VERSION_V3_AUTH_SHA = 5,
            SNMP_PROTOCOL_VERSION_V3_PRIV_AUTH_SHA = 6,
            SNMP_PROTOCOL_VERSION_V3_AES_AUTH_MD5 = 7,
            SNMP_PROTOCOL_VERSION_V3_AES_AUTH_SHA = 8,
            SNMP_PROTOCOL_VERSION_V3_AES_AUTH_SHA_V1_V2_RO = 9,
            SNMP_PROTOCOL_VERSION_V3_NO_PRIV_SHA_V1_V2_RO = 10
        };
        public Byte snmp_protocol_version;

        /// <summary>
        /// USE_GLOBAL_SERVERS is 0, so a zeroed radius_mgmt_auth_mode selects the global servers.
        /// </summary>
        public enum
        radius_mgmt_auth_mode_values : byte {
        RADIUS_MGMT_AUTH_MODE_USE_GLOBAL_SERVERS = 0,
        RADIUS_MGMT_AUTH_MODE_USE_MGMT_SERVERS = 1
        };

        public Byte radius_mgmt_auth_mode;
        public UInt32 radius_mgmt_auth_server_ip_1;
        public UInt32 radius_mgmt_auth_server_ip_2;

        /// <summary>
        /// The default of 1812 matches RAD_AUTH_PORT_DEFAULT, but it is set separately in
        /// radius_mgmt_auth_port.
        /// </summary>
        public enum
        radius_mgmt_auth_port_values : ushort {
        RAD_MGMT_AUTH_PORT_DEFAULT = 1812,
        };

        public UInt16 radius_mgmt_auth_port;

        /// <summary>
        /// 51 bytes, exposed as a string through RadiusMgmtAuthSharedSecret.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public Byte[] radius_mgmt_auth_shared_secret;

        /// <summary>
        /// Timeouts run from 1 to 255 seconds with a default of 5. This matches the default noted
        /// on radius_request_timeout.
        /// </summary>
        public enum
        Radius_Request_Timeout_Values : byte{
        RADIUS_REQUEST_TIMEOUT_MIN_SEC = 1,
        RADIUS_REQUEST_TIMEOUT_MAX_SEC = 255,
        RADIUS_REQUEST_TIMEOUT_DEFAULT_SEC = 5
        };

        public Byte radius_mgmt_auth_request_timeout;

        /// <summary>
        /// Retries run from 0 to 255, every Byte value, with a default of 2.
        /// </summary>
        public enum
        Radius_Request_Retries_Values : byte {
        RADIUS_REQUEST_RETRIES_MIN = 0,
        RADIUS_REQUEST_RETRIES_MAX = 255,
        RADIUS_REQUEST_RETRIES_DEFAULT = 2
        };

        public Byte radius_mgmt_auth_request_retries;

        /// <summary>
        /// The offset runs from 0 to 4000, while the TOTAL members give 1 to 4094. The enum holds
        /// both pairs, and the default offset is 0.
        /// </summary>
        public enum
        mstp_instance_id_offset_values : ushort {
        MSTP_INSTANCE_ID_OFFSET_MIN = 0,
        MSTP_INSTANCE_ID_OFFSET_MAX = 4000,
        MSTP_INSTANCE_ID_TOTAL_MIN = 1,
        MSTP_INSTANCE_ID_TOTAL_MAX = 4094,
        MSTP_INSTANCE_ID_OFFSET_DEFAULT = 0,
        };

        public UInt16 mstp_instance_id_offset;

        /// <summary>
        /// DEFAULT is DISABLED, 0.
        /// </summary>
        public enum
        dhcp_relay_global_enabled_values : byte {
        DHCP_RELAY_GLOBAL_DISABLED = 0,
        DHCP_RELAY_GLOBAL_ENABLED = 1,
        DHCP_RELAY_GLOBAL_DEFAULT = DHCP_RELAY_GLOBAL_DISABLED
        };

        public Byte dhcp_relay_global_enabled;

        [MarshalAs(UnmanagedType.Struct)]
        public Dhcp_relay_port_conf_t_Array  dhcp_relay_port_cfg;

        /// <summary>
        /// The first three members are single bits: PORT 1, PORT_MAC 2 and USER_ADDON 4. MASK is
        /// their union, 7. VLAN is 8, outside the mask. For example, a stored 13 gives 13 &amp; 7 =
        /// 5, which is PORT | USER_ADDON, and the VLAN bit is set as well.
        /// </summary>
        public enum
        dhcp_relay_remote_id_values: byte {
        DHCP_RELAY_REMOTE_ID_PORT = (1 << 0),
        DHCP_RELAY_REMOTE_ID_PORT_MAC = (1 << 1),
        DHCP_RELAY_REMOTE_ID_USER_ADDON = (1 << 2),
        DHCP_RELAY_REMOTE_ID_MASK = (DHCP_RELAY_REMOTE_ID_PORT|DHCP_RELAY_REMOTE_ID_PORT_MAC|DHCP_RELAY_REMOTE_ID_USER_ADDON),
        DHCP_RELAY_REMOTE_ID_VLAN = 8,
        DHCP_RELAY_REMOTE_ID_DEFAULT = DHCP_RELAY_REMOTE_ID_PORT,
        };

        /// <summary>
        /// A single Byte holding a combination of the flags above.
        /// </summary>
        public Byte dhcp_relay_remote_id;

        /// <summary>
        /// 16 − 1 = 15, one below the 16-element char array that follows.
        /// DhcpRelayRemoteIdUserAddon passes this value to Converter.String2Char.
        /// </summary>
        public const int DHCP_RELAY_REMOTE_ID_USER_ADDON_MAX = (16-1);

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] dhcp_relay_remote_id_user_addon;

        /// <summary>
        /// Same bit layout as the remote-id flags: PORT 1, HOST_MAC 2, USER_ADDON 4, MASK 7 and
        /// VLAN 8.
        /// </summary>
        public enum
        dhcp_relay_circuit_id_values: byte {
        DHCP_RELAY_CIRCUIT_ID_PORT = (1 << 0),
        DHCP_RELAY_CIRCUIT_ID_HOST_MAC = (1 << 1),
        DHCP_RELAY_CIRCUIT_ID_USER_ADDON = (1 << 2),
        DHCP_RELAY_CIRCUIT_ID_MASK = (DHCP_RELAY_CIRCUIT_ID_PORT|DHCP_RELAY_CIRCUIT_ID_HOST_MAC|DHCP_RELAY_CIRCUIT_ID_USER_ADDON),
        DHCP_RELAY_CIRCUIT_ID_VLAN = 8,
        DHCP_RELAY_CIRCUIT_ID_DEFAULT = DHCP_RELAY_CIRCUIT_ID_PORT,
        };

        public Byte dhcp_relay_circuit_id;

        /// <summary>
        /// Again 15 for a 16-element array, used by DhcpRelayCiruitIdUserAddon.
        /// </summary>
        public const int DHCP_RELAY_CIRCUIT_ID_USER_ADDON_MAX =  (16-1);

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] dhcp_relay_circuit_id_user_addon;

        public enum
        dhcp_relay_filter_values: byte {
        DHCP_RELAY_FILTER_DISABLED = 0,
        DHCP_RELAY_FILTER_ORIG_CLIENT82_REQUESTS = 1,
        DHCP_RELAY_FILTER_DEFAULT = DHCP_RELAY_FILTER_DISABLED
        };

        public Byte dhcp_relay_filter;

        /// <summary>
        /// Codes 0 to 2. A zeroed port_isolation_mode is disabled.
        /// </summary>
        public enum
        port_isolation_mode_values : byte {
        PORT_ISOLATION_MODE_DISABLED = 0,
        PORT_ISOLATION_MODE_TO_UPLINK_ONLY = 1,
        PORT_ISOLATION_USER_PORTS_PER_PORT = 2
        };

        public Byte port_isolation_mode;

        /// <summary>
        /// DEFAULT is 0, which accepts leave messages from user ports.
        /// </summary>
        public enum
        IGMP_leave_msg_mode_values : byte {
        IGMP_LEAVE_MSG_MODE_ACCEPT_FROM_USER_PORTS = 0,
        IGMP_LEAVE_MSG_MODE_ACCEPT_ALL = 1,
        IGMP_LEAVE_MSG_MODE_IGNORE_ALL = 2,
        IGMP_LEAVE_MSG_MODE_DEFAULT = IGMP_LEAVE_MSG_MODE_ACCEPT_FROM_USER_PORTS
        };

        public Byte IGMP_leave_msg_mode;

        /// <summary>
        /// DEFAULT is DISABLED, 0. zpacket_loss_port_cfg below is a nested struct whose codes are
        /// named by the enums at the end of the class.
        /// </summary>
        public enum
        zpacket_loss_global_enabled_values: byte {
        ZPACKET_LOSS_GLOBAL_DISABLED = 0,
        ZPACKET_LOSS_GLOBAL_ENABLED = 1,
        ZPACKET_LOSS_GLOBAL_DEFAULT = ZPACKET_LOSS_GLOBAL_DISABLED
        };

        public Byte zpacket_loss_global_enabled;

        [MarshalAs(UnmanagedType.Struct)]
        public Zpacket_loss_port_conf_t_Array  zpacket_loss_port_cfg;

        public enum
        radius_mac_auth_interrupt_link_values : byte {
        RADIUS_MAC_AUTH_INTERRUPT_LINK_DISABLED = 0,
        RADIUS_MAC_AUTH_INTERRUPT_LINK_ENABLED = 1,
        RADIUS_MAC_AUTH_INTERRUPT_LINK_DEFAULT = RADIUS_MAC_AUTH_INTERRUPT_LINK_DISABLED
        };

        /// <summary>
        /// Per-index Bytes with DISABLED 0 as the default.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] radius_mac_auth_interrupt_link;

        public enum
        VLAN_GLOBAL_Port_Isolation_values : byte {
        PORT_ISOLATION_DISABLED = 0,
        PORT_ISOLATION_GLOBAL_USER_PORTS = 1,
        PORT_ISOLATION_PER_USER_PORTS = 2,
        PORT_ISOLATION_DEFAULT = PORT_ISOLATION_DISABLED
        };

        public Byte VLAN_GLOBAL_Port_Isolation;

        /// <summary>
        /// 16 bytes. SnmpTrapCommunity passes the literal 15 rather than a named constant.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] snmp_trap_community;

        /// <summary>
        /// MAX 32 is passed by many text setters in this class, including non-SNMP ones such as
        /// Alarm1Name, FunktionInputName and MSTP_id_name, each for a 33-element array.
        /// </summary>
        public const int SNMP_V3_NAME_PASSWORD_LEN_MIN = 8;
        public const int SNMP_V3_NAME_PASSWORD_LEN_MAX = 32;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_ro_username;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_ro_password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_rw_username;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_rw_password;

        /// <summary>
        /// Codes 0 to 2, and DEFAULT is NONE, 0.
        /// </summary>
        public enum
        global_access_policy_values : byte {
        GLOBAL_ACCESS_POLICY_NONE = 0,
        GLOBAL_ACCESS_POLICY_DISABLE_UNSECURE_PROTOS = 1,
        GLOBAL_ACCESS_POLICY_DISABLE_UNSECURE_PROTOS_DIP = 2,
        GLOBAL_ACCESS_POLICY_DEFAULT = GLOBAL_ACCESS_POLICY_NONE
        };

        public Byte global_access_policy;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] link_alarm_mode;

        /// <summary>
        /// ENABLED is 0 and DISABLED is 1, so zeroed link_alarm_mode elements mean enabled.
        /// </summary>
        public enum
        link_alarm_mode_values : byte {
        LINK_ALARM_MODE_ENABLED = 0,
        LINK_ALARM_MODE_DISABLED = 1,
        LINK_ALARM_MODE_DEFAULT = 0
        };

        public enum
        radius_cisco_traffic_class_mode_Values : byte {
        RADIUS_CISCO_TC_MODE_SET_VOICE_VLAN = 0,
        RADIUS_CISCO_TC_MODE_ALLOW_ACCESS = 1,
        RADIUS_CISCO_TC_MODE_DEFAULT = RADIUS_CISCO_TC_MODE_SET_VOICE_VLAN
        };

        /// <summary>
        /// Two UInt16 re-enable times. re_enable_time_values below gives 0 to 60000 with a default
        /// of 0.
        /// </summary>
        public UInt16 portsec_error_re_enable_time;

        public UInt16 loop_error_re_enable_time;

        /// <summary>
        /// MAX 60000 stays below the UInt16 limit of 65535.
        /// </summary>
        public enum
        re_enable_time_values : ushort {
        RE_ENABLE_TIME_MIN = 0,
        RE_ENABLE_TIME_MAX = 60000,
        RE_ENABLE_TIME_DEFAULT = 0
        };

        public enum
        encrypt_password_mode_values : byte {
        ENCRYPT_PASSWORD_MODE_DISABLED = 0,
        ENCRYPT_PASSWORD_MODE_ENABLED = 1,
        ENCRYPT_PASSWORD_MODE_DEFAULT = ENCRYPT_PASSWORD_MODE_DISABLED
        };

        public Byte encrypt_password_mode;

        /// <summary>
        /// Facilities run from 1 to 31, and 31 fits in five bits. A zeroed syslog_facility is below
        /// MIN.
        /// </summary>
        public enum
        syslog_facility_values : byte {
        SYSLOG_FACILITY_MIN = 1,
        SYSLOG_FACILITY_MAX = 31,
        SYSLOG_FACILITY_DEFAULT = 1
        };

        public Byte syslog_facility;

        /// <summary>
        /// RO is 0 and RW is 1, so a zeroed snmp_v3_flex_access_mode is read-only.
        /// </summary>
        public enum
        snmp_v3_flex_access_mode_values : byte {
            SNMP_V3_FLEX_ACCESS_MODE_RO,
            SNMP_V3_FLEX_ACCESS_MODE_RW
        };

        public Byte snmp_v3_flex_access_mode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_flex_username;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_flex_password;

        public enum
        password_strength_checker_values : byte {
        PASSWORD_STRENGTH_CHECKER_DISABLED = 0,
        PASSWORD_STRENGTH_CHECKER_ENABLED = 1,
        PASSWORD_STRENGTH_CHECKER_DEFAULT = PASSWORD_STRENGTH_CHECKER_DISABLED
        };

        public Byte password_strength_checker;

        /// <summary>
        /// Several members share values. LENGTH_MIN and LENGTH_DEFAULT are both 8, and the four
        /// NUM_* members are all 1. Converting a stored 1 back with Enum.ToString may return any of
        /// those four names.
        /// </summary>
        public enum
        password_length_strength_checker_values : byte {
        PASSWORD_STRENGTH_CHECKER_LENGTH_MIN = 8,
        PASSWORD_STRENGTH_CHECKER_LENGTH_MAX = 14,
        PASSWORD_STRENGTH_CHECKER_LENGTH_DEFAULT = PASSWORD_STRENGTH_CHECKER_LENGTH_MIN,
        PASSWORD_STRENGTH_CHECKER_NUM_UPPERCASE = 1,
        PASSWORD_STRENGTH_CHECKER_NUM_LOWERCASE = 1,
        PASSWORD_STRENGTH_CHECKER_NUM_DIGITS = 1,
        PASSWORD_STRENGTH_CHECKER_NUM_SPECCHAR = 1
        };

        public Byte password_length_strength_checker;

        /// <summary>
        /// Per-index Bytes taking the four codes declared just below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] port_disable_if_no_link;

        /// <summary>
        /// IDLE is 0, so zeroed elements of port_disable_if_no_link are idle.
        /// </summary>
        public enum
        port_disable_if_no_link_values : byte {
        PORT_DISABLE_IF_NO_LINK_IDLE = 0,
        PORT_DISABLE_IF_NO_LINK_TRIGGER = 1,
        PORT_DISABLE_IF_NO_LINK_FIXED = 2,
        PORT_DISABLE_IF_NO_LINK_DELAYED = 3
        };

        /// <summary>
        /// Two 33-byte name arrays, wrapped by Alarm1Name and Alarm2Name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] alarm_1_name;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] alarm_2_name;

        /// <summary>
        /// Same pattern as MSTP_id_name, but over a Byte array through ByteArr2String and
        /// String2Byte. The getter converts on every read, and the setter replaces alarm_1_name
        /// with a new array.
        /// </summary>
        public string Alarm1Name
        {
            get
            {
                return Converter.ByteArr2String(this.alarm_1_name);

            }
            set
            {
                this.alarm_1_name = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// Identical to Alarm1Name but for alarm_2_name.
        /// </summary>
        public string Alarm2Name
        {
            get
            {
                return Converter.ByteArr2String(this.alarm_2_name);

            }
            set
            {
                this.alarm_2_name = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// stp_local_debug, the field these codes describe, is declared much later, after
        /// radius_algorithm.
        /// </summary>
        public enum
            /* for debugging purpose,default = DEBUG_STP_LOCAL_LOG_DISABLED */
            stp_local_debug_values : byte {
            DEBUG_STP_LOCAL_LOG_DISABLED = 0,
            DEBUG_STP_LOCAL_LOG_ENABLED = 1,
            DEBUG_STP_LOCAL_LOG_DEFAULT = DEBUG_STP_LOCAL_LOG_DISABLED
        };

        /// <summary>
        /// Codes 0 to 2, and DEFAULT is PER_PORT, 0.
        /// </summary>
        public enum
        powersave_mode_values : byte {
        POWERSAVE_MODE_PER_PORT = 0,
        POWERSAVE_MODE_STANDBY = 1,
        POWERSAVE_MODE_DISABLED = 2,
        POWERSAVE_MODE_DEFAULT = POWERSAVE_MODE_PER_PORT
        };

        public Byte powersave_mode;

        public enum
        powersave_test_values : byte {
        POWERSAVE_TEST_IDLE = 0,
        POWERSAVE_TEST_TRIGGER = 1,
        POWERSAVE_TEST_DEFAULT = POWERSAVE_TEST_IDLE
        };

        /// <summary>
        /// Takes the two powersave_test_values codes. A zeroed field is IDLE.
        /// </summary>
        public Byte powersave_test;

        /// <summary>
        /// Two 20-byte arrays with no string property.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] snmp_v3_admin_password_key;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] snmp_v3_user_password_key;

        /// <summary>
        /// ENABLED is 0 here too, so a zeroed basic_configurator_mode means enabled.
        /// </summary>
        public enum
        basic_configurator_mode_values : byte {
        BASIC_CONFIGURATOR_ENABLED = 0,
        BASIC_CONFIGURATOR_DISABLED = 1,
        BASIC_CONFIGURATOR_DEFAULT = BASIC_CONFIGURATOR_ENABLED
        };

        public Byte basic_configurator_mode;

        /// <summary>
        /// Declared before its enum. Values 0 to 4 are named just below, and 0 is the default,
        /// ENABLED.
        /// </summary>
        public Byte memory_card_mode;

        public enum
        memory_card_mode_values : byte {
        MEMORY_CARD_MODE_ENABLED = 0,
        MEMORY_CARD_MODE_DISABLED = 1,
        MEMORY_CARD_MODE_DISABLED_PERMANENTLY = 2,
        MEMORY_CARD_MODE_ENABLED_WITH_AES256 = 3,
        MEMORY_CARD_MODE_ENABLED_WITH_AES256_FW =4,
        MEMORY_CARD_MODE_DEFAULT = MEMORY_CARD_MODE_ENABLED
        };

        /// <summary>
        /// Shared by f_admin_password_strong and f_user_password_strong.
        /// f_admin_ext_password_strong_Values later repeats the same two names and numbers in its
        /// own enum.
        /// </summary>
        public enum
        f_password_strong_values : byte {
        PASSWORD_NOT_STRONG = 0,
        PASSWORD_STRONG = 1
        };

        public Byte f_admin_password_strong;

        public Byte f_user_password_strong;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] funktion_input_name;

        /// <summary>
        /// Codes 0 to 5, and DEFAULT is STANDARD, 0.
        /// </summary>
        public enum
        led_setup_values : byte {
        LED_GLOBAL_MODE_STANDARD = 0,
        LED_GLOBAL_MODE_OFF = 1,
        LED_GLOBAL_MODE_ON = 2,
        LED_GLOBAL_MODE_OFF_EXCEPT_MGMT = 3,
        LED_GLOBAL_MODE_ALL_LINK_GREEN_BLINK = 4,
        LED_GLOBAL_MODE_ALL_NOT_LINK_MULTICOLOR_BLINK = 5,
        LED_GLOBAL_MODE_DEFAULT = LED_GLOBAL_MODE_STANDARD
        };

        public Byte led_setup;

        /// <summary>
        /// These 33-byte arrays, and the four priv-password arrays after them, are each wrapped by
        /// a string property near the end of the class.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_trap_username;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_trap_password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_ro_priv_password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_rw_priv_password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_flex_priv_password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] snmp_v3_trap_priv_password;

        /// <summary>
        /// USE_SSH_MODE is set to 0 and the rest count up from it: LOCAL 1, RADIUS 2,
        /// RADIUS_THEN_LOCAL 3, DISABLED 4, TACPLUS 5, TACPLUS_THEN_LOCAL 6. Each code is one above
        /// the member of the same name in Telnet_Authentication_Mode_Type.
        /// </summary>
        public enum
        scp_authentication_mode_values : byte {
        SCP_AUTHENTICATION_MODE_USE_SSH_MODE = 0,
        SCP_AUTHENTICATION_MODE_LOCAL,
        SCP_AUTHENTICATION_MODE_RADIUS,
        SCP_AUTHENTICATION_MODE_RADIUS_THEN_LOCAL,
        SCP_AUTHENTICATION_MODE_DISABLED, /* SCP disabled */
        SCP_AUTHENTICATION_MODE_TACPLUS,
        SCP_AUTHENTICATION_MODE_TACPLUS_THEN_LOCAL,
        SCP_AUTHENTICATION_MODE_DEFAULT = SCP_AUTHENTICATION_MODE_USE_SSH_MODE
        };

        public Byte scp_authentication_mode;

        /// <summary>
        /// The default is 15 × 60 = 900. MIN is 5, so a zeroed console_logout_timeout is below
        /// range.
        /// </summary>
        public enum
        console_logout_timeout_values : ushort {
        TELNET_LOGOFF_TIME_SEC_DEFAULT =     ( 15 * 60 ),
        TELNET_LOGOFF_TIME_SEC_MAX =         ( 65535 /* for 60000 exists already a zero compare*/ ),
        TELNET_LOGOFF_TIME_SEC_MIN =         ( 5 )
        };

        public UInt16 console_logout_timeout;

        /// <summary>
        /// Codes 0 to 4, where 0 is DISABLED.
        /// </summary>
        public enum
        ipv6_address_mode_values : byte {
        IPV6_ADDRESS_MODE_DISABLED = 0,
        IPV6_ADDRESS_MODE_DHCPv6 = 1,
        IPV6_ADDRESS_MODE_STATIC_IP = 2,
        IPV6_ADDRESS_MODE_STATELESS_RFC2462 = 3,
        IPV6_ADDRESS_MODE_STATELESS_RFC3041 = 4
        };

        public Byte ipv6_address_mode;

        /// <summary>
        /// Each IPv6 address takes 16 bytes, which is 128 bits. The matching string properties at
        /// the end of the class convert them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ipv6_agent_ip;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ipv6_gateway_ip;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ipv6_dhcp_server_ip;

        /// <summary>
        /// Prefix lengths run from 0 to 128, matching the 128-bit addresses.
        /// </summary>
        public enum
        ipv6_prefix_length_values : byte {
        IPV6_PREFIX_LENGTH_MIN = 0,
        IPV6_PREFIX_LENGTH_MAX = 128,
        IPV6_PREFIX_LENGTH_DEFAULT = 0
        };

       public Byte ipv6_prefix_length;

        public enum
        ipv6_request_mode_values : byte {
        IPV6_REQUEST_MODE_DISABLED = 0,
        IPV6_REQUEST_MODE_IPV6_PREFIX = 1,
        IPV6_REQUEST_MODE_DEFAULT = IPV6_REQUEST_MODE_DISABLED
        };

        public Byte ipv6_request_mode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ipv6_request_prefix;

        /// <summary>
        /// MLD_accept_V1_values and MLD_accept_V2_values hold identical member names and numbers.
        /// Each nested enum is its own scope, so the names do not clash.
        /// </summary>
        public enum
        MLD_accept_V1_values : byte {
        MLD_ACCEPT_VERSION_DISABLE = 0,
        MLD_ACCEPT_VERSION_ENABLE = 1,
        MLD_ACCEPT_VERSION_DEFAULT = MLD_ACCEPT_VERSION_DISABLE
        };

        public Byte MLD_accept_V1;

        public enum
        MLD_accept_V2_values : byte {
        MLD_ACCEPT_VERSION_DISABLE = 0,
        MLD_ACCEPT_VERSION_ENABLE = 1,
        MLD_ACCEPT_VERSION_DEFAULT = MLD_ACCEPT_VERSION_DISABLE
        };

        public Byte MLD_accept_V2;

        /// <summary>
        /// Start and end lists are two fields of the same struct type, declared back to back in the
        /// layout.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_Addr_t_Array ipv6_access_list_start;
        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_Addr_t_Array ipv6_access_list_end;

        /// <summary>
        /// RW is 0, so zeroed elements of the 8-byte ipv6_access_list_permission grant read-write.
        /// </summary>
        public enum
        ipv6_access_list_permission_values : byte {
        IPv6_ACCESSLIST_PERMISSION_RW = 0,
        IPv6_ACCESSLIST_PERMISSION_RO = 1,
        IPv6_ACCESSLIST_PERMISSION_NONE = 2
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] ipv6_access_list_permission;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ipv6_agent_local_link_ip;

        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_trap_t_Array ipv6_trap_dest;

        /// <summary>
        /// ENABLED is 0, so a zeroed ipv4_mode keeps IPv4 enabled.
        /// </summary>
        public enum
        ipv4_mode_values : byte {
        IPV4_ADDRESS_MODE_ENABLED = 0,
        IPV4_ADDRESS_MODE_DISABLED = 1,
        IPV4_ADDRESS_MODE_DEFAULT = IPV4_ADDRESS_MODE_ENABLED
        };

        public Byte ipv4_mode;

        /// <summary>
        /// These continue radius_server_ip_1 and _2 from near the start of the record.
        /// </summary>
        public UInt32 radius_server_ip_3;

        public UInt32 radius_server_ip_4;

        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_radius_t_Array ipv6_radius_servers;

        /// <summary>
        /// These continue radius_acc_server_ip_1 and _2.
        /// </summary>
        public UInt32 radius_acc_server_ip_3;

        public UInt32 radius_acc_server_ip_4;

        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_radius_t_Array ipv6_radius_acc_servers;

        /// <summary>
        /// These continue radius_mgmt_auth_server_ip_1 and _2.
        /// </summary>
        public UInt32 radius_mgmt_auth_server_ip_3;

        public UInt32 radius_mgmt_auth_server_ip_4;

        [MarshalAs(UnmanagedType.Struct)]
        public IPv6_radius_t_Array ipv6_radius_mgmt_auth_servers;

        public IPv6_Addr_t SNTP_Server_IPv6_Addr;

        public enum
        industrial_alarm_remote_alarm_ip_mode_values : byte {
        INDUSTRIAL_ALARM_REMOTE_IP_MODE_IPv4 = 0,
        INDUSTRIAL_ALARM_REMOTE_IP_MODE_IPv6 = 1,
        INDUSTRIAL_ALARM_REMOTE_IP_MODE_DEFAULT = INDUSTRIAL_ALARM_REMOTE_IP_MODE_IPv4
        };

        public Byte industrial_alarm_remote_alarm_ip_mode;

        /// <summary>
        /// Codes 0 to 2, and DEFAULT is STRICT_PRIORITY, 0.
        /// </summary>
        public enum
        radius_algorithm_values : byte {
        RADIUS_ALGORITHM_STRICT_PRIORITY = 0,
	    RADIUS_ALGORITHM_ROUND_ROBIN = 1,
	    RADIUS_ALGORITHM_PARALLEL = 2,
	    RADIUS_ALGORITHM_DEFAULT = RADIUS_ALGORITHM_STRICT_PRIORITY
        };

        public Byte radius_algorithm;

        /// <summary>
        /// Takes stp_local_debug_values codes, declared much earlier. Zero is disabled.
        /// </summary>
        public Byte stp_local_debug;

        public UInt16 bpdu_error_re_enable_time;

        /// <summary>
        /// OVERWRITE is 0 and the default.
        /// </summary>
        public enum
        local_log_mode_values : byte {
        LOCAL_LOG_MODE_OVERWRITE = 0,
        LOCAL_LOG_MODE_DISABLE = 1,
        LOCAL_LOG_MODE_STOP_FULL = 2,
        LOCAL_LOG_MODE_DEFAULT = LOCAL_LOG_MODE_OVERWRITE
        };

        public Byte local_log_mode;

        public enum
        pc_behind_phone_ageing_time_values : byte {
        PC_BEHIND_PHONE_AGEING_TIME_MIN = 0,
        PC_BEHIND_PHONE_AGEING_TIME_MAX = 255,
        PC_BEHIND_PHONE_AGEING_TIME_DEFAULT = 0
        };

        public Byte pc_behind_phone_ageing_time;

        /// <summary>
        /// ENABLE is 0, so a zeroed bootp_tftp_download_mode means enabled.
        /// </summary>
        public enum
        bootp_tftp_download_mode_values : byte {
        BOOTP_TFTP_DOWNLOAD_MODE_ENABLE = 0,
        BOOTP_TFTP_DOWNLOAD_MODE_DISABLE = 1,
        BOOTP_TFTP_DOWNLOAD_MODE_DEFAULT = BOOTP_TFTP_DOWNLOAD_MODE_ENABLE
        };

        public Byte bootp_tftp_download_mode;
        public Byte mgmt_hardware_version;
        public Byte mgmt_hardware_subversion;

        /// <summary>
        /// Codes 0 to 4, and DEFAULT is the first member, 0.
        /// </summary>
        public enum
        poe_power_source_values : byte {
            POE_POWER_SOURCE_PD_UPLINK_DOT3AF = 0,
            POE_POWER_SOURCE_EXTERNAL_SUPPLY = 1,
            POE_POWER_SOURCE_PD_UPLINK_DOT3AF_2X_CLASS2 = 2,
            POE_POWER_SOURCE_PD_UPLINK_DOT3AT = 3,
            POE_POWER_SOURCE_PD_UPLINK_DOT3AT_1X_CLASS4 = 4,
            POE_POWER_SOURCE_DEFAULT = POE_POWER_SOURCE_PD_UPLINK_DOT3AF
        }
        public Byte poe_power_source;

        [MarshalAs(UnmanagedType.Struct)]
        public Banner_t_Array  banner_line;

        /// <summary>
        /// DISABLED 0, READ_WRITE 1, READ_ONLY 2. This order differs from Snmp_access_mode, where 0
        /// means read-write.
        /// </summary>
        public enum
        iec61850_access_mode_Values : byte {
            IEC61850_ACCESS_MODE_DISABLED = 0,
            IEC61850_ACCESS_MODE_READ_WRITE = 1,
            IEC61850_ACCESS_MODE_READ_ONLY = 2
        }
        public Byte iec61850_access_mode;

        /// <summary>
        /// DISABLED and DEFAULT are both 0x00.
        /// </summary>
        public enum
        LINK_AGGR_u8GlobalMode_Values : byte {
        LINK_AGGR_GLOBAL_MODE_DISABLED        = 0x00,   /* No link aggregation */
         LINK_AGGR_GLOBAL_MODE_ENABLE          = 0x01,   /* Link aggregation enabled */
         LINK_AGGR_GLOBAL_MODE_DEFAULT         = 0x00
        };

        public Byte   LINK_AGGR_u8GlobalMode;

        [MarshalAs(UnmanagedType.Struct)]
        public LINK_AGGR_stLagDescr_t_Array LINK_AGGR_stLagDescr_t;


        /// <summary>
        /// DELETED is 0 and the default, so zeroed elements of the 8-byte LINK_AGGR_u8LagMode mean
        /// deleted.
        /// </summary>
        public enum
        LINK_AGGR_u8LagMode_Values :byte {
        LINK_AGGR_LAG_MODE_DELETED = 0x00,
	    LINK_AGGR_LAG_MODE_STATIC  = 0x01,
         LINK_AGGR_LAG_MODE_DYNAMIC = 0x02,
         LINK_AGGR_LAG_MODE_DISABLED =  0x03,
         LINK_AGGR_LAG_MODE_DEFAULT = LINK_AGGR_LAG_MODE_DELETED
        };

        /// <summary>
        /// 8 elements, one Byte each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] LINK_AGGR_u8LagMode;

        [MarshalAs(UnmanagedType.Struct)]
        public LINK_AGGR_au8LagMemberPorts_t_Array LINK_AGGR_au8LagMemberPorts;

        /// <summary>
        /// Each of these three Bytes is declared before the enum that names its codes. In this
        /// class an enum sometimes precedes its field and sometimes follows it.
        /// </summary>
        public Byte mrp_to_stp_coupling_port;

        public enum
        mrp_to_stp_coupling_port_Values : byte {
        MRP_TO_STP_COUPLING_PORT_DISABLED = 0,
        MRP_TO_STP_COUPLING_PORT_DEFAULT = MRP_TO_STP_COUPLING_PORT_DISABLED
        };

        public Byte mrp_to_stp_coupling_mode;

        public enum
        mrp_to_stp_coupling_mode_Values : byte {
        MRP_TO_STP_COUPLING_MODE_DISABLED = 0,
        MRP_TO_STP_COUPLING_MODE_USE_FUNC_INPUT_1 = 1,
        MRP_TO_STP_COUPLING_MODE_USE_ALARM_M1 = 2,
        MRP_TO_STP_COUPLING_MODE_DEFAULT = 3
        };

        public Byte dhcp_snooping_global_enabled;

        public enum
        dhcp_snooping_global_enabled_Values : byte {
        DHCP_SNOOPING_GLOBAL_DISABLED = 0,
        DHCP_SNOOPING_GLOBAL_ENABLED = 1,
        DHCP_SNOOPING_GLOBAL_DEFAULT = DHCP_SNOOPING_GLOBAL_DISABLED
        };

        [MarshalAs(UnmanagedType.Struct)]
        public Port_Descr_Extention_t_Array Port_Description_Ext;

        /// <summary>
        /// Two 4-byte arrays of function-input settings.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] io_function_input_remote_alarm_mode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] io_function_input_destination_group;

        [MarshalAs(UnmanagedType.Struct)]
        public func_input_name_t_Array io_function_input_name;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] dhcp_snooping_port_role_cfg;

        /// <summary>
        /// Per-index roles with TRANSPARENT 0 as the default, for the 20 elements of
        /// dhcp_snooping_port_role_cfg.
        /// </summary>
        public enum
        dhcp_snooping_port_role_cfg_Values : byte {
        DHCP_SNOOPING_PORT_ROLE_TRANSPARENT = 0,
        DHCP_SNOOPING_PORT_ROLE_UNTRUSTED = 1,
        DHCP_SNOOPING_PORT_ROLE_TRUSTED = 2,
        DHCP_SNOOPING_PORT_ROLE_DEFAULT = DHCP_SNOOPING_PORT_ROLE_TRANSPARENT
        };

        public Byte lldp_med_l2_priority;

        /// <summary>
        /// The L2 priority runs from 0 to 7 and the DSCP priority (next enum) from 0 to 63. The
        /// same two ranges repeat for the signaling fields below.
        /// </summary>
        public enum
        lldp_med_l2_priority_Values : byte {
        LLDP_MED_L2_PRIORITY_MIN_VALUE = 0,
        LLDP_MED_L2_PRIORITY_MAX_VALUE = 7,
        LLDP_MED_L2_PRIORITY_VALUE_DEFAULT = LLDP_MED_L2_PRIORITY_MIN_VALUE
        };

        public Byte lldp_med_dscp_priority;

        public enum
        lldp_med_dscp_priority_Values : byte {
        LLDP_MED_DSCP_PRIORITY_MIN_VALUE = 0,
        LLDP_MED_DSCP_PRIORITY_MAX_VALUE = 63,
        LLDP_MED_DSCP_PRIORITY_VALUE_DEFAULT = LLDP_MED_DSCP_PRIORITY_MIN_VALUE
        };

        /// <summary>
        /// The range 0 to 65535 is the whole UInt16 range, with a default of 0.
        /// </summary>
        public UInt16 radius_mac_reject_quiet_time;

        public enum
        radius_mac_reject_quiet_time_Values : ushort {
        RADIUS_MAC_REJECT_QUIET_TIME_MIN_VALUE = 0,
        RADIUS_MAC_REJECT_QUIET_TIME_MAX_VALUE = 65535,
        RADIUS_MAC_REJECT_QUIET_TIME_VALUE_DEFAULT = RADIUS_MAC_REJECT_QUIET_TIME_MIN_VALUE
        };

        public Byte lldp_med_l2_priority_signaling;

        public enum
        lldp_med_l2_priority_signaling_Values : byte {
        LLDP_MED_L2_PRIORITY_SIGNALING_MIN_VALUE = 0,
        LLDP_MED_L2_PRIORITY_SIGNALING_MAX_VALUE = 7,
        LLDP_MED_L2_PRIORITY_SIGNALING_VALUE_DEFAULT = LLDP_MED_L2_PRIORITY_SIGNALING_MIN_VALUE
        };

        public Byte lldp_med_dscp_priority_signaling;

        public enum
        lldp_med_dscp_priority_signaling_Values : byte {
        LLDP_MED_DSCP_PRIORITY_SIGNALING_MIN_VALUE = 0,
        LLDP_MED_DSCP_PRIORITY_SIGNALING_MAX_VALUE = 63,
        LLDP_MED_DSCP_PRIORITY_SIGNALING_VALUE_DEFAULT = LLDP_MED_DSCP_PRIORITY_SIGNALING_MIN_VALUE
        };

        [MarshalAs(UnmanagedType.Struct)]
        public UserIdent_t_Array admin_ext_ident;
        [MarshalAs(UnmanagedType.Struct)]
        public Admin_ext_Password_Hash_t_Array admin_ext_password_hash;

        /// <summary>
        /// Five strength flags, one Byte each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] f_admin_ext_password_strong;

        public enum
        f_admin_ext_password_strong_Values : byte {
        PASSWORD_NOT_STRONG = 0,
        PASSWORD_STRONG = 1
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] port_vlan_priority_override;

        /// <summary>
        /// ENABLED is 0, but PORT_VLAN_PRIO_OVERRIDE_DEFAULT is DISABLED, 1. Zeroed
        /// port_vlan_priority_override elements therefore mean enabled, not the default.
        /// </summary>
        public enum
        port_vlan_priority_override_values : byte {
        VLAN_PRIORITY_OVERRIDE_ENABLED = 0,
        VLAN_PRIORITY_OVERRIDE_DISABLED = 1,
        PORT_VLAN_PRIO_OVERRIDE_DEFAULT = VLAN_PRIORITY_OVERRIDE_DISABLED
        };

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] vlan_priority_override;

        /// <summary>
        /// Priorities run from 0 to 7. DISABLE is 8, one above MAX, so it cannot be mistaken for a
        /// priority. VLAN_PRIO_OVERRIDE_DISABLE is an alias of that 8.
        /// </summary>
        public enum
        vlan_priority_override_values : byte {
        VLAN_PRIORITY_OVERRIDE_MIN_VALUE = 0,
        VLAN_PRIORITY_OVERRIDE_MAX_VALUE = 7,
        VLAN_PRIORITY_OVERRIDE_DISABLE = 8,
        VLAN_PRIO_OVERRIDE_DISABLE = VLAN_PRIORITY_OVERRIDE_DISABLE
        };

        public Byte cli_console_flags;

        public enum
        cli_console_flags_Values : byte {
        CLI_CONSOLE_V24_LINUX = 0
        };

        public Byte radius_cisco_traffic_class_mode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] vlan_port_isolation;

        /// <summary>
        /// Per-index Bytes with DISABLED 0 as the default.
        /// </summary>
        public enum
        vlan_port_isolation_values : byte {
        VLAN_PORT_ISOLATION_DISABLED = 0,
        VLAN_PORT_ISOLATION_ENABLED = 1,
        VLAN_PORT_ISOLATION_DEFAULT = VLAN_PORT_ISOLATION_DISABLED
        };

        public Byte hsr_prp_global_mode;

        public enum
        hsr_prp_global_mode_Values : byte {
        HSR_PRP_GLOBAL_DISABLED = 0,
        HSR_PRP_GLOBAL_ENABLED = 1,
        HSR_PRP_GLOBAL_DEFAULT = HSR_PRP_GLOBAL_DISABLED
        };

        public Byte hsr_prp_protocol;

        /// <summary>
        /// HSR is 0 and the default, so a zeroed hsr_prp_protocol selects HSR.
        /// </summary>
        public enum
        hsr_prp_protocol_Values : byte {
        HSR_PRP_PROTOCOL_HSR = 0,
        HSR_PRP_PROTOCOL_PRP = 1,
        HSR_PRP_PROTOCOL_DEFAULT = HSR_PRP_PROTOCOL_HSR
        };

        /// <summary>
        /// Three char[51] arrays, each 51 bytes under the Ansi CharSet. Each is wrapped by a
        /// property that passes the literal 50.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] lldp_med_location_id_building;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] lldp_med_location_id_unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] lldp_med_location_id_place_type;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public Byte[] vlan_avaya_fa_auth_key;

        /// <summary>
        /// A uint enum, matching the UInt32 elements of account_access_rights. DEFAULT is 0, the
        /// same as R_W_ALL.
        /// </summary>
        public enum
        account_access_rights_values : uint {
        ACCOUNT_ACCESS_RIGHTS_R_W_ALL = 0u,
        ACCOUNT_ACCESS_RIGHTS_R_W_WEB_PORT_MON_ONLY = 1u,
        ACCOUNT_ACCESS_RIGHTS_DEFAULT = 0
        };

        /// <summary>
        /// Seven UInt32 elements, 28 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public UInt32[] account_access_rights;

        /// <summary>
        /// A second SNTP server, as an IPv4 UInt32 and an IPv6 address, placed at the very end of
        /// the layout.
        /// </summary>
        public UInt32 SNTP_Server_IP_Addr_2;

        public IPv6_Addr_t SNTP_Server_IPv6_Addr_2;

        /// <summary>
        /// Converts radius_mgmt_auth_shared_secret on each read. The setter passes RAD_SECR_LEN
        /// (50) for the 51-element array.
        /// </summary>
        public string RadiusMgmtAuthSharedSecret
        {
            get
            {
                return Converter.ByteArr2String(this.radius_mgmt_auth_shared_secret);

            }
            set
            {
                this.radius_mgmt_auth_shared_secret = Converter.String2Byte(value, RAD_SECR_LEN);
            }
        }

        /// <summary>
        /// The setter passes DHCP_RELAY_REMOTE_ID_USER_ADDON_MAX (15) for the 16-element char
        /// array. Reads convert the array again every time.
        /// </summary>
        public string DhcpRelayRemoteIdUserAddon
        {
            get
            {
                return Converter.CharArr2String(this.dhcp_relay_remote_id_user_addon);

            }
            set
            {
                this.dhcp_relay_remote_id_user_addon = Converter.String2Char(value, DHCP_RELAY_REMOTE_ID_USER_ADDON_MAX);
            }
        }

        /// <summary>
        /// Same as DhcpRelayRemoteIdUserAddon, but for the circuit-id add-on, with its own max of
        /// 15.
        /// </summary>
        public string DhcpRelayCiruitIdUserAddon
        {
            get
            {
                return Converter.CharArr2String(this.dhcp_relay_circuit_id_user_addon);

            }
            set
            {
                this.dhcp_relay_circuit_id_user_addon = Converter.String2Char(value, DHCP_RELAY_CIRCUIT_ID_USER_ADDON_MAX);
            }
        }


        /// <summary>
        /// These three enums name the codes inside zpacket_loss_port_cfg. Only the first member of
        /// each is set, so the others count up: ETHERTYPE 1 and MAC 2, ZRING 1 and ETHERTYPE_USER
        /// 2.
        /// </summary>
        public enum zpacket_loss_port_cfg_feature_values : byte {
            ZPACKET_LOSS_PORT_FEATURE_NO = 0,
            ZPACKET_LOSS_PORT_FEATURE_ETHERTYPE,
            ZPACKET_LOSS_PORT_FEATURE_MAC
        };
        public enum zpacket_loss_port_cfg_role_values : byte {
            ZPACKET_LOSS_PORT_ROLE_DISABLED = 0,
            ZPACKET_LOSS_PORT_ROLE_ZRING,
            ZPACKET_LOSS_PORT_ROLE_ETHERTYPE_USER
        };
        /// <summary>
        /// An ethertype range from 0x8800 to 0xFFFF, which fits a UInt16.
        /// </summary>
        public enum zpacket_loss_port_cfg_ethertype_values : ushort {
            ZPACKET_LOSS_ETHERTYPE_MIN = 0x8800,
            ZPACKET_LOSS_ETHERTYPE_MAX = 0xFFFF
        };

        /// <summary>
        /// Passes the literal 15 for the 16-byte snmp_trap_community.
        /// </summary>
        public string SnmpTrapCommunity
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_trap_community);

            }
            set
            {
                this.snmp_trap_community = Converter.String2Byte(value, 15);
            }
        }

        /// <summary>
        /// This and the SNMPv3 properties that follow share one pattern. Each getter runs
        /// ByteArr2String over a 33-byte array, and each setter replaces that array with
        /// String2Byte output, passing SNMP_V3_NAME_PASSWORD_LEN_MAX (32).
        /// </summary>
        public string SnmpV3RoUsername
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_ro_username);

            }
            set
            {
                this.snmp_v3_ro_username = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// Each read builds a new string from snmp_v3_ro_password, so changing the returned string
        /// does not change the stored bytes.
        /// </summary>
        public string SnmpV3RoPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_ro_password);

            }
            set
            {
                this.snmp_v3_ro_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }

        }

        public string SnmpV3RwUsername
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_rw_username);

            }
            set
            {
                this.snmp_v3_rw_username = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3RwPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_rw_password);

            }
            set
            {
                this.snmp_v3_rw_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3FlexUsername
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_flex_username);

            }
            set
            {
                this.snmp_v3_flex_username = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3FlexPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_flex_password);

            }
            set
            {
                this.snmp_v3_flex_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string FunktionInputName
        {
            get
            {
                return Converter.ByteArr2String(this.funktion_input_name);

            }
            set
            {
                this.funktion_input_name = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// The trap username and password follow the same 32-for-33 pattern as the other SNMPv3
        /// names.
        /// </summary>
        public string SnmpV3TrapUsername
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_trap_username);

            }
            set
            {
                this.snmp_v3_trap_username = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3TrapPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_trap_password);

            }
            set
            {
                this.snmp_v3_trap_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// The four priv-password properties pass the same limit of 32 to their 33-byte arrays.
        /// </summary>
        public string SnmpV3RoPrivPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_ro_priv_password);

            }
            set
            {
                this.snmp_v3_ro_priv_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3RwPrivPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_rw_priv_password);

            }
            set
            {
                this.snmp_v3_rw_priv_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3FlexPrivPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_flex_priv_password);

            }
            set
            {
                this.snmp_v3_flex_priv_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        public string SnmpV3TrapPrivPassword
        {
            get
            {
                return Converter.ByteArr2String(this.snmp_v3_trap_priv_password);

            }
            set
            {
                this.snmp_v3_trap_priv_password = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }

        /// <summary>
        /// Unlike the text properties, the IPv6 setters pass no length. The field's SizeConst of 16
        /// fixes how many bytes are marshalled, whatever length Converter.IPv6_2Byte returns.
        /// </summary>
        public string IPv6AgentIP
        {
            get
            {
                return Converter.IPv6_2String(this.ipv6_agent_ip);
            }
            set
            {
                this.ipv6_agent_ip = Converter.IPv6_2Byte(value);
            }
        }

        public string IPv6GatewayIP
        {
            get
            {
                return Converter.IPv6_2String(this.ipv6_gateway_ip);
            }
            set
            {
                this.ipv6_gateway_ip = Converter.IPv6_2Byte(value);
            }
        }

        public string IPv6DHCPServerIP
        {
            get
            {
                return Converter.IPv6_2String(this.ipv6_dhcp_server_ip);
            }
            set
            {
                this.ipv6_dhcp_server_ip = Converter.IPv6_2Byte(value);
            }
        }

        public string IPv6RequestPrefix
        {
            get
            {
                return Converter.IPv6_2String(this.ipv6_request_prefix);
            }
            set
            {
                this.ipv6_request_prefix = Converter.IPv6_2Byte(value);
            }
        }

        public string IPv6AgentLocalLinkIP
        {
            get
            {
                return Converter.IPv6_2String(this.ipv6_agent_local_link_ip);
            }
            set
            {
                this.ipv6_agent_local_link_ip = Converter.IPv6_2Byte(value);
            }
        }

        /// <summary>
        /// The three location properties pass the literal 50 for their 51-element char arrays, the
        /// same one-extra-element pattern as RAD_SECR_LEN.
        /// </summary>
        public string LldpMedLocationIdBuilding
        {
            get
            {
                return Converter.CharArr2String(this.lldp_med_location_id_building);

            }
            set
            {
                this.lldp_med_location_id_building = Converter.String2Char(value, 50);
            }
        }

        public string LldpMedLocationIdUnit
        {
            get
            {
                return Converter.CharArr2String(this.lldp_med_location_id_unit);

            }
            set
            {
                this.lldp_med_location_id_unit = Converter.String2Char(value, 50);
            }
        }

        public string LldpMedLocationIdPlaceType
        {
            get
            {
                return Converter.CharArr2String(this.lldp_med_location_id_place_type);

            }
            set
            {
                this.lldp_med_location_id_place_type = Converter.String2Char(value, 50);
            }
        }

        public string VlanAvayaFaAuthKey
        {
            get
            {
                return Converter.ByteArr2String(this.vlan_avaya_fa_auth_key);

            }
            set
            {
                this.vlan_avaya_fa_auth_key = Converter.String2Byte(value, SNMP_V3_NAME_PASSWORD_LEN_MAX);
            }
        }
    }
}
