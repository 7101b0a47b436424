using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NORVIDOR.Tests.Common;
using NORVIDOR.Tests.Controller;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// Discovery run by the server, through the discovery facade as the view models call it:
	/// DiscoverLifePaketsViewModel (each TriggerLayer2DiscoveryJob tick; the job needs the WPF
	/// Application and the view model a Brush field, so neither runs under Mono) and
	/// DiscoverL3DialogViewModel (one TryGetSwitchByIp a range address). The devices answer on loopback.
	/// </summary>
	public class DiscoveryTests : IClassFixture<StandInServer>
	{
		[Fact]
		public void Layer2DiscoveryOnTheServerFindsTheSwitchThatSendsLifePackets()
		{
			LogIn("admin", "admin");
			var serverInterface = Discovery.GetAvailableInterfaces().Single();
			Assert.Equal("127.0.0.1", serverInterface.IPAddress);
			Discovery.SetLayer2DiscoveryState(true, serverInterface);
			try
			{
				byte[] packet = LifePacketDiscoveryTests.LifePacket(Cfg.UDP_VENDOR_VALUE, "Halle 9", "0080634a0b19");
				var found = new SwitchlistObject[0];
				using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0)))
					for (int i = 0; i < 150 && found.Length == 0; i++, Thread.Sleep(200))
					{
						device.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket));
						found = Discovery.GetSwitchesLevel2(new RequestStartDiscoverSwitchesL2Message { OnlyNewDevices = true, InterfaceToListen = serverInterface }).NewSwitches.ToArray();
					}
				var sw = Assert.Single(found);
				Assert.Equal("Halle 9", sw.SwitchName);
				Assert.Equal("00:80:63:4A:0B:19", sw.MacAddress);
			}
			finally
			{
				Discovery.SetLayer2DiscoveryState(false, serverInterface);
			}
		}

		[Fact]
		public void Layer3DiscoveryFindsTheOneSwitchOfTheRange()
		{
			LogIn("admin", "admin");
			using (UdpProtocolTests.FakeDevice(request =>
			{
				var state = new UDP_Response_State_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = 3 };
				state.switch_name = Converter.String2Byte("Halle 5", 50);
				state.mac_addr_ascii = Converter.String2Byte("0080634A0B05", 12);
				return state;
			}))
			{
				var found = new[] { "127.0.0.4", "127.0.0.5", "127.0.0.6" }.Select(Discovery.TryGetSwitchByIp).Where(s => s != null).ToList();

				var sw = Assert.Single(found);
				Assert.Equal("127.0.0.5", sw.IpAddress);
				Assert.Equal("Halle 5", sw.SwitchName);
			}
		}
	}
}
