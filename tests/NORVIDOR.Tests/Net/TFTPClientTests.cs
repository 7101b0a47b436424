using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NORVIDOR.net;
using NORVIDOR.net.Exceptions;
using RalreTra.Controller.Net;
using Xunit;

namespace NORVIDOR.Tests.Net
{
	/// <summary>
	/// TFTPClient, which reads and writes the devices' configurations and firmware, against a small
	/// TFTP peer played on a loopback address. TFTP's port 69 is privileged: the tests run as root.
	/// </summary>
	public class TFTPClientTests
	{
		static readonly IPAddress Device = IPAddress.Parse("127.0.0.61");

		/// <summary>
		/// Takes one request on port 69 and hands it to session on a new port, as a TFTP server
		/// does; the result is "opcode|file name|mode" of the request.
		/// </summary>
		static Task<string> Peer(Action<UdpClient, IPEndPoint> session)
		{
			var listener = new UdpClient(new IPEndPoint(Device, 69));
			return Task.Run(() =>
			{
				using (var transfer = new UdpClient(new IPEndPoint(Device, 0)))
				{
					listener.Client.ReceiveTimeout = transfer.Client.ReceiveTimeout = 10000;
					IPEndPoint client = null;
					byte[] request;
					// Port 69 goes back once the request is in, not after the session: a failed test does not keep it from the next one.
					using (listener)
						request = listener.Receive(ref client);
					string[] text = Encoding.ASCII.GetString(request, 2, request.Length - 2).Split('\0');
					session(transfer, client);
					return request[1] + "|" + text[0] + "|" + text[1];
				}
			});
		}

		static byte[] Packet(int opcode, int number, byte[] data, int offset, int length)
		{
			return new byte[] { 0, (byte)opcode, (byte)(number >> 8), (byte)number }.Concat(data.Skip(offset).Take(length)).ToArray();
		}

		static void Send(UdpClient socket, byte[] packet, IPEndPoint client)
		{
			socket.Send(packet, packet.Length, client);
		}

		static byte[] Receive(UdpClient socket)
		{
			IPEndPoint from = null;
			return socket.Receive(ref from);
		}

		static byte[] Content(int length)
		{
			return Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray();
		}

		[Fact]
		public async Task GetReadsTheFileBlockByBlockAndAFullLastBlockIsFollowedByAnEmptyOne()
		{
			byte[] content = Content(1024);
			string local = Path.GetTempFileName();
			var peer = Peer((socket, client) =>
			{
				for (int block = 1; block <= 3; block++)
				{
					Send(socket, Packet(3, block, content, (block - 1) * 512, 512), client);
					Assert.Equal(Packet(4, block, content, 0, 0), Receive(socket));
				}
			});

			var tftp = new TFTPClient(Device);
			tftp.Get(local, RemoteRequests.Upload);

			Assert.Equal("1|config.dat|octet", await peer);
			Assert.True(tftp.Success);
			Assert.Equal(content, File.ReadAllBytes(local));
		}

		[Fact]
		public async Task PutSendsTheImageUnderItsOwnNameAndSendsABlockAgainWhenItsAckDoesNotCome()
		{
			byte[] content = Content(1300);
			string image = Path.Combine(Path.GetTempPath(), "giga-test-" + Guid.NewGuid().ToString("N") + ".bin");
			File.WriteAllBytes(image, content);
			var received = new MemoryStream();
			var peer = Peer((socket, client) =>
			{
				Send(socket, Packet(4, 0, content, 0, 0), client);
				Assert.Equal(Packet(3, 1, content, 0, 512), Receive(socket));
				// No acknowledgement: the client must send block 1 again after its timeout.
				for (int block = 1; block <= 3; block++)
				{
					byte[] data = Receive(socket);
					Assert.Equal(Packet(3, block, content, 0, 0), data.Take(4).ToArray());
					received.Write(data, 4, data.Length - 4);
					Send(socket, Packet(4, block, content, 0, 0), client);
				}
			});

			var tftp = new TFTPClient(Device);
			tftp.Put(image, RemoteRequests.ImagNES, new CancellationTokenSource());

			Assert.Equal("2|" + Path.GetFileName(image) + "|octet", await peer);
			Assert.True(tftp.Success);
			Assert.Equal(content, received.ToArray());
		}

		[Fact]
		public async Task AnErrorFromTheDeviceEndsTheTransferWithItsTextAndNoRetry()
		{
			byte[] error = Packet(5, 1, Encoding.ASCII.GetBytes("Customer Reboot Configuration not set\0"), 0, 100);
			var peer = Peer((socket, client) => Send(socket, error, client));
			var tftp = new TFTPClient(Device);

			var e = Assert.Throws<TFTP_Client_Exception>(() => tftp.Get(Path.GetTempFileName(), RemoteRequests.RebootCliCfg));

			Assert.Equal("1|reboot.cfg|octet", await peer);
			Assert.Equal("Customer Reboot Configuration not set", e.Message);
			Assert.False(tftp.Success);
			Assert.False(tftp.Retry);
		}
	}
}
