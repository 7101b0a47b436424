// The device information blocks of the configuration file (type plate, PoE adapter, memory card,
// firmware and hardware version). Their layout is this project's own definition, made from the
// fields the code uses. All texts are ASCII, padded with spaces or zeros.
using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Configuration
{
    /// <summary>The type plate of the device.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_EEPROM
    {
        /// <summary>Device description.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFGGBEZLEN)]
        public char[] GBez;
        /// <summary>Device type number as text.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] GType;
        /// <summary>Part number.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_ERZ_NR_LENGHT)]
        public char[] EZNum;
        /// <summary>Hardware revision.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] Astd;
        /// <summary>Production lot.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_SERIES_NO_LENGHT)]
        public char[] Serie;
        /// <summary>'0' and '1' keep the serial number in Num, the other types in Num6.</summary>
        public Byte DType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_LFD_NR_LENGHT)]
        public char[] Num6;
        /// <summary>Manufacturing date "dd.MM.yyyy".</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Date;
        /// <summary>MAC address as 12 hex characters.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII)]
        public char[] MacAdr;
    }

    /// <summary>The type plate of the PoE adapter.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_PoEInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.CFGGBEZLEN)]
        public char[] GBez;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_ERZ_NR_LENGHT)]
        public char[] EZNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] Astd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_SERIES_NO_LENGHT)]
        public char[] Serie;
        public Byte DType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.UDP_LFD_NR_LENGHT)]
        public char[] Num6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Date;
    }

    /// <summary>The memory card.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_MMCInfo
    {
        /// <summary>1 = SD card, else the size of the MMC in MB.</summary>
        public UInt16 Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Cfg.MAC_ADDR_BYTES_ASCII)]
        public char[] MacAdr;
    }

    /// <summary>The versions of the management hardware and firmware.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_Version
    {
        public Byte HWVers;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Cfg.SOFTWARE_VERSION_MAX_LENGTH)]
        public string SWVers;
    }

    /// <summary>Further hardware information.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Cfg_HW
    {
        public Byte HWSubVersion;
    }
}
