// The names the device editor's tabs give to capability bits and configuration values. A name for
// something Cfg_Cap.cs, Cfg.cs, Cfg_Ext.cs or ShowActions already knows is an alias of that value; the
// other bit values are this project's own definition, each on a bit of its word that no other name
// or test uses.
using System;

namespace RalreTra.Controller.Configuration
{
    public static class Capabilities
    {
        /// <summary>Bits of Cfg_Cap.Global_Cap.</summary>
        public enum Cap
        {
            NEXMANCAP_TELNET_AND_WEB_AUTH = 0x0004,
            NEXMANCAP_V24 = 0x0040,
            NEXMANCAP_SNMPv3 = 0x0080,
            NEXMANCAP_RADIUS = 0x0100
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_2.</summary>
        public enum Cap2
        {
            TACPLUS = (int)Cfg.GC2.TacacsAuthentication
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_4.</summary>
        public enum Cap4
        {
            NEXMANCAP_HTTPS_AUTHSERVICE = 0x0002,
            NEXMANCAP_MGMT_AND_SECURE_WEB = 0x0004,
            NEXMANCAP_SSH = 0x0008
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_6.</summary>
        public enum Cap6
        {
            NEXMANCAP_ENCRYPT_CLI_PASSWORDS = 0x0001,
            NEXMANCAP_SECURE_ACCESS_POLICY = 0x0002
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_7.</summary>
        public enum Cap7
        {
            NEXMANCAP_SNMPv3_EngineId = 0x0002,
            SecureAccessPolicySelection = 0x0004,
            SecureAccessPolicySelection2 = 0x0010
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_8.</summary>
        public enum Cap8
        {
            NEXMANCAP_CONSOLE_LOGOUT_TIME = 0x0001,
            NEXMANCAP_SCP = 0x0002,
            NEXMANCAP_SCP2 = 0x0004
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_9.</summary>
        public enum Cap9
        {
            NEXMANCAP_ACCESSLIST_IPv6 = 0x0001
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_11.</summary>
        public enum Cap11
        {
            NEXMANCAP_TLS13 = 0x0001
        }
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap.</summary>
    public enum eCapBits
    {
        PoE = 0x0200
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_2.</summary>
    public enum eCapBits2
    {
        PoE_AT = 0x0010,
        Temperature_Low_Limit = 0x0020
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_4.</summary>
    public enum eCapBits4
    {
        Overtemp_Powersave_Action = 0x0010
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_9.</summary>
    public enum eCapBits9
    {
        POE_Power_Source_Status = 0x0002
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_10; the link aggregation bit ShowActions tests.</summary>
    public enum FWF_Global_Cap_0a : uint
    {
        GLOBAL_CAP_10_LINK_AGGREGATION = 0x8000
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_12.</summary>
    public enum FWF_Global_Cap_0c : uint
    {
        GLOBAL_CAP_12_LINK_AGGREGATION_TIMEOUT = 0x0010
    }

    public static class LibTypeDef
    {
        /// <summary>Bits of Cfg_Cap.Global_Cap.</summary>
        public enum GlobalCapValues : uint
        {
            Ext_RadAcc_Iee1x = 0x0400
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_2.</summary>
        public enum GlobalCap2Values : uint
        {
            Ext_RadAcc_So = 0x0040
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_3.</summary>
        public enum GlobalCapValues3 : uint
        {
            Ext_Rad_Strip_Ip = 0x0010
        }

        /// <summary>Bits of Cfg_Cap.Global_Cap_9.</summary>
        public enum GlobalCapValues9 : uint
        {
            Ext_Rad_Four_Svrs = 0x0004
        }

        /// <summary>Values of Cfg_Ext.dot1x_accounting and Cfg_Ext.mac_based_accounting.</summary>
        public enum RadAccValues : byte
        {
            Dot1x_Acc_Inactive = Cfg_Ext.dot1x_accounting_Values.DOT1X_ACCOUNTING_DISABLE,
            Dot1x_Acc_Active = Cfg_Ext.dot1x_accounting_Values.DOT1X_ACCOUNTING_ENABLE,
            Mac_Dot1x_Acc_Inactive = Cfg_Ext.mac_based_accounting_Values.MAC_BASED_ACCOUNTING_DISABLE,
            Mac_Dot1x_Acc_Active = Cfg_Ext.mac_based_accounting_Values.MAC_BASED_ACCOUNTING_ENABLE
        }

