using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>Three stand-in switches on loopback and the program, started as a user starts it, for the discovery jobs.</summary>
	public sealed class DiscoveryFixture : IDisposable
	{
		internal readonly SwitchProcess[] Switches;
		internal readonly ProgramDomain Program;

		public DiscoveryFixture()
		{
			Switches = Enumerable.Range(2, 3).Select(i => new SwitchProcess("127.0.8." + i, "Halle " + i, "00:80:63:08:00:0" + i, "-life", "0")).ToArray();
			Program = new ProgramDomain();
			Program.WaitFor("Warning");
			Program.P.Answer("Warning", DialogResult.OK);
			Program.WaitFor("Evaluation");
			Program.P.Answer("Evaluation", DialogResult.Cancel);
			// The empty device list: no search of the local segments yet.
			Program.WaitFor("Question");
			Program.P.Answer("Question", DialogResult.No);
			Program.Until(() => Program.P.Find("Question") == null, 10, "The question stayed");
		}

		public void Dispose()
		{
			Program.Dispose();
			foreach (var s in Switches)
				s.Dispose();
		}
	}

	public class DiscoveryTests : IClassFixture<DiscoveryFixture>
	{
		const string Discovery = "DiscoverLifePakets";
		readonly ProgramDomain program;
		readonly ProgramDomain.Remote p;

		public DiscoveryTests(DiscoveryFixture fixture)
		{
			program = fixture.Program;
			p = program.P;
		}

		string[] Listed() => p.Get(Discovery, "_switchListDiscoveryViewModels.IPv4Address").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

		string[] DeviceList() => p.Call("Main", "GetAllDevicesSwitchList", true).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

		/// <summary>The message box shown, as "MessageBoxForm 'title': text"; waits for it.</summary>
		string Box() => program.WaitFor("MessageBoxForm");

		void Ok(string box)
		{
			p.Answer(box, DialogResult.OK);
			program.Until(() => p.Find(box) == null, 5, box + " stayed");
		}

		[Fact]
		public void Layer3DiscoveryAsksEachAddressOfTheRangesForItsState()
		{
			const string Ranges = "IPAddress_Range4AutoDiscover";
			p.Click("Main", "autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem");
			program.WaitFor(Ranges);
			p.Set(Ranges, "Checked_1", true);
			p.Set(Ranges, "Checked_2", true);
			p.Set(Ranges, "SkipInListCheckBox", false);
			// An empty range and a reversed one take the dialog's messages; it stays open.
			p.Click(Ranges, "btn_Apply");
			Assert.Contains("wrong value IP address 0", Box());
			Ok("MessageBoxForm");
			p.Set(Ranges, "IPAddr_start_1", "127.0.8.3");
			p.Set(Ranges, "IPAddr_stop_1", "127.0.8.2");
			p.Set(Ranges, "IPAddr_start_2", "127.0.8.4");
			p.Set(Ranges, "IPAddr_stop_2", "127.0.8.4");
			p.Click(Ranges, "btn_Apply");
			Assert.Contains("wrong value IP address range", Box());
			Ok("MessageBoxForm");
			p.Set(Ranges, "IPAddr_start_1", "127.0.8.2");
			p.Set(Ranges, "IPAddr_stop_1", "127.0.8.3");
			p.Click(Ranges, "btn_Apply");
			program.WaitFor("Logdialog");
			program.Until(() => p.Get("Logdialog", "btn_Close.Enabled") == "True", 20, "The discovery did not end");
			string log = p.Get("Logdialog", "richTextBox_logMessages.Text");
			Assert.Contains("Devices success: 3", log);
			p.Click("Logdialog", "btn_Close");
			program.Until(() => p.Get("Main", "_switchListViewModels.Name").Contains("Halle 3"), 10, "Not in the device list: " + p.Get("Main", "_switchListViewModels.IPv4Address"));
			Assert.Equal("127.0.8.2-127.0.8.3", p.Get("Main", "NorvoNia.ipAutoDiscoverIPRangeStart1") + "-" + p.Get("Main", "NorvoNia.ipAutoDiscoverIPRangeStop1"));
		}

		[Fact]
		public void Layer2DiscoveryListsTheSwitchesAndMovesThemToTheDeviceList()
		{
			p.Click("Main", "autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem");
			program.WaitFor("DeviceList");
			Assert.Equal("127.0.0.1", p.Get("DeviceList", "_interfaceList.Keys"));
			p.Call("DeviceList", "grid.Selection.SelectRow", true, 1, true);
			p.Click("DeviceList", "btn_OK");
			program.WaitFor("127.0.0.1 - ");
			string[] all = { "127.0.8.2", "127.0.8.3", "127.0.8.4" };
			program.Until(() => all.All(Listed().Contains), 10, "Not all switches listed: " + string.Join(",", Listed()));
			Assert.Contains("Halle 3", p.Get(Discovery, "_switchListDiscoveryViewModels.Name"));

			p.ClickCell(Discovery, "gridDiscoverLifePakets", "IPv4Address", "127.0.8.2", "MovetoDeviceList");
			program.Until(() => DeviceList().Any(d => d.Contains("127.0.8.2")), 5, "Not moved: " + string.Join(",", p.Windows()));
			Assert.DoesNotContain("127.0.8.2", Listed());

			// Stopped, the cleared list stays empty; continued, the switches come again, and all go to the device list.
			p.Click(Discovery, "buttonStopContinue");
			Assert.Equal("Continue Autodiscover", p.Get(Discovery, "buttonStopContinue.Text"));
			p.Click(Discovery, "btn_ClearList");
			program.Until(() => Listed().Length == 0, 5, "Not cleared");
			program.Until(() => p.Get(Discovery, "buttonStopContinue.Enabled") == "True", 15, "Continue stayed off");
			Assert.Empty(Listed());
			p.Set(Discovery, "cb_IgnoreSwitches.Checked", true);
			p.Click(Discovery, "buttonStopContinue");
			program.Until(() => Listed().Contains("127.0.8.4"), 10, "Not found again");
			Assert.DoesNotContain("127.0.8.2", Listed());
			p.Click(Discovery, "btn_MoveAll");
			program.Until(() => all.All(a => DeviceList().Any(d => d.Contains(a))), 5, "Not all moved");
			p.Call(Discovery, "Close", true);
		}
	}
}
