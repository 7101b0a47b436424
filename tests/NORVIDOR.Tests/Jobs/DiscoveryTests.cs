using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>Three stand-in switches on loopback and the program, started as a user starts it, for the discovery jobs.</summary>
	public sealed class DiscoveryFixture : IDisposable
	{
		readonly SwitchSet switches = new SwitchSet("127.0.8.2|Halle 2|00:80:63:08:00:02", "127.0.8.3|Halle 3|00:80:63:08:00:03", "127.0.8.4|Halle 4|00:80:63:08:00:04");
		internal readonly ProgramDomain Program;

		public DiscoveryFixture()
		{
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
			switches.Dispose();
		}
	}

	public class DiscoveryTests : IClassFixture<DiscoveryFixture>, IDisposable
	{
		const string Discovery = "DiscoverLifePakets";
		readonly ProgramDomain program;
		readonly ProgramDomain.Remote p;

		public DiscoveryTests(DiscoveryFixture fixture)
		{
			program = fixture.Program;
			p = program.P;
		}

		/// <summary>
		/// Leaves the program, which the class's tests share, at its main window, also after a failure: the dialogs left
		/// open cancelled, then the discovery window closed (its listener keeps the life packets' port while it is open).
		/// </summary>
		public void Dispose()
		{
			for (int i = 0; i < 50 && (p.Asks() || p.Find(Discovery) != null); i++, Thread.Sleep(200))
				if (p.Asks())
					p.AnswerAll(DialogResult.Cancel);
				else
					p.Call(Discovery, "Close", false);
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
			// A typing slip: the field, once left, holds the address it held when it was entered.
			p.Enter(Ranges, "ipAddr_stop_1");
			p.Set(Ranges, "IPAddr_stop_1", "127.0.8.x");
			p.Validate(Ranges, "ipAddr_stop_1");
			Assert.Equal("127.0.8.3", p.Get(Ranges, "IPAddr_stop_1"));
			p.Click(Ranges, "btn_Apply");
			program.WaitFor("Logdialog");
			program.Until(() => p.Get("Logdialog", "btn_Close.Enabled") == "True", 20, "The discovery did not end");
			string log = p.Get("Logdialog", "richTextBox_logMessages.Text");
			Assert.Contains("Devices success: 3", log);
			p.Click("Logdialog", "btn_Close");
			program.Until(() => p.Get("Main", "_switchListViewModels.Name").Contains("Halle 3"), 30, "Not in the device list: " + string.Join(",", Rows()));
			Assert.Equal("127.0.8.2-127.0.8.3", p.Get("Main", "NorvoNia.ipAutoDiscoverIPRangeStart1") + "-" + p.Get("Main", "NorvoNia.ipAutoDiscoverIPRangeStop1"));
		}

		string[] Rows() => p.Get("Main", "_switchListViewModels.IPv4Address").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

		void Question(string text)
		{
			Assert.Contains(text, Box());
			p.Answer("MessageBoxForm", DialogResult.Yes);
			program.Until(() => p.Find("MessageBoxForm") == null, 5, "The question stayed");
		}

		[Fact]
		public void DevicesAddedByAddressOrRangeAreRemovedAsUnknownOrChecked()
		{
			p.Click("Main", "UncheckAlltoolStripButton");
			p.Click("Main", "manualAddSingleSwitchToolStripMenuItem");
			program.WaitFor("IPAddressForm");
			p.Set("IPAddressForm", "ipAddressControl.Text", "127.0.8.300");
			p.Click("IPAddressForm", "AcceptButton");
			Assert.Contains("IP address is not valid", Box());
			Ok("MessageBoxForm");
			p.Set("IPAddressForm", "ipAddressControl.Text", "127.0.8.9");
			p.Click("IPAddressForm", "AcceptButton");
			program.Until(() => Rows().Contains("127.0.8.9"), 5, "Not added");
			p.Click("Main", "manualAddRangeOfSwitchesToolStripMenuItem");
			program.WaitFor("IPAddress_Range");
			p.Set("IPAddress_Range", "ipAddressControl.Text", "127.0.8.10");
			p.Set("IPAddress_Range", "numberBoxNumbers.Text", "2");
			p.Click("IPAddress_Range", "AcceptButton");
			program.Until(() => Rows().Contains("127.0.8.11"), 5, "Range not added");
			string[] before = Rows();

			p.Click("Main", "removeUnknownDevicesFromDeviceListToolStripMenuItem");
			Question("Remove all devices");
			string[] after = Rows();
			Assert.Equal(before.Except(new[] { "127.0.8.9", "127.0.8.10", "127.0.8.11" }), after);

			p.Click("Main", "manualAddSingleSwitchToolStripMenuItem");
			program.WaitFor("IPAddressForm");
			p.Set("IPAddressForm", "ipAddressControl.Text", "127.0.8.9");
			p.Click("IPAddressForm", "AcceptButton");
			program.Until(() => Rows().Contains("127.0.8.9"), 5, "Not added again");
			p.Click("Main", "removeCheckedDevicesFromDeviceListToolStripButton");
			Question("Remove checked device: 1");
			Assert.Equal(after, Rows());
		}

		static readonly string[] All = { "127.0.8.2", "127.0.8.3", "127.0.8.4" };

		/// <summary>Layer-2 discovery on the one interface the picker offers (the setting's loopback address), till it lists the three switches.</summary>
		void OpenDiscovery()
		{
			// Devices already in the device list are not listed (the window's default), so the list is emptied first.
			p.Click("Main", "CheckAlltoolStripButton");
			if (Rows().Length > 0)
			{
				p.Click("Main", "removeCheckedDevicesFromDeviceListToolStripButton");
				Question("Remove checked device");
			}
			// The listener of a window closed just before may hold the port till its receive times out.
			program.Until(() =>
			{
				try { new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 50268)).Close(); return true; }
				catch (System.Net.Sockets.SocketException) { return false; }
			}, 30, "The life-packet port stayed taken");
			p.Click("Main", "autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem");
			program.WaitFor("DeviceList");
			Assert.Equal("127.0.0.1", p.Get("DeviceList", "_interfaceList.Keys"));
			p.Call("DeviceList", "grid.Selection.SelectRow", true, 1, true);
			p.Click("DeviceList", "btn_OK");
			program.WaitFor("127.0.0.1 - ");
			program.Until(() => All.All(Listed().Contains), 30, "Not all switches listed: " + string.Join(",", Listed()));
		}

		[Fact]
		public void AutoConfigurationWritesTheAddressesOfARangeOrACsvToTheUnconfiguredSwitches()
		{
			OpenDiscovery();
			const string Setup = "IPAddress_Range4AutoConfiguration";
			p.Click(Discovery, "btn_Setup_Autoconfig");
			program.WaitFor(Setup);
			p.Set(Setup, "rb_IPv6.Checked", true);
			// Typed in full, longer than the fields' designer limit of 15 (an IPv4 address's length).
			p.Type(Setup, "txt_ipAddr_start", "fd00:0:0:0:0:0:0:21");
			p.Type(Setup, "txt_ipAddr_stop", "fd00:0:0:0:0:0:0:23");
			p.Type(Setup, "txt_Gateway", "fd00:0:0:0:0:0:0:1");
			p.Click(Setup, "btn_Apply");
			program.Until(() => p.Get(Discovery, "btn_Start_Auto_Config.Enabled") == "True", 5, "Start stayed off");
			p.Click(Discovery, "btn_Start_Auto_Config");
			string log = p.Get("Main", "NorvoNia.autoConfigLogfile");
			program.Until(() => System.IO.File.Exists(log) && TestPaths.ReadShared(log).Contains("configurations successful"), 30, "No end in the log");
			// Each switch answered with the address and gateway written (the IPv6 check compares the values).
			Assert.Contains("3/3 configurations successful", TestPaths.ReadShared(log));

			// A switch found later is configured from a CSV: its line by its MAC (the prefix length in the mask's column), with name, location and contact.
			using (new SwitchProcess("127.0.8.5", "Neu", "00:80:63:08:00:05", "-life", "0"))
			{
				program.Until(() => Listed().Contains("127.0.8.5"), 30, "Not listed");
				string csv = System.IO.Path.Combine(program.Dir, "auto.csv");
				System.IO.File.WriteAllText(csv, "00:80:63:08:00:05;::ffff:127.0.8.25;64;::ffff:127.0.8.1;Halle 5;Rack 5;Netz\r\n");
				p.Click(Discovery, "btn_Setup_Autoconfig");
				program.WaitFor(Setup);
				p.Set(Setup, "rb_IPv6.Checked", true);
				p.Set(Setup, "rb_CsvFile.Checked", true);
				p.Set(Setup, "CsvFileName", csv);
				p.Click(Setup, "btn_Apply");
				program.Until(() => p.Find(Setup) == null, 5, "The setup stayed");
				p.Click(Discovery, "btn_Start_Auto_Config");
				program.Until(() => TestPaths.ReadShared(log).Split(new[] { "configurations successful" }, 0).Length == 3, 30, "No second end in the log");
				string text = TestPaths.ReadShared(log);
				Assert.Contains("1/1 configurations successful", text.Substring(text.IndexOf("3/3")));
				Assert.Contains("Switch location  : Rack 5", text);
				program.Until(() => p.Get(Discovery, "_switchListDiscoveryViewModels.IPv6Address").Contains("::ffff:127.0.8.25"), 30, "Not configured");
			}
			p.Call(Discovery, "Close", true);
		}

		[Fact]
		public void BasicConfiguratorOpensFromTheMainWindowAndFromADiscoveryRow()
		{
			const string Form = "NexConMainForm";
			// Local mode: all switches answer the broadcast; the user picks one.
			p.Click("Main", "openBasicConfiguratorLocalModeToolStripMenuItem");
			program.WaitFor(Form);
			p.Click(Form, "btn_Read");
			Assert.Contains("more than one switch", Box());
			Ok("MessageBoxForm");
			program.WaitFor("DeviceList");
			int row = Array.IndexOf(p.Get("DeviceList", "_responseList.Keys").Split(','), "00:80:63:08:00:03") + 1;
			p.DoubleClickRow("DeviceList", "grid", row);
			program.Until(() => p.Get(Form, "teUserSWName.Text") == "Halle 3", 30, "Not read");
			Assert.Equal("00:80:63:08:00:03", p.Get(Form, "teMacAdr.Text"));
			p.Click(Form, "btn_Exit");
			program.Until(() => p.Find(Form) == null, 5, "Not closed");

			// From a discovery row: the configurator in MAC mode reads that switch by itself.
			OpenDiscovery();
			p.ClickCell(Discovery, "gridDiscoverLifePakets", "IPv4Address", "127.0.8.4", "BasicConfigurator");
			program.Until(() => p.Find(Form) != null && p.Get(Form, "teUserSWName.Text") == "Halle 4", 30, "Not read from the row");
			p.Click(Form, "btn_Exit");
			program.Until(() => p.Find(Form) == null, 5, "Not closed");
			p.Call(Discovery, "Close", true);
		}

		[Fact]
		public void Layer2DiscoveryListsTheSwitchesAndMovesThemToTheDeviceList()
		{
			OpenDiscovery();
			Assert.Contains("Halle 3", p.Get(Discovery, "_switchListDiscoveryViewModels.Name"));

			p.ClickCell(Discovery, "gridDiscoverLifePakets", "IPv4Address", "127.0.8.2", "MovetoDeviceList");
			program.Until(() => DeviceList().Any(d => d.Contains("127.0.8.2")), 5, "Not moved: " + string.Join(",", p.Windows()));
			Assert.DoesNotContain("127.0.8.2", Listed());

			// Cleared and stopped, the list stays empty; continued, the switches come again (not the one in the device list).
			p.Click(Discovery, "btn_ClearList");
			p.Click(Discovery, "buttonStopContinue");
			Assert.Equal("Continue Autodiscover", p.Get(Discovery, "buttonStopContinue.Text"));
			program.Until(() => p.Get(Discovery, "buttonStopContinue.Enabled") == "True", 30, "Continue stayed off");
			Assert.Empty(Listed().Intersect(All));
			p.Click(Discovery, "buttonStopContinue");
			program.Until(() => new[] { "127.0.8.3", "127.0.8.4" }.All(Listed().Contains), 30, "Not found again");
			Assert.DoesNotContain("127.0.8.2", Listed());
			p.Click(Discovery, "btn_MoveAll");
			program.Until(() => All.All(a => DeviceList().Any(d => d.Contains(a))), 5, "Not all moved");
			p.Call(Discovery, "Close", true);
		}
	}
}
