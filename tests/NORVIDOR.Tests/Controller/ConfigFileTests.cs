/*
 * Writes a ConfigFile with marked values in several sections to a .dat file in a new temporary
 * folder. Each test writes its own file, then reads it back either for the values or, after Flip
 * changes one bit inside a section, for the checksum reaction.
 */
using System.IO;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;
using RalreTra.Controller.IO.Exceptions;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Controller
{
	/// <summary>The device configuration file (.dat) as the editor and the master copy read and write it.</summary>
	public class ConfigFileTests
	{
		static string WrittenFile()
		{
			var config = new ConfigFile();
			// One value is set in each section, so the read back covers cfg_All, both extension
			// tables, the capabilities and the version.
			config.Cfg.cfg_All.SwIdent.Name = Converter.String2Char("Switch 7", 50);
			config.Cfg_Ext.Security_MAC_Addr[3][1].Value[5] = 0x42;
			config.Cfg_Ext_2.ACL_Region = "permit ip any any";
			config.Cfg_Cap.Port_Global_Cap[2] = 0x80000000u;
			config.Cfg_Version.SWVers = "3.70";
			string file = Path.Combine(TestPaths.NewTempDir(), "192_168_1_7.dat");
			config.WriteConfigFile(file, false);
			return file;
		}

		static void Flip(string file, int position)
		{
			byte[] data = File.ReadAllBytes(file);
			// XOR with 0x01 flips only the lowest bit of that byte, so the file keeps its length
			// and only a checksum can catch the change.
			data[position] ^= 0x01;
			File.WriteAllBytes(file, data);
		}

		[Fact]
		public void WrittenFileReadsBackWithItsValues()
		{
			string file = WrittenFile();
			// Values are read back both through the Cfg sections and through the Cfg_All shortcut.
			var config = new ConfigFile { Filename = file };
			config.ReadConfigFile();
			Assert.Equal("Switch 7", Converter.CharArr2String(config.Cfg_All.SwIdent.Name));
			Assert.Equal(0x42, config.Cfg.cfg_Ext.Security_MAC_Addr[3][1].Value[5]);
			Assert.Equal("permit ip any any", config.Cfg.cfg_Ext_2.ACL_Region);
			Assert.Equal(0x80000000u, config.Cfg.cfg_Cap.Port_Global_Cap[2]);
			Assert.Equal("3.70", config.Cfg.cfg_Version.SWVers);
		}

		[Fact]
		public void CorruptedFileFailsTheCheckSum()
		{
			string file = WrittenFile();
			Flip(file, (int)Cfg.NscmFileCfgStartPosition.Cfg_Ext + 10);
			Assert.Throws<ChecksumException>(() => new ConfigFile().ReadConfigFile(file));
		}

		[Fact]
		public void SecondCheckSumIsCheckedOnlyForFilesAfterV2()
		{
			string file = WrittenFile();
			// The flipped byte sits 10 bytes into the Cfg_Ext_2 section. A default reader rejects
			// the file, while one with CheckSumV2 set reads the same file without an exception.
			Flip(file, (int)Cfg.NscmFileCfgStartPosition.Cfg_Ext_2 + 10);
			Assert.Throws<ChecksumException>(() => new ConfigFile().ReadConfigFile(file));
			new ConfigFile { CheckSumV2 = true }.ReadConfigFile(file);
		}
	}
}
