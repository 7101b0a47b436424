using System;
using System.IO;
using System.Net;
using System.Threading;
using NORVIDOR.net;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.IO;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// Jobs that change switches, started from the main window's menus (a configuration write as the editor starts
	/// it): one switch that takes the UDP login and TFTP, one that only takes SCP.
	/// </summary>
	public class ReadWriteSwitchTests : IClassFixture<ReadWriteSwitchTests.Switches>, IDisposable
	{
		const string Tftp = "127.0.7.4", ScpOnly = "127.0.7.5";

		public sealed class Switches : TwoSwitches
		{
			/// <summary>
			/// The program's list holds five addresses, of which only the first two have a switch
			/// behind them; EvaluationModeTakesAtMostFiveDevices adds a sixth.
			/// </summary>
			public Switches() : base(Tftp, "Halle 4", ScpOnly, "Halle 5", Tftp, ScpOnly, "127.0.7.6", "127.0.7.7", "127.0.7.8") { }
		}

		readonly Switches switches;
		readonly RunningProgram program;

		public ReadWriteSwitchTests(Switches switches)
		{
			this.switches = switches;
			program = switches.Program;
		}

		/// <summary>
		/// xUnit makes a new instance for each test and disposes it afterwards, so this runs after
		/// every test against the shared program.
		/// </summary>
		public void Dispose() => program.Driver.Tidy();

		/// <summary>A firmware image of that version (the version stands near its end, as in the images the program checks).</summary>
		string Image(string version)
		{
			// Written into the program's FirmwarePath folder. Image("V5.01a") gives
			// hw5-V5.01a.bin: 1000 'x', "hw5-f08-p01-x-V5.01a", a space and 50 'y', 1071
			// characters.
			string file = Path.Combine(program.Dir, "FirmwarePath", "hw5-" + version + ".bin");
			File.WriteAllText(file, new string('x', 1000) + "hw5-f08-p01-x-" + version + " " + new string('y', 50));
			return file;
		}

		/// <summary>
		/// Read anew on each call, so WaitFor's polling sees lines the switch appends meanwhile.
		/// </summary>
		static string SwitchLog(SwitchProcess device) => File.ReadAllText(Path.Combine(device.Folder, "local.log"));

		static void WaitFor(Func<bool> done, string what)
		{
			// Polls every 200 ms for up to 20 s; the assert fails with the given text once the
			// time has passed.
			for (DateTime end = DateTime.Now.AddSeconds(20); !done(); Thread.Sleep(200))
				Assert.True(DateTime.Now < end, what);
		}

		/// <summary>Waits for the switch's reboot into the firmware and until it answers again after it (it stays offline for 2 s), so that the next test finds it answering with fresh counters.</summary>
		static void Rebooted(SwitchProcess device, string version)
		{
			WaitFor(() => SwitchLog(device).Contains("Rebooted with firmware hw5-f08-p01-x-" + version), "The switch did not take the firmware");
			// GetState gives null while the switch does not answer, so this waits out its offline
			// time after the reboot.
			WaitFor(() => Udp().GetState(device.Address, 500, 0, 0, DateTime.MinValue) != null, "The switch did not answer after its reboot");
		}

		/// <summary>
		/// A new client for each request.
		/// </summary>
		static NscmUDPClient Udp() => new NscmUDPClient(DateTime.MinValue, TimeSpan.FromMilliseconds(100), 1, TimeSpan.FromMilliseconds(1000), Internet_Protocol_Version_Values.IPv4_only);

		[Fact]
		public void WriteConfigurationAndReadItBack()
		{
			// Starts from switch A's own stored configuration, so that the location is the only
			// change.
			var config = new ConfigFile();
			config.ReadConfigFile(Path.Combine(switches.A.Folder, "config.dat"));
			var all = config.Cfg_All;
			all.SwIdent.Location = Converter.String2Char("Halle 4 Nord", UDP_Request.NAME_LEN);
			// The changed copy goes back through Cfg_All before WriteConfigFile; without this the
			// file would keep the old location.
			config.Cfg_All = all;
			string file = Path.Combine(program.Dir, "write.dat");
			config.WriteConfigFile(file, true);

			program.Driver.StartWrite(Tftp, file);
			program.Login("UserLogin2Fields", "admin");
			string log = program.Driver.Log(30);

			// The log is the failure message, so a failed write shows what the program did.
			Assert.True(program.Driver.WriteResult(), log);
			Assert.Contains("Verify Config: ok", log);
			var written = new ConfigFile();
			// Read back from the switch's folder, which shows that the switch itself stored the
			// new location.
			written.ReadConfigFile(Path.Combine(switches.A.Folder, "config.dat"));
			Assert.Equal("Halle 4 Nord", Converter.CharArr2String(written.Cfg_All.SwIdent.Location));
		}

		[Fact]
		public void ResetStatisticCountersOfCheckedDevices()
		{
			// This request counts too, so the next read sees more than 1 and the reset has
			// something to clear.
			Udp().GetCounters(IPAddress.Parse(Tftp), 1, 1);
			Assert.True(Udp().GetCounters(IPAddress.Parse(Tftp), 1, 1).Counter_Values[0].Value > 1);

			program.Driver.Check(Tftp);
			program.Driver.Menu("toolStripMenuItem4");
			program.Driver.Click("Question", "Yes");
			Assert.Contains("Reset Counter: ok", program.Driver.Log(30));

			// Only this request has come since.
			Assert.Equal(1u, Udp().GetCounters(IPAddress.Parse(Tftp), 1, 1).Counter_Values[0].Value);
		}

		[Fact]
		public void UpdateFirmwareOfCheckedDevicesNow()
		{
			program.Driver.Check(Tftp);
			program.Driver.Menu("toolStripMenuItem5");
			program.Driver.Open("Select firmware imagefile", Image("V5.01a"));
			program.Driver.Click("Question", "Yes");
			// Set on the login dialog before it is confirmed, so it applies to this job.
			program.Driver.Set("UserLoginFirmware", "NoGetAndCheckAfterWrite", true);
			program.Login("UserLoginFirmware", "admin");
			Assert.Contains("Writing firmware via TFTP", program.Driver.Log(30));

			// Waiting here also keeps the next test from finding the switch offline.
			Rebooted(switches.A, "V5.01a");
		}

		[Fact]
		public void UpdateFirmwareScheduledByTheProgram()
		{
			// Taken before the job is set up. The log shows the minute with seconds 00: at
			// 14:37:45 it expects "Time started: …14:37:00".
			DateTime now = DateTime.Now;
			program.Driver.Check(Tftp);
			program.Driver.Menu("toolStripMenuItem6");
			// The schedule's earliest time: this minute, so the job is due at once.
			program.Driver.Set("ScheduleTime", "ScheduledDateTime", now);
			program.Driver.Click("ScheduleTime", "");
			program.Driver.Open("Select firmware imagefile", Image("V5.02a"));
			program.Driver.Click("Question", "Yes");
			program.Driver.Set("UserLoginFirmware", "NoGetAndCheckAfterWrite", true);
			program.Login("UserLoginFirmware", "admin");

			Assert.Contains(now.ToString("'Time started: 'dd.MM.yyyy HH:mm:00"), program.Driver.Log(30));
			Rebooted(switches.A, "V5.02a");
		}

		[Fact]
		public void UpdateFirmwareScheduledByTheDeviceTime()
		{
			DateTime tomorrow = DateTime.Now.AddDays(1);
			program.Driver.Check(ScpOnly);
			program.Driver.Menu("updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem");
			program.Driver.Set("ScheduleTime", "ScheduledDateTime", tomorrow);
			program.Driver.Click("ScheduleTime", "");
			program.Driver.Open("Select firmware imagefile", Image("V5.03a"));
			program.Driver.Click("Question", "Yes");
			program.Login("UserLoginFirmware", "admin");

			Assert.Contains("Writing firmware via SCP", program.Driver.Log(30));
			// The job is due tomorrow, so no reboot is awaited; the switch only logs the schedule.
			Assert.Contains(tomorrow.ToString("'Firmware hw5-f08-p01-x-V5.03a scheduled for 'yyyy-MM-dd HH:mm"), SwitchLog(switches.B));
		}

		[Fact]
		public void UpdateFirmwareOfCheckedDevicesInParallel()
		{
			program.Driver.Check(Tftp, ScpOnly);
			program.Driver.Menu("updateFirmwareOfCheckDevicestestToolStripMenuItem");
			program.Driver.Open("Select Firmware file", Image("V5.04a"));
			program.Login("UserLogin", "admin");
			// Waits on the menu item by name, for up to 30 s, until the job has ended.
			program.Driver.WaitJob("updateFirmwareOfCheckDevicestestToolStripMenuItem", 30);

			foreach (SwitchProcess device in new[] { switches.A, switches.B })
				Rebooted(device, "V5.04a");
		}

		[Fact]
		public void CopyTemplatesToCheckedDevicesAndStop()
		{
			string reboot = Path.Combine(program.Dir, "reboot.cfg"), script = Path.Combine(program.Dir, "contact.script");
			File.WriteAllText(reboot, "location \"Halle 7\"\r\n");
			File.WriteAllText(script, "contact \"Pforte\"\r\n");
			program.Driver.Check(Tftp, ScpOnly);
			program.Driver.Menu("copyTemplatesToolStripMenuItem");
			program.Driver.Click("UserLoginSCPFileTransfer", "btn_reboot_file");
			program.Driver.Open("Select Reebot file", reboot);
			program.Login("UserLoginSCPFileTransfer", "admin");
			program.Driver.WaitJob("copyTemplatesToolStripMenuItem", 30);
			foreach (SwitchProcess device in new[] { switches.A, switches.B })
				Assert.Equal("location \"Halle 7\"\r\n", File.ReadAllText(Path.Combine(device.Folder, "reboot.cfg")));

			// One device at a time, stopped at once: the second one never gets the script.
			program.Driver.Menu("copyTemplatesToolStripMenuItem");
			program.Driver.Click("UserLoginSCPFileTransfer", "btn_script_file");
			program.Driver.Open("Select Script File", script);
			program.Driver.Set("UserLoginSCPFileTransfer", "Max_Threads", 1);
			program.Login("UserLoginSCPFileTransfer", "admin");
			program.Driver.Menu("stopCopyTemplatesToolStripMenuItem");
			// Gives a transfer that was still under way time to show before the check.
			Thread.Sleep(2000);
			Assert.False(File.Exists(Path.Combine(switches.B.Folder, "script.cfg")));
		}

		[Fact]
		public void TheScpLoginCheckAfterAWriteTakesItsOwnDeviceAndLogin()
		{
			// A job's check comes after the next job, started meanwhile, has set its own client to single action.
			var wrong = new SCPClient(switches.B.Address, "admin", "wrong", null) { SingleAction = true };
			var right = new SCPClient(switches.B.Address, "admin", "admin", null) { SingleAction = true };
			Assert.False(wrong.CheckAccess());
			Assert.True(right.CheckAccess());
		}

		[Fact]
		public void EvaluationModeTakesAtMostFiveDevices()
		{
			program.Driver.Menu("manualAddSingleSwitchToolStripMenuItem");
			// A sixth device, added to the five already listed, so that checking all of them
			// exceeds the limit.
			program.Driver.Type("IPAddressForm", "ipAddressControl", "127.0.7.10");
			program.Driver.Click("IPAddressForm", "");
			program.Driver.Check(Tftp, ScpOnly, "127.0.7.6", "127.0.7.7", "127.0.7.8", "127.0.7.10");

			program.Driver.Menu("readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem");
			program.Driver.Click("Question", "Yes");

			// The refusal names the limit, and no login follows it.
			Assert.Contains("5", program.Driver.Text("Info"));
			program.Driver.Click("Info", null);
			Assert.False(program.Driver.Shows("UserLogin"));
		}
	}

	/// <summary>
	/// The program with one switch that takes the UDP login and TFTP and one that only takes SCP (MACs by their
	/// addresses), the devices' addresses in its list.
	/// </summary>
	public abstract class TwoSwitches : IDisposable
	{
		internal readonly SwitchProcess A, B;
		internal readonly RunningProgram Program;

		protected TwoSwitches(string tftp, string nameA, string scpOnly, string nameB, params string[] devices)
		{
			A = new SwitchProcess(tftp, nameA, "00:80:63:4A:07:" + tftp.Split('.')[3].PadLeft(2, '0'), "-life", "0");
			// Started as A is, with "-auth", "6" added.
			B = new SwitchProcess(scpOnly, nameB, "00:80:63:4A:07:" + scpOnly.Split('.')[3].PadLeft(2, '0'), "-life", "0", "-auth", "6");
			// Started after both switches, with the five addresses and no settings; the evaluation
			// is passed once for the whole class.
			Program = new RunningProgram(devices, new string[0]);
			Program.PassEvaluation();
		}

		public void Dispose()
		{
			// The program ends before the switches it talks to.
			Program.Dispose();
			A.Dispose();
			B.Dispose();
		}
	}
}