        /// <summary>Values of Cfg_Ext.radius_acc_alive_packets.</summary>
        public enum RadiusAliveValues : byte
        {
            Alive_Packets_Inactive = Cfg_Ext.radius_acc_alive_packets_Values.RADIUS_ACC_ALIVE_PACKETS_DISABLE,
            Alive_Packets_Active = Cfg_Ext.radius_acc_alive_packets_Values.RADIUS_ACC_ALIVE_PACKETS_ENABLE
        }

        /// <summary>Values of Cfg_Ext.radius_acc_strip_ip_address.</summary>
        public enum IPStripValues : byte
        {
            Ip_Strip_Disabled = Cfg_Ext.radius_acc_strip_ip_address_Values.STRIP_IP_ADDRESS_DISABLE,
            Ip_Strip_Framed = Cfg_Ext.radius_acc_strip_ip_address_Values.STRIP_IP_ADDRESS_FROM_BCAST_PKTS
        }
    }

    /// <summary>Values of Cfg_Ext.VLAN_Table_Mode.</summary>
    public enum VLAN_Table_Mode : byte
    {
        VLAN_TableMode_StaticTable = Cfg_Ext.VLAN_Table_Mode_Type.VLAN_TABLE_MODE_STATIC,
        VLAN_TableMode_DynamicTable = Cfg_Ext.VLAN_Table_Mode_Type.VLAN_TABLE_MODE_DYNAMIC,
        VLAN_TableMode_StaticTable_Enhanced = Cfg_Ext.VLAN_Table_Mode_Type.VLAN_TABLE_MODE_STATIC_ENHANCED,
        VLAN_TableMode_PortBased = Cfg_Ext.VLAN_Table_Mode_Type.VLAN_TABLE_MODE_STATIC_PORT_BASED,
        VLAN_TableMode_StaticTable_256 = Cfg_Ext.VLAN_Table_Mode_Type.VLAN_TABLE_MODE_STATIC_256
    }

    /// <summary>Values of Cfg_Ext.Trunking_Mode (the VLAN table shows them as TRU, TWT and HYB).</summary>
    public enum PortTrunkingMode : byte
    {
        Trunked = Cfg_Ext.Trunking_Mode_Type.TRUNKING_MODE_DOT1Q,
        Tagged = Cfg_Ext.Trunking_Mode_Type.TRUNKING_MODE_REMOVE_TAG,
        Hybrid = Cfg_Ext.Trunking_Mode_Type.TRUNKING_MODE_HYBRID
    }

    /// <summary>A port's membership in a VLAN as the VLAN table edits it.</summary>
    public enum VLAN_TrunkType : byte
    {
        None,
        Untagged,
        Tagged
    }

    /// <summary>Values of Cfg_Ext.Tagging_Ethertype.</summary>
    public enum Tagging_Ethertype : byte
    {
        E8100 = Cfg_Ext.Tagging_Ethertype_Type.TAGGING_ETHERTYPE_8100,
        E9100 = Cfg_Ext.Tagging_Ethertype_Type.TAGGING_ETHERTYPE_9100,
        E9200 = Cfg_Ext.Tagging_Ethertype_Type.TAGGING_ETHERTYPE_9200
    }

    public static class TcpTypes
    {
        public const int MAX_PORT_CNT = Cfg.NUM_PORTS_MAX;
    }

    /// <summary>Values of Cfg_Cap.Port_Type_Cap; 0 marks a port of no known type (virtual).</summary>
    public static class PortType
    {
        public const byte PORT_UNKNOWN = 0;
    }

    public static class ConstConfig
    {
        /// <summary>Bits of Cfg_Ext_2.tacplus_author_types.</summary>
        public enum ConstTacplus : uint
        {
            ServerPublicGlobal = 0x00000001
        }
    }
}
