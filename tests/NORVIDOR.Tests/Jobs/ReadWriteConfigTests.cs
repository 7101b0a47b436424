using System;
using System.IO;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// Reading switches into the database folder, started from the main window's menus: a switch that takes the
	/// UDP login and TFTP, one that only takes SCP, and an address where nothing answers.
	/// </summary>
	public class ReadWriteConfigTests : IClassFixture<ReadWriteConfigTests.Switches>, IDisposable
	{
		const string Tftp = "127.0.7.2", ScpOnly = "127.0.7.3", Nobody = "127.0.7.9";

		public sealed class Switches : TwoSwitches
		{
			public Switches() : base(Tftp, "Halle 1", ScpOnly, "Halle 2", Tftp, ScpOnly, Nobody) { }
		}

		readonly Switches switches;
		readonly RunningProgram program;

		public ReadWriteConfigTests(Switches switches)
		{
			this.switches = switches;
			program = switches.Program;
		}

		/// <summary>
		/// xUnit makes a new instance for each test and disposes it afterwards, so Tidy cancels any
		/// window a failed test left open before the next test starts.
		/// </summary>
		public void Dispose() => program.Driver.Tidy();

		string Database(string address, string suffix) => Path.Combine(program.DatabasePath, address.Replace('.', '_') + suffix);

		[Fact]
		public void ReadConfigOfCheckedDevicesKeepsTheOldOneInTheHistory()
		{
			// Two reads of the same device, after which the history folder must hold exactly one
			// file matching 127_0_7_2-*.
			for (int i = 0; i < 2; i++)
				Assert.Contains("Verify Config: ok", program.Job("readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem", "UserLogin", "admin", Tftp));

			var config = new ConfigFile();
			config.ReadConfigFile(Database(Tftp, ".dat"));
			Assert.Equal("Halle 1", Converter.CharArr2String(config.Cfg_All.SwIdent.Name));
			Assert.Single(Directory.GetFiles(Path.Combine(program.DatabasePath, "history"), "127_0_7_2-*"));
		}

		[Fact]
		public void ReadConfigSimultaneouslyTakesScpWhereTheSwitchRefusesTftp()
		{
			// These items get no Question confirmation as Job gives. WaitJob then waits for the
			// item to be disabled and then enabled again.
			program.Driver.Check(Tftp, ScpOnly);
			program.Driver.Menu("readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem");
			program.Login("UserLoginConfigRead", "admin");

			program.Driver.WaitJob("readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem", 30);
			string log = Path.Combine(program.Dir, "NORVIDOR.log");
			foreach (string address in new[] { Tftp, ScpOnly })
				new ConfigFile().ReadConfigFile(Database(address, ".dat"));
			// NORVIDOR.log lies in the program's folder; "using SCP" there shows the SCP-only
			// switch was read over SCP.
			Assert.Contains("using SCP", File.ReadAllText(log));
		}

		[Fact]
		public void ReadCurrentCliConfigIntoTheDatabaseAndShowIt()
		{
			program.Job("readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem", "UserLogin", "admin", Tftp);
			// A job on one device shows what it read (the file is read here once it is shown: the window opens it for writing).
			program.Driver.Click("CLI Config", null);

			// This is read only after Click with a null button has closed the CLI Config window.
			string[] lines = File.ReadAllLines(Database(Tftp, ".cfg"));
			Assert.StartsWith("! Config read via", lines[0]);
			Assert.Contains("hostname \"Halle 1\"", lines);
		}

		[Fact]
		public void ReadCliConfigWithAllParametersHoldsTheFactoryValuesToo()
		{
			program.Job("readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem", "UserLogin", "admin", Tftp);
			program.Driver.Click("CLI Config", null);

			Assert.Contains("nscm authentication 1", File.ReadAllLines(Database(Tftp, ".cfg")));
		}

		[Fact]
		public void ReadRebootCliConfigViaScp()
		{
			File.WriteAllText(Path.Combine(switches.A.Folder, "reboot.cfg"), "location \"Halle 9\"\r\n");

			Assert.Contains("Success", program.Job("readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem", "UserLogin", "admin", Tftp));
			program.Driver.Click("Reboot CLI Config", null);

			Assert.Equal("location \"Halle 9\"\r\n", File.ReadAllText(Database(Tftp, "_reboot.cfg")));
		}

		[Fact]
		public void ReadLocalLogIntoTheDatabaseAndShowIt()
		{
			program.Job("readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem", "UserLogin", "admin", ScpOnly);
			program.Driver.Click("Local Log", null);

			string[] lines = File.ReadAllLines(Database(ScpOnly, "_local.log"));
			Assert.StartsWith("Local Logging messages read via", lines[0]);
			Assert.Contains(lines, l => l.EndsWith("Started with firmware V5.00a"));
		}

		[Fact]
		public void ReadScriptFilesSimultaneouslyViaScp()
		{
			// The file is written before the job, so the SCP read has this content to fetch from
			// switch B.
			File.WriteAllText(Path.Combine(switches.B.Folder, "script.cfg"), "contact \"Hausmeister\"\r\n");
			string script = Database(ScpOnly, ".script");
			program.Driver.Check(ScpOnly);
			program.Driver.Menu("readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem");
			program.Login("UserLoginConfigRead", "admin");

			program.Driver.WaitJob("readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem", 30);
			Assert.Equal("contact \"Hausmeister\"\r\n", File.ReadAllText(script));
		}

		[Fact]
		public void ALogWindowShutAtTheEndOfAJobEndsTheJob()
		{
			const string item = "readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem";
			program.Driver.Check(Tftp);
			program.Driver.Menu(item);
			program.Driver.Click("Question", "Yes");
			program.Login("UserLogin", "admin");
			// With shut set, Log closes the window as the window manager would, not with its Close
			// button; the next job starting proves this one ended.
			Assert.Contains("Verify Config: ok", program.Driver.Log(60, true));

			// The job has ended: the next one starts.
			Assert.Contains("Verify Config: ok", program.Job(item, "UserLogin", "admin", Tftp));
		}

		[Fact]
		public void AWrongPasswordFailsTheLogin()
		{
			string log = program.Job("readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem", "UserLogin", "falsch", Tftp);

			Assert.Contains("Authenticating User via UDP: FAILED (Wrong Name/Password)", log);
			Assert.Contains("Devices failed: 1", log);
			// The switch's own local.log in its folder shows that the switch received and refused
			// the login.
			Assert.Contains("login as admin refused", File.ReadAllText(Path.Combine(switches.A.Folder, "local.log")));
		}

		[Fact]
		public void AnUnreachableSwitchFails()
		{
			string log = program.Job("readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem", "UserLogin", "admin", Nobody);

			Assert.Contains("Reading Local Log via SCP: Connection refused", log);
			Assert.Contains("Devices failed: 1", log);
			// A failed read must leave no _local.log behind.
			Assert.False(File.Exists(Database(Nobody, "_local.log")));
		}
	}
}
