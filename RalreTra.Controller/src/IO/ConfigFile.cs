// The binary configuration file (.dat) of a device: each Cfg block at its offset from
// Cfg.NscmFileCfgStartPosition, and the check sums. The check sums are this project's own
// definition: the 16-bit sum of the bytes before Check_Sum, and (not for V2 firmware files) the
// 16-bit sum of the bytes after Check_Sum_2. Bytes no block covers are kept as read.
using System;
using System.IO;
using System.Runtime.InteropServices;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO.Exceptions;
using RalreTra.Controller.Utils;
using Pos = RalreTra.Controller.Configuration.Cfg.NscmFileCfgStartPosition;

namespace RalreTra.Controller.IO
{
    /// <summary>
    /// Keeps one byte image of the whole file next to the parsed Cfg. FromImage fills Cfg from the
    /// image, and Place copies Cfg blocks back into it, so bytes outside the blocks survive a read
    /// and write.
    /// </summary>
    public class ConfigFile
    {
        /// <summary>The length of a whole file: up to the end of the last block.</summary>
        private static readonly int FileLength = (int)Pos.Cfg_Ext_2 + Marshal.SizeOf(typeof(Cfg_Ext_2));

        /// <summary>
        /// Starts as all zeros. It is replaced only by a read that passes the sum check.
        /// </summary>
        private byte[] image = new byte[FileLength];

        public ConfigFile()
        {
            Cfg = new Cfg();
            // Parses the zeroed image, so every block starts as an all-zero structure before any
            // file is read.
            FromImage();
        }

        public Cfg Cfg { get; private set; }
        public string Filename { get; set; }
        /// <summary>The file comes from V2 firmware, which has only the first check sum.</summary>
        public bool CheckSumV2 { get; set; }

        public Cfg_All Cfg_All { get { return Cfg.cfg_All; } set { Cfg.cfg_All = value; } }
        public Cfg_Cap Cfg_Cap { get { return Cfg.cfg_Cap; } set { Cfg.cfg_Cap = value; } }
        public Cfg_Cap_2 Cfg_Cap_2 { get { return Cfg.cfg_Cap_2; } set { Cfg.cfg_Cap_2 = value; } }
        public Cfg_EEPROM Cfg_EEPROM { get { return Cfg.cfg_EEPROM; } set { Cfg.cfg_EEPROM = value; } }
        public Cfg_PoEInfo Cfg_PoEInfo { get { return Cfg.cfg_PoEInfo; } set { Cfg.cfg_PoEInfo = value; } }
        public Cfg_MMCInfo Cfg_MMCInfo { get { return Cfg.cfg_MMCInfo; } set { Cfg.cfg_MMCInfo = value; } }
        public Cfg_Ext Cfg_Ext { get { return Cfg.cfg_Ext; } set { Cfg.cfg_Ext = value; } }
        public Cfg_Ext_2 Cfg_Ext_2 { get { return Cfg.cfg_Ext_2; } set { Cfg.cfg_Ext_2 = value; } }
        public Cfg_Version Cfg_Version { get { return Cfg.cfg_Version; } set { Cfg.cfg_Version = value; } }
        public Cfg_HW Cfg_HW { get { return Cfg.cfg_HW; } set { Cfg.cfg_HW = value; } }

        public void ReadConfigFile(string filename)
        {
            Filename = filename;
            ReadConfigFile();
        }

        /// <summary>Reads Filename; a wrong check sum throws ChecksumException.</summary>
        public void ReadConfigFile()
        {
            // Set Filename and, for V2 files, CheckSumV2 before calling. CheckSumV2 decides
            // whether the second sum is checked.
            byte[] read = File.ReadAllBytes(Filename);
            byte[] data = new byte[FileLength];
            // A shorter file is padded with zeros and a longer one is cut at FileLength. The sums
            // are then taken over this padded copy.
            Array.Copy(read, data, Math.Min(read.Length, FileLength));
            // The second sum runs from the Cfg_Cap_2 offset to FileLength.
            if (BitConverter.ToUInt16(data, (int)Pos.Check_Sum) != Sum(data, 0, (int)Pos.Check_Sum)
                || (!CheckSumV2 && BitConverter.ToUInt16(data, (int)Pos.Check_Sum_2) != Sum(data, (int)Pos.Cfg_Cap_2, FileLength)))
                throw new ChecksumException("Wrong check sum in " + Filename);
            // Image and Cfg change only after both checks pass. On a ChecksumException the
            // previous contents stay.
            image = data;
            FromImage();
        }

