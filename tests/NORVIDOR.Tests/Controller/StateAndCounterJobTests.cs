using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Controller
{
	/// <summary>
	/// Reading a device's state and statistic counters, and resetting the counters, as the program
	/// does it through NscmUDPClient, against a started stand-in switch and against an address
	/// where nothing answers.
	/// </summary>
	public class StateAndCounterJobTests
	{
		static NscmUDPClient Client()
		{
			// A new client is made for every job, so no state of one call carries into the next.
			return new NscmUDPClient(DateTime.MinValue, TimeSpan.FromMilliseconds(100), 1, TimeSpan.FromMilliseconds(1000), Internet_Protocol_Version_Values.IPv4_only);
		}

		[Fact]
		public void StateAndCountersAreReadAndTheCountersReset()
		{
			using (var device = new SwitchProcess("127.0.0.31", "Halle 5", "00:80:63:4A:0B:31", "-life", "0"))
			{
				// The returned list holds the state at index 0 and the part-2 state at index 1, as
				// the casts below expect.
				List<object> states = Client().GetBothStates(device.Address, 10000, 100, 2, DateTime.MinValue);

				var state = (UDP_Response_State)states[0];
				Assert.Equal("Halle 5", state.switch_name);
				Assert.Equal("00:80:63:4A:0B:31", state.MAC_Addr_ASCII);
				Assert.Equal("127.0.0.31", Converter.IPAddress2String(((UDP_Response_State_2_t)states[1]).IPv4_Adress));

				UDP_Counter_Value received = Client().GetCounters(device.Address, 1, 10).Counter_Values[0];
				Assert.Equal("Rx Frames", received.Descr_string);
				Assert.Equal(3u, received.Value);

				// The reset goes out as a state request with the Reset_Counter type; the next read
				// expects 1 where it read 3 before.
				Client().SendRequestGetState(device.Address, (byte)UDP_Request.request_type_Type.Reset_Counter);
				Assert.Equal(1u, Client().GetCounters(device.Address, 1, 10).Counter_Values[0].Value);
			}
		}

		[Fact]
		public void NothingAnswersOnAnUnusedAddress()
		{
			var nobody = IPAddress.Parse("127.0.0.32");
			// With nothing listening, GetBothStates returns a list whose first entry is null.
			// GetCounters instead throws a plain Exception carrying the message checked below.
			Assert.Null(Client().GetBothStates(nobody, 300, 100, 1, DateTime.MinValue)[0]);
			var failed = Assert.Throws<Exception>(() => Client().GetCounters(nobody, 1, 1));
			Assert.Equal("FAILED (No response: Please check network connection)", failed.Message);
		}

		[Fact]
		public void ACounterRequestTheDeviceMissesIsSentAgain()
		{
			using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.33"), NscmUDPClient.UDPPort)))
			{
				new Thread(() =>
				{
					try
					{
						IPEndPoint sender = null;
						device.Receive(ref sender); // the first request goes unanswered
						// This receive takes the request sent again; the reply goes to the sender
						// of that second request.
						device.Receive(ref sender);
						var counters = new UDP_Counter_Values_t { vendor_value = Cfg.UDP_VENDOR_VALUE, response_type = 15 };
						counters.values[0] = 7;
						byte[] reply = StructLayoutSerializer.RawSerialize(counters);
						device.Send(reply, reply.Length, sender);
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();

				// The value 7 can only come from the reply to the second request, so this passes
				// only if GetCounters sends again after the first miss.
				Assert.Equal(7u, Client().GetCounters(IPAddress.Parse("127.0.0.33"), 1, 1).Counter_Values[0].Value);
			}
		}
	}
}
