/*
 * Each test builds a master-mode DataSet whose table has one row of "True"/"False" check states,
 * one column per setting group, and hands it to a section class. The section then copies a master
 * ConfigFile onto a target ConfigFile. The master and target start with different values, so the
 * asserts show which groups were copied and which kept the target's own value. The first test
 * writes the DataSet to disk and reads it back through GetMasterModeDataSet, as the editor's saved
 * file would be read; the other two pass the DataSet in directly.
 */
using System.Data;
using System.IO;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.MasterConfig.Action;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Common
{
	/// <summary>
	/// Copying a master configuration onto a switch's configuration, section by section, as the main
	/// window does it: the checkbox states come from the master-mode XML the editor saves.
	/// </summary>
	public class MasterConfigCopyTests
	{
		[Fact]
		public void ASectionCopiesTheCheckedGroupsAndLeavesTheOthers()
		{
			var saved = new DataSet();
			DataTable table = saved.Tables.Add("tacacs_accounting");
			table.Columns.Add("master_tacacs_accounting_author_mode");
			table.Columns.Add("master_tacacs_accounting_port");
			table.Columns.Add("master_tacacs_accounting_shared_secret");
			// The row's values line up with the columns above: mode and port are checked, and the
			// shared secret is not.
			table.Rows.Add("True", "True", "False");
			string xml = Path.Combine(TestPaths.NewTempDir(), "master.xml");
			// The DataSet is written as XML so that GetMasterModeDataSet reads it the way it reads
			// a saved master-mode file.
			saved.WriteXml(xml);

			DataSet ds = MasterConfigActions.GetMasterModeDataSet(xml);
			var section = new TACACS_Accounting_Master(ref ds);
			var master = new ConfigFile();
			// The master's three values differ from the target's, so each copied field shows up as
			// a change in the target.
			master.Cfg.cfg_Ext_2.tacplus_acct_mode = 2;
			master.Cfg.cfg_Ext_2.tacplus_acct_port = 4949;
			master.Cfg.cfg_Ext_2.Tacplus_acct_secret = "master-secret";
			var target = new ConfigFile();
			target.Cfg.cfg_Ext_2.tacplus_acct_port = 49;
			target.Cfg.cfg_Ext_2.Tacplus_acct_secret = "own-secret";

			// Two of the three columns hold "True", so the section counts two checked objects.
			Assert.Equal(2, section.getNumberCheckedObjects());
			section.CopyMaster2Switch(ref master, ref target);

			Assert.Equal(2, target.Cfg.cfg_Ext_2.tacplus_acct_mode);
			Assert.Equal(4949, target.Cfg.cfg_Ext_2.tacplus_acct_port);
			// The secret's column is "False", so the target keeps its own secret rather than
			// "master-secret".
			Assert.Equal("own-secret", target.Cfg.cfg_Ext_2.Tacplus_acct_secret);
		}

		[Fact]
		public void TheStrengthCheckerAloneLeavesTheMinimumPasswordLength()
		{
			var ds = new DataSet();
			DataTable table = ds.Tables.Add("accounts");
			table.Columns.Add("master_accounts_password_strength_checker");
			table.Columns.Add("master_accounts_password_length_strength_checker");
			// Only the strength checker is checked; the minimum length column is "False".
			table.Rows.Add("True", "False");

			var section = new AccountsMaster(ref ds);
			var master = new ConfigFile();
			master.Cfg.cfg_Ext.password_strength_checker = 1;
			master.Cfg.cfg_Ext.password_length_strength_checker = 14;
			var target = new ConfigFile();
			target.Cfg.cfg_Ext.password_length_strength_checker = 10;
			section.copyMaster2Switch(ref master, ref target);

			Assert.Equal(1, target.Cfg.cfg_Ext.password_strength_checker);
			// The length stays at the target's 10, not the master's 14, because its column is
			// unchecked.
			Assert.Equal(10, target.Cfg.cfg_Ext.password_length_strength_checker);
		}

		[Fact]
		public void TheNameIsFoundByTheMemoryCardMacWhenTheSwitchMacIsNotInTheFile()
		{
			string csv = Path.Combine(TestPaths.NewTempDir(), "names.csv");
			// A line holds a MAC without separators, then a semicolon, then the name; this MAC
			// equals the memory card MAC set below.
			File.WriteAllLines(csv, new[] { "0080634A0B0E;Halle 7" });
			var ds = new DataSet();
			DataTable table = ds.Tables.Add("agent");
			table.Columns.Add("master_agent_Name");
			table.Columns.Add(AgentMaster.VALUE_AGENT_NAME_METHOD);
			table.Columns.Add(AgentMaster.VALUE_AGENT_NAME_FILE);
			// The name group is checked, the name method is the file-by-MAC one, and the file
			// column points at the CSV written above.
			table.Rows.Add("True", "GetName_Method_File_MAC_Name", csv);

			var section = new AgentMaster(ref ds);
			var master = new ConfigFile();
			var target = new ConfigFile();
			// The EEPROM MAC ends in 0B01 and is not in the file, so the name can only be found
			// through the memory card MAC.
			target.Cfg.cfg_EEPROM.MacAdr = "0080634A0B01".ToCharArray();
			target.Cfg.cfg_MMCInfo.MacAdr = "0080634A0B0E".ToCharArray();
			section.copyMaster2Switch(ref master, ref target);

			Assert.Equal("Halle 7", Converter.CharArr2String(target.Cfg.cfg_All.SwIdent.Name));
		}
	}
}
