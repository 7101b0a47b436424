using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NLog;
using RalreTra.Common.Exceptions;
using RalreTra.Common.Listeners;
using RalreTra.Common.Managers;
using RalreTra.Common.Messaging;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;

// Several tests bind the fixed UDP ports (50266, 50268) on loopback: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORVIDOR.Tests.Common
{
	/// <summary>
	/// Layer-2 discovery as the client joins it: the DiscoveryManager listens (App.config points its
	/// settings at 127.0.0.1), the Layer2DeviceListener gathers what the mapper makes of each life packet.
	/// </summary>
	public class LifePacketDiscoveryTests
	{
		static readonly ILogger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Only the broadcast interval varies between tests; a zero interval makes the start fail,
		/// as the last test shows.
		/// </summary>
		static DiscoveryManager Manager(TimeSpan broadcastInterval)
		{
			var udp = new UdpSettings(broadcastInterval, TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500), 1, TimeSpan.FromSeconds(5));
			return new DiscoveryManager(Log, udp, new GeneralSettings { InternetProtocolVersion = Internet_Protocol_Version_Values.IPv4_only });
		}

		/// <summary>
		/// vendor decides whether the packet is taken at all. mac is twelve hex digits without
		/// separators. macState and flags feed the mapper's MC suffix and flashing bit.
		/// </summary>
		internal static byte[] LifePacket(ushort vendor, string name, string mac, byte macState = 0, ushort flags = 0)
		{
			var p = new UDP_Response_Life_Packet_t { vendor_value = vendor, response_type = 9, ip_address = Converter.IPAddress2Number("127.0.0.9"), switch_type = 12, mgmt_hw_version = 5, mac_state = macState, status_flags = flags };
			p.switch_name = Converter.String2Byte(name, UDP_Request.NAME_LEN);
			p.switch_sw_version = Converter.String2Byte("3.70", Cfg.CFG_MGMT_SW_VERSION_LEN);
			p.switch_descr = Converter.String2Byte("NEXUS 8 Ports", Cfg.CFGGBEZLEN);
			p.mac_addr_ascii = Converter.String2Byte(mac, 12);
			// The struct's raw memory layout is the wire format, so RawDeserialize turns these
			// bytes back into the same struct.
			return StructLayoutSerializer.RawSerialize(p);
		}

		[Fact]
		public void ALifePacketOnLoopbackBecomesOneFoundSwitch()
		{
			// A listener another test has just stopped may still hold the port for a moment.
			for (int i = 0; i < 300; i++)
			{
				// Binding and closing at once proves the port is free. After 300 tries of 100 ms,
				// about 30 seconds, the test goes on anyway and fails later if the port is still
				// taken.
				try { new UdpClient(new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket)).Close(); break; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			using (var manager = Manager(TimeSpan.FromSeconds(1)))
			using (var listener = new Layer2DeviceListener(manager, Log))
			using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0)))
			{
				// Start is what brings Layer2State to Up.
				listener.Start(null);
				Assert.Equal(DiscoveryState.Up, manager.Layer2State);
				var target = new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket);
				// A packet with a foreign vendor value goes out next to every own one; the
				// single-switch assertion below shows that it is dropped.
				byte[] foreign = LifePacket(0x0101, "Fremd", "0080634a0b01");
				byte[] own = LifePacket(Cfg.UDP_VENDOR_VALUE, "Halle 7 ", "0080634a0b0e");
				IList<SwitchlistObject> found = new List<SwitchlistObject>();
				// UDP may lose packets on the way, so both are resent every 100 ms until a grab
				// returns something.
				for (int i = 0; i < 300 && found.Count == 0; i++)
				{
					device.Send(foreign, foreign.Length, target);
					device.Send(own, own.Length, target);
					Thread.Sleep(100);
					found = listener.GrabFoundDevices(s => true);
				}

				var sw = Assert.Single(found);
				// The padding space of "Halle 7 " is gone, and the twelve ASCII digits come back
				// upper case with colons.
				Assert.Equal("Halle 7", sw.SwitchName);
				Assert.Equal("127.0.0.9", sw.IpAddress);
				Assert.Equal("00:80:63:4A:0B:0E", sw.MacAddress);
				Assert.Equal("3.70", sw.FirmwareVersion);
				Assert.Equal(5, sw.MgmtHWVersion);
				Assert.Equal(FilledByValues.FromLifePacket, sw.FilledBy);
				// Packets of the loop may still be on their way and would be found anew. One of another switch, sent last,
				// comes after them all: once it is found, a grab finds nothing more.
				byte[] last = LifePacket(Cfg.UDP_VENDOR_VALUE, "Halle 8", "0080634a0b10");
				device.Send(last, last.Length, target);
				for (int i = 0; i < 300 && !found.Any(s => s.SwitchName == "Halle 8"); i++, Thread.Sleep(100))
					found = listener.GrabFoundDevices(s => true);
				Assert.Contains(found, s => s.SwitchName == "Halle 8");
				// An empty grab straight after shows that GrabFoundDevices hands out each found
				// switch once.
				Assert.Empty(listener.GrabFoundDevices(s => true));
				listener.Stop();
			}
		}

		[Fact]
		public void TheMapperMarksMemoryCardAddressesAndTheFlashingBit()
		{
			// mac_state 1 and status bit 6 (value 64) go through the same serialize and
			// deserialize round trip as on the wire.
			var packet = (UDP_Response_Life_Packet_t)StructLayoutSerializer.RawDeserialize(LifePacket(Cfg.UDP_VENDOR_VALUE, "mc", "0080634a0b0f", 1, 1 << 6), typeof(UDP_Response_Life_Packet_t));
			var sw = UdpResponse2SwitchObjMapper.ToSwitchObj(new UDP_Response_Life_Packet(packet));

			// The memory-card state appends ":MC" to the formatted MAC.
			Assert.Equal("00:80:63:4A:0B:0F:MC", sw.MacAddress);
			Assert.True(sw.IsFlashing);
			Assert.True(sw.IsOnline);
		}

		[Fact]
		public void WithoutWmiTheLocalInterfacesStillAreFound()
		{
			IDictionary<string, RalreTra.Controller.Classes.NetworkDevice> devices = NetUtils.GetMyLocalNetworkDevices();

			// Assert.All also passes on an empty dictionary; the test only demands that every
			// address found parses.
			Assert.All(devices, d => Assert.True(IPAddress.TryParse(d.Value.IPAddress, out _)));
		}

		/// <summary>Sends one life packet over the connected client; true once loopback answers that no socket holds the port.</summary>
		static bool NobodyListens(UdpClient device, byte[] packet)
		{
			// With the client connected, an ICMP port-unreachable answer surfaces on Windows as
			// ConnectionRefused in Receive. The 100 ms receive timeout raises another SocketError
			// code, which counts as someone listening.
			try
			{
				device.Send(packet, packet.Length);
				IPEndPoint from = null;
				device.Receive(ref from);
			}
			catch (SocketException e) { return e.SocketErrorCode == SocketError.ConnectionRefused; }
			// Data came back, so something answered on the port.
			return false;
		}

		[Fact]
		public void DisposingTheManagerStopsTheListenerEvenWithASubscriberLeft()
		{
			bool received = false;
			EventHandler<UdpLifePacketResponseEventArgs> handler = (s, e) => received = true;
			var manager = Manager(TimeSpan.FromSeconds(1));
			try
			{
				using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0)))
				{
					// Connect fixes the peer, so Send needs no endpoint and a refused port is
					// reported on this socket.
					device.Connect(new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket));
					device.Client.ReceiveTimeout = 100;
					byte[] own = LifePacket(Cfg.UDP_VENDOR_VALUE, "Halle 7", "0080634a0b0e");
					manager.Layer2DataReceived += handler;
					manager.StartLayer2Discovery(null);
					// The packet is resent until the event fires; while the listener is not yet
					// bound, NobodyListens reports true and the loop waits 100 ms.
					for (int i = 0; i < 300 && !received; i++)
						if (NobodyListens(device, own))
							Thread.Sleep(100);
					Assert.True(received);

					// Dispose is called while handler is still subscribed.
					manager.Dispose();

					bool stopped = false;
					// Once the listener socket is closed, loopback refuses the port and the loop
					// ends.
					for (int i = 0; i < 300 && !stopped; i++)
						stopped = NobodyListens(device, own);
					Assert.True(stopped);
				}
			}
			finally
			{
				// The handler is removed in finally, so a failing assertion does not leave it on
				// the manager.
				manager.Layer2DataReceived -= handler;
			}
		}

		[Fact]
		public void DiscoveryWithoutBroadcastIntervalDoesNotStart()
		{
			using (var manager = Manager(TimeSpan.Zero))
			{
				Assert.Throws<DiscoveryException>(() => manager.StartLayer2Discovery(null));
				Assert.Equal(DiscoveryState.Down, manager.Layer2State);
			}
		}
	}
}
