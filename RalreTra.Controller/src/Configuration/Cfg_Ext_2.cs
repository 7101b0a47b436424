// The second extension block of the configuration file (Cfg.NscmFileCfgStartPosition.Cfg_Ext_2),
// the last one in the file. Its layout is this project's own definition, made from the fields the
// code uses.
using System;
using System.Runtime.InteropServices;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Configuration
{
    /// <summary>
    /// Fields are marshalled in declaration order with Pack = 1, so there is no padding and every
    /// field starts right where the previous one ends. Inserting, removing or resizing any field
    /// moves all later bytes of the block, and each fixed array has to hold exactly its SizeConst
    /// elements when it is marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_Ext_2
    {
        /// <summary>
        /// Values stored in the zero_touch_cfg_mode byte.
        /// </summary>
        public enum ZERO_TOUCH_CFG_MODE_Values : byte
        {
            DISABLED = 0,
            ON_FIRST_BOOT = 1
        }

        /// <summary>
        /// Values stored in the LINK_AGGR_timeout byte.
        /// </summary>
        public enum LINK_AGGR_timeout_Value : byte
        {
            Slow = 0,
            Fast = 1
        }

        // TACACS+ authentication, authorization and accounting: four servers each.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public UInt32[] tacplus_authen_server_ipv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public IPv6_Addr_t[] tacplus_authen_server_ipv6;
        public UInt16 tacplus_authen_port;
        /// <summary>
        /// The buffer is one byte longer than TACPLUS_SECRET_LEN, so a secret of full length still
        /// has room for the ending zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SECRET_LEN + 1)]
        public Byte[] tacplus_authen_secret;
        public Byte tacplus_authen_timeout;
        public Byte tacplus_authen_algorithm;

        public Byte tacplus_author_mode;
        /// <summary>Bits of ConstConfig.ConstTacplus.</summary>
        public UInt32 tacplus_author_types;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public UInt32[] tacplus_author_server_ipv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public IPv6_Addr_t[] tacplus_author_server_ipv6;
        public UInt16 tacplus_author_port;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SECRET_LEN + 1)]
        public Byte[] tacplus_author_secret;
        public Byte tacplus_author_timeout;
        public Byte tacplus_author_algorithm;

        public Byte tacplus_acct_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public UInt32[] tacplus_acct_server_ipv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SERVER_ENTRIES)]
        public IPv6_Addr_t[] tacplus_acct_server_ipv6;
        public UInt16 tacplus_acct_port;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.TACPLUS_SECRET_LEN + 1)]
        public Byte[] tacplus_acct_secret;
        public Byte tacplus_acct_timeout;
        public Byte tacplus_acct_algorithm;

        // The VLAN table with 256 entries; VLAN_256_ID 0 marks an unused entry.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public UInt16[] VLAN_256_ID;
        /// <summary>
        /// Parallel to VLAN_256_ID. Entry i of this array and of the arrays below describes the
        /// VLAN in VLAN_256_ID[i], so all of them must be indexed together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public VLAN_256_ID_Descr_t[] VLAN_256_Descr;
        /// <summary>One bit per port.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public UInt32[] VLAN_256_port_members;
        /// <summary>One bit per port.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public UInt32[] VLAN_256_port_untagged;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public UInt32[] vlan_256_isid;
        /// <summary>8 = no override.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_256_TABLE_ENTRIES)]
        public Byte[] vlan_256_priority_override;

        /// <summary>
        /// Holds a ZERO_TOUCH_CFG_MODE_Values value, stored as a plain byte so it keeps its
        /// one-byte layout.
        /// </summary>
        public Byte zero_touch_cfg_mode;
        public UInt32 zero_touch_cfg_controller_ipv4;
        /// <summary>
        /// FNS_INET6_ADDRSZ raw address bytes. The Zero_Touch_Cfg_Controller_IPv6 property converts
        /// them to and from text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.FNS_INET6_ADDRSZ)]
        public Byte[] zero_touch_cfg_controller_ipv6;

        /// <summary>Bits of acl_mode_bit.</summary>
        public UInt32 acl_mode;
        /// <summary>The ACL commands as text.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.ACL_REGION_SZ)]
        public Byte[] acl_region;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAX_SNMPV3_ENGINE_ID_LEN + 1)]
        public Byte[] snmpv3_engine_id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Byte[] power_save_phy_cfg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Byte[] eee_port_cfg;
        public Byte https_tls_access;
        public UInt16 dot1x_reauth_delay;
        public Byte dot1x_reauth_inaccessible_mode;
        public UInt16 dhcp_snoop_re_enable_time;
        /// <summary>
        /// Holds a LINK_AGGR_timeout_Value: 0 for slow, 1 for fast.
        /// </summary>
        public Byte LINK_AGGR_timeout;
        public Byte overflow_mac_ageing_time;

        public string Tacplus_authen_secret
        {
            // Reading decodes the stored bytes into text. Writing replaces the whole array with
            // the one String2Byte builds, capped at TACPLUS_SECRET_LEN, which is one below the
            // array size of TACPLUS_SECRET_LEN + 1. The other two secret properties follow the
            // same pattern.
            get { return Converter.ByteArr2String(this.tacplus_authen_secret); }
            set { this.tacplus_authen_secret = Converter.String2Byte(value, Cfg.TACPLUS_SECRET_LEN); }
        }

        public string Tacplus_author_secret
        {
            get { return Converter.ByteArr2String(this.tacplus_author_secret); }
            set { this.tacplus_author_secret = Converter.String2Byte(value, Cfg.TACPLUS_SECRET_LEN); }
        }

        public string Tacplus_acct_secret
        {
            get { return Converter.ByteArr2String(this.tacplus_acct_secret); }
            set { this.tacplus_acct_secret = Converter.String2Byte(value, Cfg.TACPLUS_SECRET_LEN); }
        }

        public string Zero_Touch_Cfg_Controller_IPv6
        {
            // Converts between the textual IPv6 form and the raw bytes through Converter. The
            // setter swaps in a new array rather than filling the old one.
            get { return Converter.IPv6_2String(this.zero_touch_cfg_controller_ipv6); }
            set { this.zero_touch_cfg_controller_ipv6 = Converter.IPv6_2Byte(value); }
        }

        public string ACL_Region
        {
            get { return Converter.ByteArr2String(this.acl_region); }
            // The cap here is ACL_REGION_SZ - 1 because acl_region itself is ACL_REGION_SZ bytes
            // long. The secret fields instead add one byte to their length constant. Either way,
            // the longest text stops one byte short of the end of its array.
            set { this.acl_region = Converter.String2Byte(value, Cfg.ACL_REGION_SZ - 1); }
        }
    }

    /// <summary>One VLAN description of the 256-entry VLAN table.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_256_ID_Descr_t
    {
        /// <summary>
        /// With the default Ansi character set, each char is marshalled as one byte. The
        /// description therefore takes VLAN_DESCR_LEN_ENHANCED + 1 bytes, including its ending
        /// zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.VLAN_DESCR_LEN_ENHANCED + 1)]
        public char[] Descr;
    }

    /// <summary>Bits of Cfg_Ext_2.acl_mode.</summary>
    public enum acl_mode_bit : uint
    {
        /// <summary>
        /// Flags that are ORed together in acl_mode. A value of 0x03 disables both the static and
        /// the dynamic ACLs, and 0 disables neither.
        /// </summary>
        ACL_MODE_DISABLE_STATIC = 0x01,
        ACL_MODE_DISABLE_DYNAMIC = 0x02
    }
}
