using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>The climate test (-klimatest): two stand-in switches on the fixed service address, told apart by their MACs.</summary>
	public class ClimateTests
	{
		const string Discovery = "DiscoverLifePakets";

		[Fact]
		public void ClimateTestListsTheSwitchesOfTheFixedAddressAndSendsItsActions()
		{
			// Both switches take the broadcasts and the address's SCP port; their life packets tell a chain: 1, then 2.
			using (var first = new SwitchProcess("127.23.44.111", "Kammer 1", "00:80:63:08:01:01", "-life", "0", "-next", "00:80:63:08:01:02"))
			using (var second = new SwitchProcess("127.23.44.111", "Kammer 2", "00:80:63:08:01:02", "-life", "0", "-next", "FF:FF:FF:FF:FF:FF"))
			using (var program = new ProgramDomain("-klimatest"))
			{
				var p = program.P;
				program.WaitFor("Warning");
				p.Answer("Warning", DialogResult.OK);
				program.WaitFor("Evaluation");
				p.Answer("Evaluation", DialogResult.Cancel);
				program.WaitFor("Main");
				p.Click("Main", "autodisoverKlimatestToolStripMenuItem");
				program.WaitFor("DeviceList");
				p.Call("DeviceList", "grid.Selection.SelectRow", true, 1, true);
				p.Click("DeviceList", "btn_OK");
				program.WaitFor(Discovery);
				Func<string> macs = () => p.Get(Discovery, "_switchListDiscoveryViewModels.ActiveMACAddress");
				program.Until(() => macs().Contains("00:80:63:08:01:01") && macs().Contains("00:80:63:08:01:02"), 30, "Not listed: " + macs());

				// Run-in logging to a file of the user's choice starts with its header.
				string runIn = Path.Combine(program.Dir, "runin.csv"), csv = Path.Combine(program.Dir, "klima.csv");
				p.Click(Discovery, "checkBoxRunInLogging");
				program.WaitFor("DialogForm");
				p.ChooseFile(runIn);
				program.Until(() => File.Exists(runIn) && TestPaths.ReadShared(runIn).Contains("EventType"), 5, "No run-in log");

				Func<SwitchProcess, string> log = s => File.ReadAllText(Path.Combine(s.Folder, "local.log"));
				p.Click(Discovery, "btn_ResetAllDebugCounters");
				p.Click(Discovery, "btn_reset_all_switches");
				program.Until(() => new[] { first, second }.All(s => log(s).Contains("Debug counters reset") && log(s).Contains("All counters set to factory default")), 30, "Counters not reset");

				// The program tells a reboot by an uptime below the last one seen, so the switches run a while first.
				program.Until(() => p.Get(Discovery, "SwitchListForDiscovery.Values.SystemUptime").Split(',').All(u => int.Parse(u) >= 10), 30, "Uptime");
				// The user picks one row.
				p.Call(Discovery, "gridDiscoverLifePakets.ClearSelection", true);
				p.SetWhere(Discovery, "gridDiscoverLifePakets.childRows", "DataBoundItem.ActiveMACAddress", "00:80:63:08:01:02:MC", "IsSelected", true);
				p.Click(Discovery, "btn_RebootSelectedSwitch");
				program.Until(() => log(second).Contains("Rebooted"), 30, "Selected not rebooted");
				Assert.DoesNotContain("Rebooted", log(first));
				p.Click(Discovery, "btn_RebootAllSwitches");
				program.Until(() => log(first).Contains("Rebooted"), 30, "Not all rebooted");
				// The run-in log takes each reboot the life packets show (the uptime went back).
				program.Until(() => TestPaths.ReadShared(runIn).Split('\n').Count(l => l.Contains("Device Reboot")) == 2, 30, "Reboots not logged");

				p.Click(Discovery, "btn_SaveCSV");
				program.WaitFor("DialogForm");
				p.ChooseFile(csv);
				program.Until(() => File.Exists(csv) && File.ReadAllText(csv).Contains("00:80:63:08:01:02"), 5, "No CSV");

				// A firmware image of the switches' family goes to the selected one, which flashes it and reboots (the switch that
				// takes the SCP connection: both listen on the address's port).
				Func<string, string, int> count = (v, what) => (log(first) + log(second)).Split('\n').Count(l => l.Contains(string.Format(what, "hw1-f12-p03-x-" + v)));
				Func<string, int> flashed = v => count(v, "Rebooted with firmware {0}"), received = v => count(v, "Firmware {0} received");
				string swu = Path.Combine(program.Dir, "fw.swu");
				File.WriteAllText(swu, "[ \"12\" ] hw1-f12-p03-x-V5.01a " + new string('x', 300));
				// An update button: the image chosen, the switches' login given.
				void Update(string button)
				{
					p.Click(Discovery, button);
					program.WaitFor("DialogForm");
					p.ChooseFile(swu);
					program.WaitFor("UserLogin");
					p.Set("UserLogin", "Username", "admin");
					p.Set("UserLogin", "Password", "admin");
					p.Click("UserLogin", "AcceptButton");
				}
				p.Call(Discovery, "gridDiscoverLifePakets.ClearSelection", true);
				p.SetWhere(Discovery, "gridDiscoverLifePakets.childRows", "DataBoundItem.ActiveMACAddress", "00:80:63:08:01:01:MC", "IsSelected", true);
				Update("btn_UpdateSelectedSwitches");
				program.Until(() => p.Get(Discovery, "_switchListDiscoveryViewModels.FWUploadStatus").Contains("Firmware written"), 30, "Not updated");
				program.Until(() => flashed("V5.01a") == 1, 30, "Not flashed");

				// Update all: the rows from the chain's end back (both images go to the address's SCP port).
				Assert.Equal("00:80:63:08:01:01:MC 1,00:80:63:08:01:02:MC 2", string.Join(",", macs().Split(',').Zip(p.Get(Discovery, "_switchListDiscoveryViewModels.Order").Split(','), (m, o) => m + " " + o).OrderBy(x => x)));
				File.WriteAllText(swu, "[ \"12\" ] hw1-f12-p03-x-V5.02a " + new string('x', 300));
				program.Until(() => p.Get(Discovery, "btn_UpdateAllSwitches.Enabled") == "True", 30, "Update all stayed off");
				Update("btn_UpdateAllSwitches");
				program.Until(() => p.Get(Discovery, "_switchListDiscoveryViewModels.FWUploadStatus").Split(',').Count(x => x.Contains("Firmware written")) == 2, 60, "Not all updated");
				program.Until(() => received("V5.02a") == 2, 10, "Not both sent");

				// Closing the climate test asks first.
				p.Call(Discovery, "Close", false);
				program.WaitFor("MessageBoxForm");
				p.Answer("MessageBoxForm", DialogResult.Yes);
				program.Until(() => p.Find(Discovery) == null, 10, "Not closed");
			}
		}
	}
}
