// The capability blocks of the configuration file (Cfg.NscmFileCfgStartPosition.Cfg_Cap and Cfg_Cap_2)
// and the names of their bits. The layout and the bit values are this project's own definition,
// made from the fields the code uses; a bit the code also tests by its number has that number.
using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Configuration
{
    /// <summary>What the device supports: sixteen bits per global word, one set of words per port.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_Cap
    {
        public UInt16 Global_Cap;
        public UInt16 Global_Cap_2;
        public UInt16 Global_Cap_3;
        public UInt16 Global_Cap_4;
        public UInt16 Global_Cap_5;
        public UInt16 Global_Cap_6;
        public UInt16 Global_Cap_7;
        public UInt16 Global_Cap_8;
        public UInt16 Global_Cap_9;
        public UInt16 Global_Cap_10;
        public UInt16 Global_Cap_11;
        public UInt16 Global_Cap_12;
        public UInt16 Global_Cap_13;
        /// <summary>The firmware version the capabilities belong to, e.g. 360.</summary>
        public UInt16 Global_Cap_FW_Version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Port_Name_t[] Port_Name_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt32[] Port_Global_Cap;
        /// <summary>0 marks a virtual port.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Byte[] Port_Type_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt16[] Port_Link_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Byte[] Port_Link_Type_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt16[] Port_Security_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt16[] Port_Bandwidth_Limiter_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt16[] Port_LED_green_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public UInt16[] Port_LED_yellow_Cap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PORTS_MAX)]
        public Byte[] Port_POE_Cap;
    }

    /// <summary>The name the device gives a port, e.g. "TP-1".</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Port_Name_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Name;
    }

    /// <summary>The second capability block. Nothing reads it yet; it carries the device's bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_Cap_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NscmFileCfgStartPosition.Cfg_Ext_2 - Cfg.NscmFileCfgStartPosition.Cfg_Cap_2)]
        private Byte[] data;
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap.</summary>
    public enum Global_Cap : uint
    {
        Global_Group1 = 0x0001,
        NT_GLOB_CAP_SDCARD_INFO = 0x0002,
        Dot1x = 0x0800,
        Network_Auth = 0x1000,
        NT_GLOB_CAP_POE_INFO = 0x4000
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_4.</summary>
    public enum Global_Cap_4 : uint
    {
        Enhanced_VLAN_Feature = 0x0001,
        Avaya_Fabric_Attach = 0x0020
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_5.</summary>
    public enum Global_Cap_5 : uint
    {
        Port_Based_VLAN = 0x0004
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_7.</summary>
    public enum Global_Cap_7 : uint
    {
        NT_AGT_CAP_MAN_HWVERSUB = 0x0001
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_10.</summary>
    public enum Global_Cap_10 : uint
    {
        Vlan_Override_Priority = 0x0040
    }

    /// <summary>Bits of Cfg_Cap.Global_Cap_11.</summary>
    public enum Global_Cap_11 : uint
    {
        Hybrid_Trunking = 0x0010
    }

    /// <summary>Bits of Cfg_Cap.Port_Global_Cap.</summary>
    public enum Port_Global_Cap : uint
    {
        Vlan_Stacking = 0x00000400,
        NT_PORT_CAP_SFP = 0x00002000,
        NT_PORT_CAP_FIBER = 0x01000000,
        /// <summary>The port exists.</summary>
        NT_PORT_CAP_ACTIVE = 0x80000000,
        Available_Port = NT_PORT_CAP_ACTIVE
    }

    /// <summary>Bits of the global words for the redundancy protocols (Global_Cap_6, _11, _12).</summary>
    public static class Cap_Types
    {
        public const uint CAP_GLOBAL_ZEROLOSS_EXT = 0x0010;
        public const uint CAP_GLOBAL_HSR_PRP = 0x0020;
        public const uint CAP_GLOBAL_HSR_PRP_single_unit_profile = 0x0200;
    }

    /// <summary>Bits of Cfg_Cap.Port_Global_Cap for zero packet loss.</summary>
    public static class Cap_Zeroloss_Types
    {
        public const uint CAP_PORT_ZEROLOSS_EXT = 0x00000008;
    }
}
