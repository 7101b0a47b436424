using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Controller
{
	/// <summary>
	/// The UDP jobs of NscmUDPClient against a device played on a loopback address: the packets
	/// go through the UDP types and StructLayoutSerializer both ways.
	/// </summary>
	public class UdpProtocolTests
	{
		internal static readonly IPAddress Device = IPAddress.Parse("127.0.0.5");

		static NscmUDPClient Client()
		{
			return new NscmUDPClient(DateTime.MinValue, TimeSpan.FromMilliseconds(100), 1, TimeSpan.FromMilliseconds(1000), Internet_Protocol_Version_Values.IPv4_only);
		}

		/// <summary>Answers each request on port 50266 with what answer makes of it.</summary>
		internal static UdpClient FakeDevice(Func<UDP_Request, object> answer)
		{
			var socket = new UdpClient(new IPEndPoint(Device, NscmUDPClient.UDPPort));
			// Any exception, including the one Receive throws once the caller disposes the socket,
			// ends the thread silently.
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						IPEndPoint sender = null;
						var request = (UDP_Request)StructLayoutSerializer.RawDeserialize(socket.Receive(ref sender), typeof(UDP_Request));
						byte[] reply = StructLayoutSerializer.RawSerialize(answer(request));
						socket.Send(reply, reply.Length, sender);
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			// The caller owns the socket; each test wraps it in a using so the port is free again
			// afterwards.
			return socket;
		}

		[Fact]
		public void StateAndStatePart2AreReadFromTheDevice()
		{
			var asked = new List<string>();
			using (FakeDevice(request =>
			{
				// Each request's type and port number are recorded, so the test can check both the
				// order of requests and the port they carry.
				asked.Add(request.request_type + "/" + request.port_number);
				if (request.request_type == 101)
				{
					// The asserts at the end expect IPAddress2String to turn this value into
					// 192.168.1.10.
					var second = new UDP_Response_State_2_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = 40, IPv4_Adress = 0xC0A8010A };
					second.contact = Converter.String2Byte("Netz-Team", 50);
					second.Tacplus_acct_server_time_last_req[3] = 77;
					return second;
				}
				var state = new UDP_Response_State_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = 3, status_flags = 0x0002 };
				state.switch_name = Converter.String2Byte("Halle 3", 50);
				state.mac_addr_ascii = Converter.String2Byte("0080634A0B0C", 12);
				state.port_state[4] = 0x0020;
				// The index is (4*3+1)*6 = 78. The asserts expect this byte to come out as the
				// first byte of port 4's single known MAC, "AB:00:00:00:00:00".
				state.sec_mac_addr[(4 * 3 + 1) * 6] = 0xAB;
				return state;
			}))
			{
				// The 100 passed here comes back as port_number in both recorded requests.
				List<object> states = Client().GetBothStates(Device, 10000, 100, 1, DateTime.MinValue);

				// The state request (1) goes first and the part-2 request (101) second; both use
				// the same port.
				Assert.Equal(new[] { "1/100", "101/100" }, asked);
				var first = (UDP_Response_State)states[0];
				Assert.Equal("Halle 3", first.switch_name);
				Assert.Equal("00:80:63:4A:0B:0C", first.MAC_Addr_ASCII);
				Assert.Equal(0x0020, first.port_state[4]);
				Assert.Equal(new[] { "AB:00:00:00:00:00" }, first.KnownMacAddresses[4]);
				var second = (UDP_Response_State_2_t)states[1];
				Assert.Equal("192.168.1.10", Converter.IPAddress2String(second.IPv4_Adress));
				Assert.Equal("Netz-Team", second.Contact);
				Assert.Equal(77u, second.Tacplus_acct_server_time_last_req[3]);
			}
		}

		[Fact]
		public void AccessCheckSendsTheCredentialsScrambledAndReadsTheAnswer()
		{
			using (FakeDevice(request =>
			{
				// The fake applies Converter.Crypt to the received name and long password and
				// compares the result with plain text. The check therefore passes only if the
				// client sends what Crypt turns back into the original credentials.
				bool known = Converter.ByteArr2String(Converter.Crypt(request.Username)) == "admin"
					&& Converter.ByteArr2String(Converter.Crypt(request.Password_long)) == new string('p', 20);
				// The asserts show the client reading type 7 as "ok (Local account found)" and
				// type 2 as a thrown "FAILED (Wrong Name/Password)".
				return new UDP_Response_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = (byte)(known ? 7 : 2) };
			}))
			{
				var log = new StringBuilder();
				Assert.Equal("ok (Local account found)", Client().CheckAccess(Device, 10000, 0, 100, true, "admin", new string('p', 20), ref log));
				var refused = Assert.Throws<Exception>(() => Client().CheckAccess(Device, 10000, 0, 100, true, "admin", "secret", ref log));
				Assert.Equal("FAILED (Wrong Name/Password)", refused.Message);
			}
		}

		[Fact]
		public void ListenerTakesOnlyLifePacketsOfTheVendorAndFillsInTheSender()
		{
			var received = new List<UDP_Response_Life_Packet>();
			var client = Client();
			// The handler runs on the listener's thread while the test reads the list, so both
			// sides lock it.
			client.DataReceived += packet => { lock (received) received.Add(packet); };
			var stop = new CancellationTokenSource();
			var listener = client.StartListenerLifePakets(stop, null);
			try
			{
				// The packet starts with a foreign vendor value; each round below sends it once
				// foreign and once with the program's vendor value.
				var life = new UDP_Response_Life_Packet_t { vendor_value = 0x0101, response_type = 9, switch_type = 7 };
				life.switch_name = Converter.String2Byte("Lager", 50);
				life.mac_addr_ascii = Converter.String2Byte("0080634a0b0d", 12);
				using (var device = new UdpClient(new IPEndPoint(Device, 0)))
				{
					var target = new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket);
					// The rounds go on every 100 ms, up to 300 times, until the listener has
					// passed on at least one packet.
					for (int i = 0; i < 300 && received.Count == 0; i++)
					{
						byte[] foreign = StructLayoutSerializer.RawSerialize(life);
						device.Send(foreign, foreign.Length, target);
						// The vendor value is switched only for the second send and set back
						// afterwards, so every round sends one foreign packet first.
						life.vendor_value = Cfg.UDP_VENDOR_VALUE;
						byte[] packet = StructLayoutSerializer.RawSerialize(life);
						device.Send(packet, packet.Length, target);
						life.vendor_value = 0x0101;
						Thread.Sleep(100);
					}
				}
				// The extra pause lets late packets arrive, foreign ones included, so Assert.All
				// below also covers them.
				Thread.Sleep(200);
			}
			finally
			{
				// Cancel only asks the listener to stop; the wait on its handle below gives it
				// time to finish.
				stop.Cancel();
				// The listener ends at its next receive timeout: then it adds no more packets, and the port is free for the next test.
				((IAsyncResult)listener).AsyncWaitHandle.WaitOne(30000);
			}

			Assert.NotEmpty(received);
			Assert.All(received, packet => Assert.Equal(Cfg.UDP_VENDOR_VALUE, packet.vendor_value));
			// The address is filled in from the sender's endpoint, which is the device socket
			// bound to 127.0.0.5.
			Assert.Equal("127.0.0.5", received[0].IPAddress);
			Assert.Equal("Lager", received[0].Switch_name);
			// The lower-case MAC in the packet comes back upper-case with colons.
			Assert.Equal("00:80:63:4A:0B:0D", received[0].MAC_Addr_ASCII);
			Assert.Equal(7, received[0].Switch_type);
		}

		[Fact]
		public void ListenerGoesOnAfterAHandlerFailsOnAPacket()
		{
			int received = 0;
			var client = Client();
			client.DataReceived += packet =>
			{
				// Only the first call throws; every later call just counts, so a count of two
				// means a packet arrived after the failure.
				if (Interlocked.Increment(ref received) == 1) throw new InvalidOperationException("handler fails once");
			};
			var stop = new CancellationTokenSource();
			var listener = client.StartListenerLifePakets(stop, null);
			try
			{
				var life = new UDP_Response_Life_Packet_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = 9 };
				byte[] packet = StructLayoutSerializer.RawSerialize(life);
				using (var device = new UdpClient(new IPEndPoint(Device, 0)))
				{
					var target = new IPEndPoint(IPAddress.Loopback, NscmUDPClient.UDPPortLifePacket);
					// The loop also stops if the listener task has already completed, because then
					// no further packet could be counted.
					for (int i = 0; i < 300 && Volatile.Read(ref received) < 2 && !listener.IsCompleted; i++)
					{
						device.Send(packet, packet.Length, target);
						Thread.Sleep(100);
					}
				}
			}
			finally
			{
				stop.Cancel();
				((IAsyncResult)listener).AsyncWaitHandle.WaitOne(30000);
			}

			Assert.True(received >= 2, "the listener took no packet after the handler failed");
		}
	}
}