        public void WriteConfigFile()
        {
            // Writes back to the name last read or written, replacing that file.
            WriteConfigFile(Filename, true);
        }

        public void WriteConfigFile(string filename, bool overwrite)
        {
            Place(Cfg.cfg_EEPROM, Pos.Cfg_EEPROM);
            Place(Cfg.cfg_PoEInfo, Pos.Cfg_PoEInfo);
            Place(Cfg.cfg_MMCInfo, Pos.Cfg_MMC_Info);
            Place(Cfg.cfg_All, Pos.Cfg_All);
            Place(Cfg.cfg_Ext, Pos.Cfg_Ext);
            Place(Cfg.cfg_Version, Pos.Cfg_Version);
            Place(Cfg.cfg_Cap, Pos.Cfg_Cap);
            Place(Cfg.cfg_HW, Pos.Cfg_HW);
            Place(Cfg.cfg_Cap_2, Pos.Cfg_Cap_2);
            Place(Cfg.cfg_Ext_2, Pos.Cfg_Ext_2);
            // Both sums are computed only after every block has been placed, so they cover the new
            // block bytes. The second sum is written even when CheckSumV2 is set.
            Array.Copy(BitConverter.GetBytes(Sum(image, 0, (int)Pos.Check_Sum)), 0, image, (int)Pos.Check_Sum, 2);
            Array.Copy(BitConverter.GetBytes(Sum(image, (int)Pos.Cfg_Cap_2, FileLength)), 0, image, (int)Pos.Check_Sum_2, 2);
            // With overwrite false, FileMode.CreateNew fails when the file already exists.
            // Filename then keeps its old value, because it changes only after a successful write.
            using (var fs = new FileStream(filename, overwrite ? FileMode.Create : FileMode.CreateNew))
                fs.Write(image, 0, image.Length);
            Filename = filename;
        }

        private void FromImage()
        {
            Cfg.cfg_EEPROM = Take<Cfg_EEPROM>(Pos.Cfg_EEPROM);
            Cfg.cfg_PoEInfo = Take<Cfg_PoEInfo>(Pos.Cfg_PoEInfo);
            Cfg.cfg_MMCInfo = Take<Cfg_MMCInfo>(Pos.Cfg_MMC_Info);
            Cfg.cfg_All = Take<Cfg_All>(Pos.Cfg_All);
            Cfg.cfg_Ext = Take<Cfg_Ext>(Pos.Cfg_Ext);
            Cfg.cfg_Version = Take<Cfg_Version>(Pos.Cfg_Version);
            Cfg.cfg_Cap = Take<Cfg_Cap>(Pos.Cfg_Cap);
            Cfg.cfg_HW = Take<Cfg_HW>(Pos.Cfg_HW);
            Cfg.cfg_Cap_2 = Take<Cfg_Cap_2>(Pos.Cfg_Cap_2);
            Cfg.cfg_Ext_2 = Take<Cfg_Ext_2>(Pos.Cfg_Ext_2);
        }

        private T Take<T>(Pos offset)
        {
            byte[] block = Cfg.GetNewByteArray(typeof(T));
            // Copies the block's bytes from its offset, using the length of the array that
            // Cfg.GetNewByteArray returns.
            Array.Copy(image, (int)offset, block, 0, block.Length);
            return (T)StructLayoutSerializer.RawDeserialize(block, typeof(T));
        }

        private void Place(object block, Pos offset)
        {
            byte[] bytes = StructLayoutSerializer.RawSerialize(block);
            // Overwrites the image at the offset for the length of the serialized bytes. Bytes
            // before and after it are left as they were.
            Array.Copy(bytes, 0, image, (int)offset, bytes.Length);
        }

        /// <summary>
        /// Sums the bytes in [from, to). The ushort addition wraps modulo 65536 in the default
        /// unchecked context, so 300 bytes of 0xFF give 76500 - 65536 = 10964.
        /// </summary>
        private static ushort Sum(byte[] data, int from, int to)
        {
            ushort sum = 0;
            for (int i = from; i < to; i++)
                sum += data[i];
            return sum;
        }
    }
}
