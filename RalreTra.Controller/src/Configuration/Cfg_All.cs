// The basic settings block of the configuration file (Cfg.NscmFileCfgStartPosition.Cfg_All).
// Its layout is this project's own definition, made from the fields the code uses.
using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Configuration
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_All
    {
        public SwIdent_t SwIdent;
        public IPCfg_t IPCfg;
        public UserIdent_t AdminIdent;
        public UserIdent_t UserIdent;
        public SnmpCommunity_t SnmpCommunity;
        public VLAN_Table_t VLAN_Table;
        public ATU_Ageing_t ATU_Ageing;
        /// <summary>The queue of each 802.1p priority.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PRIO_BITS)]
        public Byte[] G802P_Prio;
        /// <summary>The queues of the 64 IP priorities (DSCP), eight per entry.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PRIO_BITS)]
        public IPv46Prio_t[] GIPv46P;
    }

    /// <summary>Name, location and contact of the device (50 characters each).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SwIdent_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] Location;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public char[] Contact;
    }

    /// <summary>The IPv4 settings of the agent.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPCfg_t
    {
        public UInt32 IP_Addr;
        public UInt32 SN_Mask;
        public UInt32 IP_Dfgw;
        public Byte use_dhcp;
    }

    /// <summary>The SNMP communities (15 characters each).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SnmpCommunity_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Read;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Write;
    }

    /// <summary>The VLAN ids of the basic VLAN table (0 = unused entry).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VLAN_Table_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt16[] VLAN_ID;
    }

    /// <summary>The ageing time of the address table.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ATU_Ageing_t
    {
        public UInt16 Time;
    }

    /// <summary>The queues of eight IP priorities.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPv46Prio_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.NUM_PRIO_BITS)]
        public Byte[] Prio;
    }
}
