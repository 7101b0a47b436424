using System.Data;
using System.IO;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.MasterConfig.Action;
using RalreTra.Controller.IO;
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
			table.Rows.Add("True", "True", "False");
			string xml = Path.Combine(TestPaths.NewTempDir(), "master.xml");
			saved.WriteXml(xml);

			DataSet ds = MasterConfigActions.GetMasterModeDataSet(xml);
			var section = new TACACS_Accounting_Master(ref ds);
			var master = new ConfigFile();
			master.Cfg.cfg_Ext_2.tacplus_acct_mode = 2;
			master.Cfg.cfg_Ext_2.tacplus_acct_port = 4949;
			master.Cfg.cfg_Ext_2.Tacplus_acct_secret = "master-secret";
			var target = new ConfigFile();
			target.Cfg.cfg_Ext_2.tacplus_acct_port = 49;
			target.Cfg.cfg_Ext_2.Tacplus_acct_secret = "own-secret";

			Assert.Equal(2, section.getNumberCheckedObjects());
			section.CopyMaster2Switch(ref master, ref target);

			Assert.Equal(2, target.Cfg.cfg_Ext_2.tacplus_acct_mode);
			Assert.Equal(4949, target.Cfg.cfg_Ext_2.tacplus_acct_port);
			Assert.Equal("own-secret", target.Cfg.cfg_Ext_2.Tacplus_acct_secret);
		}
	}
}
