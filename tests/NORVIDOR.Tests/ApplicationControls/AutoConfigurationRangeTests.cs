using System;
using System.IO;
using System.Linq;
using System.Net;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Classes;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ApplicationControls
{
	/// <summary>
	/// The auto basic configuration dialog's Apply and the message it sends to
	/// DiscoverLifePaketsViewModel.GetIPRange. That view model does not load under Mono (a Brush
	/// field), so its GetIPRange is followed as far as the given code it calls on the message; the
	/// dialog's closing after Apply needs WPF (BusyIndicator) and does not run here either.
	/// </summary>
	public class AutoConfigurationRangeTests
	{
		static IPAddress_Range4AutoConfigurationViewModel Dialog()
		{
			return new IPAddress_Range4AutoConfigurationViewModel(new CommonServicesBundle(null, Messenger.Default, null, null));
		}

		[Fact]
		public void ApplySendsTheRangeThatAutoConfigurationHandsOut()
		{
			var dialog = Dialog();
			dialog.StartIPAddress = "10.0.0.254";
			dialog.StopIPAddress = "10.0.1.1";
			dialog.Subnetmask = "255.255.254.0";
			dialog.Gateway = "10.0.0.1";
			dialog.Exclude_IP_0 = true;
			dialog.TrunkPort = 2;
			dialog.VLAN_ID = 7;
			using (var sent = new Received<IPAddressRange4AutoconfigurationMessage>())
			{
				dialog.ApplyCommand.Execute(null);

				var m = Assert.Single(sent.Messages);
				Assert.True(m.IPAddressRange && m.IPv4 && !m.IPv6 && m.Exclude_IP_0 && !m.Exclude_IP_1);
				Assert.Equal(new object[] { "255.255.254.0", "10.0.0.1", 2u, (ushort)7 }, new object[] { m.Subnetmask, m.Gateway, m.TrunkPort, m.VLAN_ID });
				// GetIPRange's list of the range, whose entries set AutoBasicConfigCanStart.
				Assert.Equal(new[] { "10.0.0.254", "10.0.0.255", "10.0.1.0", "10.0.1.1" }, IpAddressHelper.GenerateIpRange(IPAddress.Parse(m.StartIPAddress), IPAddress.Parse(m.StopIPAddress)));
			}
		}

		[Fact]
		public void EntriesTheWinFormsDialogRefusesAreNotSent()
		{
			var dialog = Dialog();
			dialog.StopIPAddress = "10.0.0.9";
			dialog.Subnetmask = "255.255.255.0";
			using (var sent = new Received<IPAddressRange4AutoconfigurationMessage>())
			using (var refused = new Received<GenericMessage<Exception>>())
			{
				foreach (var entry in new[] {
					Tuple.Create<Action, string>(() => dialog.StartIPAddress = "", "Error: wrong value IP address 0."),
					Tuple.Create<Action, string>(() => dialog.StartIPAddress = "10.0.0.10", "Error: wrong value IP address range."),
					Tuple.Create<Action, string>(() => { dialog.StartIPAddress = "10.0.0.1"; dialog.StopIPAddress = "10.0.39.18"; }, "Error: wrong value IP address range to much IP."),
					Tuple.Create<Action, string>(() => { dialog.StopIPAddress = "10.0.0.9"; dialog.TrunkPort = 1; dialog.VLAN_ID = 0; }, "Error: wrong value no VLAN ID."),
					Tuple.Create<Action, string>(() => { dialog.VLAN_ID = 1; dialog.Gateway = "fe80::1"; }, "IPv4 not valid.") })
				{
					entry.Item1();
					dialog.ApplyCommand.Execute(null);
					var e = Assert.IsType<CommandValidationException>(refused.Messages.Last().Content);
					Assert.Equal(entry.Item2, e.Message);
				}
				Assert.Empty(sent.Messages);
			}
		}

		[Fact]
		public void CsvFileInIPv6IsSentOnlyOnceItExists()
		{
			var dialog = Dialog();
			dialog.CsvFile = true;
			dialog.IPv6 = true;
			dialog.CSVFileName = Path.Combine(TestPaths.NewTempDir(), "devices.csv");
			using (var sent = new Received<IPAddressRange4AutoconfigurationMessage>())
			using (var refused = new Received<GenericMessage<Exception>>())
			{
				dialog.ApplyCommand.Execute(null);
				Assert.Equal("Error: could not open file.", refused.Messages.Single().Content.Message);
				Assert.Empty(sent.Messages);

				File.WriteAllText(dialog.CSVFileName, "00:80:63:4A:0B:19;fe80::19;64;fe80::1\n");
				dialog.ApplyCommand.Execute(null);
				// The untouched IPv4 defaults turned into "::" with the family, so they pass its check.
				var m = Assert.Single(sent.Messages);
				Assert.True(!m.IPAddressRange && m.IPv6 && !m.IPv4);
				Assert.Equal(new[] { dialog.CSVFileName, "::", "::" }, new[] { m.CSVFileName, m.StartIPAddress, m.Gateway });
			}
		}
	}
}
