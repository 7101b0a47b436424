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
			using (var switches = new SwitchSet("127.23.44.111|Kammer 1|00:80:63:08:01:01", "127.23.44.111|Kammer 2|00:80:63:08:01:02"))
			using (var program = new ProgramDomain("-klimatest"))
			{
				var p = program.P;
				SwitchProcess first = switches.S[0], second = switches.S[1];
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
				program.Until(() => macs().Contains("00:80:63:08:01:01") && macs().Contains("00:80:63:08:01:02"), 10, "Not listed: " + macs());

				// Run-in logging to a file of the user's choice starts with its header.
				string runIn = Path.Combine(program.Dir, "runin.csv"), csv = Path.Combine(program.Dir, "klima.csv");
				p.Click(Discovery, "checkBoxRunInLogging");
				program.WaitFor("DialogForm");
				p.ChooseFile(runIn);
				program.Until(() => File.Exists(runIn) && File.ReadAllText(runIn).Contains("EventType"), 5, "No run-in log");

				Func<SwitchProcess, string> log = s => File.ReadAllText(Path.Combine(s.Folder, "local.log"));
				p.Click(Discovery, "btn_ResetAllDebugCounters");
				p.Click(Discovery, "btn_reset_all_switches");
				program.Until(() => new[] { first, second }.All(s => log(s).Contains("Debug counters reset") && log(s).Contains("All counters set to factory default")), 5, "Counters not reset");

				// The user picks one row.
				p.Call(Discovery, "gridDiscoverLifePakets.ClearSelection", true);
				p.SetWhere(Discovery, "gridDiscoverLifePakets.childRows", "DataBoundItem.ActiveMACAddress", "00:80:63:08:01:02:MC", "IsSelected", true);
				p.Click(Discovery, "btn_RebootSelectedSwitch");
				program.Until(() => log(second).Contains("Rebooted"), 5, "Selected not rebooted");
				Assert.DoesNotContain("Rebooted", log(first));
				p.Click(Discovery, "btn_RebootAllSwitches");
				program.Until(() => log(first).Contains("Rebooted"), 5, "Not all rebooted");

				p.Click(Discovery, "btn_SaveCSV");
				program.WaitFor("DialogForm");
				p.ChooseFile(csv);
				program.Until(() => File.Exists(csv) && File.ReadAllText(csv).Contains("00:80:63:08:01:02"), 5, "No CSV");

				// Closing the climate test asks first.
				p.Call(Discovery, "Close", false);
				program.WaitFor("MessageBoxForm");
				p.Answer("MessageBoxForm", DialogResult.Yes);
				program.Until(() => p.Find(Discovery) == null, 10, "Not closed");
			}
		}
	}
}
