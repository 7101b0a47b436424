using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RalreTra.Controller.Net;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static NORVIDOR.Tests.Main.MainJobTests;

namespace NORVIDOR.Tests.Main
{
	/// <summary>A stand-in switch on 127.0.0.2 (the first device of the test lists); 127.0.0.3 has none and answers only ICMP.</summary>
	public sealed class SwitchOn2 : IDisposable
	{
		readonly SwitchProcess process = new SwitchProcess("127.0.0.2", "Halle 3", "00:80:63:11:22:33", "-life", "0", "-user", "admin", "-password", "admin");
		public void Dispose() => process.Dispose();
	}

	/// <summary>The background polling of the device list (switched on in the preferences) and the jobs that use what it reads.</summary>
	[Collection("main window")]
	public class PollingTests : IClassFixture<SwitchOn2>
	{
		readonly MainWindow window;

		public PollingTests(MainWindow window, SwitchOn2 device)
		{
			this.window = window;
		}

		/// <summary>Opens the list and sets the poll interval in the preferences (0: off), as a user does.</summary>
		static void Polling(string list, string interval)
		{
			if (list != null)
				Open(list);
			Preference("nb_PingSwitchListIntervall", interval);
		}

		/// <summary>Polls the list every second during the job, and switches polling off after it, also when it fails.</summary>
		static void WhilePolling(string list, Action job)
		{
			try
			{
				Polling(list, "1");
				job();
			}
			finally
			{
				if (Ui.Get(() => Ui.Settings.pingSwitchList))
					Polling(null, "0");
			}
		}

		[Fact]
		public void PollingShowsTheSwitchsStateThePingOnlyDeviceAndTheAlarmOfTheirCategory()
		{
			window.Run(() => WhilePolling(MakeList("Poll.xml", 2), () =>
			{
				Ui.WaitFor(() => Device("127.0.0.2").Name == "Halle 3" && Device("127.0.0.2").IsOnline && Device("127.0.0.2").HasAlarms
					&& Device("127.0.0.3").Alarms == ResourcesGlobal.Text_Ping_only, "The devices were not polled");
				Assert.Contains(string.Format(ResourcesGlobal.PollInterval2, 1), Ui.Get(() => ((ToolStripItem)Ui.Member("toolStripStatusLabelPollInterval")).Text));

				// The switch's link-down alarm marks its category and the categories above it.
				Ui.WaitFor(() => Node(@"Halle\Linie 1").ImageIndex == 1 && Node("Halle").ImageIndex == 1 && Node("Lager").ImageIndex == 0, "No alarm icon on the category");

				// The name the list held is the changed value's tooltip, as the grid asks for it, until the change is acknowledged.
				string tooltip = Ui.Get(() =>
				{
					int row = Grid.ChildRows.ToList().FindIndex(r => ((NORVIDOR.common.SwitchListViewModel)r.DataBoundItem).SwitchlistObject.IpAddress == "127.0.0.2");
					var cell = typeof(RadGridView).GetMethod("Element", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(Grid, new object[] { row, Grid.Columns.Where(c => c.IsVisible).OrderBy(c => c.IsPinned ? 0 : 1).ToList().IndexOf(Grid.Columns["columnName"]) });
					var args = new ToolTipTextNeededEventArgs();
					Ui.Member("radGridViewMain_ToolTipTextNeeded", cell, args);
					return args.ToolTipText;
				});
				Assert.Contains("SW2", tooltip);
				Ui.Do(() => Device("127.0.0.2").Check = true);
				Ui.Click("toolStripMenuItem3");
				Assert.Null(Ui.Get(() => Device("127.0.0.2").GetChangedValueTooltip("Name")));

				Polling(null, "0");
				Assert.False(Ui.Get(() => Ui.Settings.pingSwitchList));
			}));
		}

		[Fact]
		public void AMacAddressIsFoundInTheMacTablesOfTheDevices()
		{
			window.Run(() => WhilePolling(MakeList("Mac.xml", 2), () =>
			{
				// The switch has learnt the manager's own address on port 1.
				Ui.WaitFor(() => Device("127.0.0.2").SwitchlistObject.MacAddresses.Any(port => port.Contains("02:00:7F:00:00:01")), "No MAC table polled");
				Ui.Dialog = form =>
				{
					if (form.Text != "Search MAC Address") return false;
					form.Controls.OfType<TextBox>().Single().Text = "02:00:7f:00:00:01|00:11:22:33:44:55|switch";
					((Button)form.AcceptButton).PerformClick();
					return true;
				};
				Ui.Click("SearchMACtoolStripButton");
				Polling(null, "0");

				Assert.Matches(@"Searching for 02:00:7f:00:00:01\s+MAC Address found on device 127\.0\.0\.2, 00:80:63:11:22:33\S*, Port 1", Ui.SeenText);
				Assert.Contains("Searching for 00:11:22:33:44:55" + Environment.NewLine + "    MAC Address not found in current Device-List!", Ui.SeenText);
				Assert.Contains("Please enter a valid MAC Address!", Ui.SeenText);
			}));
		}
	
		[Fact]
		public void TheRowOfAFlashingDeviceBlinks()
		{
			// A switch of its own that flashes for a minute: a loaded machine's polling may take longer than the 3 seconds the others flash.
			using (new SwitchProcess("127.0.0.5", "Halle 5", "00:80:63:11:22:35", "-life", "0", "-user", "admin", "-password", "admin", "-flash", "60"))
				window.Run(() => WhilePolling(MakeList("Blink.xml", 1, 5), () =>
				{
					// The switch alone, so that it is polled every second (a device without one takes longer).
					Ui.WaitFor(() => Device("127.0.0.5").IsOnline, "The switch was not polled");
					// Another manager loads a firmware image (its version in its last 300 bytes) into the switch (access check, then TFTP): it flashes.
					var log = new StringBuilder();
					new NscmUDPClient(DateTime.MinValue, TimeSpan.FromMilliseconds(100), 1, TimeSpan.FromMilliseconds(10000), Internet_Protocol_Version_Values.IPv4_only)
						.CheckAccess(IPAddress.Parse("127.0.0.5"), 10000, 0, 100, true, "admin", "admin", ref log);
					using (var tftp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
					{
						tftp.Client.ReceiveTimeout = 30000;
						IPEndPoint peer = new IPEndPoint(IPAddress.Parse("127.0.0.5"), 69);
						foreach (byte[] packet in new[] { Encoding.ASCII.GetBytes("\0\u0002image.bin\0octet\0"), Encoding.ASCII.GetBytes("\0\u0003\0\u0001" + new string(' ', 300) + "V5.01a") })
						{
							tftp.Send(packet, packet.Length, peer);
							tftp.Receive(ref peer);
						}
					}
					Ui.WaitFor(() => Device("127.0.0.5").IsFlashing, "The switch is not shown flashing", 40);
					bool blink = Ui.Get(() => Device("127.0.0.5").Blink);
					Ui.WaitFor(() => Device("127.0.0.5").Blink != blink, "The flashing row does not blink");
				}));
		}
	}
}
