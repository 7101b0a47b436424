// Stand-in switch (not a real device; for NORVIDOR's tests and for trying the program by hand).
// Start: mono Switch.exe <ip 127.0.0.x> <name> <MAC> <folder> [-user U] [-password P] [-auth N]
//        [-fw V] [-ports N] [-life S] [-next MAC] [-flash S]
// It answers the UDP requests on <ip>:50266 and the broadcasts to 127.255.255.255:50266 (a shared
// bind, so several switches take them), sends life packets to 127.0.0.1:50268 every S seconds
// (default 5, 0 = none), serves TFTP on <ip>:69, SCP (SSH) on <ip>:22 and SNMPv3 on <ip>:161 (the
// ports below 1024 need root), and prints "ready" once it listens. It runs until it is killed.
// The name (and the -fw/-ports type plate) is taken on the first start in a folder; later starts
// keep what config.dat holds. Address, MAC, -user, -password, -auth and -next (the next switch of a
// chain, as life packets report it; FF:FF:FF:FF:FF:FF for the last) apply on every start. A firmware
// image flashes -flash seconds (default 3) before the switch reboots into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalreTra.Controller.Utils;

namespace Switch
{
    static class Program
    {
        static Device device;
        static readonly List<IDisposable> listening = new List<IDisposable>();

        static int Main(string[] args)
        {
            if (args.Length < 4 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: Switch.exe <ip 127.0.0.x> <name> <MAC> <folder> [-user U] [-password P] [-auth N] [-fw V] [-ports N] [-life S] [-next MAC] [-flash S]");
                return 1;
            }
            var options = new Dictionary<string, string>();
            for (int i = 4; i < args.Length; i += 2) options[args[i].ToLowerInvariant()] = args[i + 1];
            IPAddress address = IPAddress.Parse(args[0]);
            if (!IPAddress.IsLoopback(address))
            {
                Console.Error.WriteLine("The stand-in switch only takes a loopback address.");
                return 1;
            }
            device = new Device(Path.GetFullPath(args[3]), address, args[1], args[2], options);
            device.Moved += Listen;
            Listen(address);
            int life = options.ContainsKey("-life") ? int.Parse(options["-life"]) : 5;
            Start(() =>
            {
                for (int tick = 0; ; tick++)
                {
                    if (life > 0 && tick % (life * 2) == 0) device.SendLife(IPAddress.Loopback);
                    device.Tick();
                    Thread.Sleep(500);
                }
            });
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Start(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        /// <summary>(Re)binds the services to the address; those that can't bind (no root) are left out with a warning.</summary>
        static void Listen(IPAddress address)
        {
            lock (listening)
            {
                listening.ForEach(l => l.Dispose());
                listening.Clear();
                var udp = new UdpClient(new IPEndPoint(address, 50266));
                listening.Add(udp);
                Start(() => UdpLoop(udp, udp));
                // The loopback broadcasts; the replies go from the switch's own address.
                var broadcast = new UdpClient();
                broadcast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                broadcast.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), 50266));
                listening.Add(broadcast);
                Start(() => UdpLoop(broadcast, udp));
                try
                {
                    var tftp = new UdpClient(new IPEndPoint(address, 69));
                    listening.Add(tftp);
                    Start(() => TftpLoop(tftp));
                    listening.Add(Scp.Listen(device, address));
                    listening.Add(Snmp.Listen(device, address));
                }
                catch (SocketException e)
                {
                    Console.Error.WriteLine("File transfers not served on " + address + ": " + e.Message);
                }
            }
        }

        static void UdpLoop(UdpClient socket, UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] packet;
                try
                {
                    packet = socket.Receive(ref from);
                }
                catch (Exception)
                {
                    if (socket.Client == null || !listening.Contains(socket)) return;
                    continue;
                }
                lock (device.Sync)
                {
                    if (device.Offline) continue;
                    device.Count(0, 1);
                    device.Count(1, packet.Length);
                    Reply(udp, device.Answer(packet, from, later => { lock (device.Sync) Reply(udp, later, from); }), from);
                }
            }
        }

        static void Reply(UdpClient udp, object reply, IPEndPoint to)
        {
            if (reply == null) return;
            byte[] bytes = StructLayoutSerializer.RawSerialize(reply);
            device.Count(2, 1);
            device.Count(3, bytes.Length);
            try
            {
                udp.Send(bytes, bytes.Length, to);
            }
            catch (Exception) { }
        }

        #region TFTP (RFC 1350, octet mode)

        static void TftpLoop(UdpClient server)
        {
            IPAddress local = ((IPEndPoint)server.Client.LocalEndPoint).Address;
            while (true)
            {
                IPEndPoint peer = null;
                byte[] request;
                try
                {
                    request = server.Receive(ref peer);
                }
                catch (Exception)
                {
                    if (server.Client == null || !listening.Contains(server)) return;
                    continue;
                }
                if (request.Length < 4 || request[0] != 0 || (request[1] != 1 && request[1] != 2)) continue;
                string file = Encoding.ASCII.GetString(request, 2, request.Length - 2).Split('\0')[0];
                bool write = request[1] == 2;
                Start(() => Tftp(local, peer, file, write));
            }
        }

        /// <summary>One transfer, from a port of its own; a file is written only when the whole of it has come.</summary>
        static void Tftp(IPAddress local, IPEndPoint peer, string file, bool write)
        {
            using (var socket = new UdpClient(new IPEndPoint(local, 0)))
            {
                socket.Client.ReceiveTimeout = 3000;
                string error;
                if (!device.Allowed(peer.Address, write))
                {
                    TftpError(socket, peer, 2, "Access violation: no access check passed");
                    return;
                }
                if (!write)
                {
                    byte[] data = device.Read(file, out error);
                    if (data == null)
                    {
                        TftpError(socket, peer, 1, error);
                        return;
                    }
                    for (int block = 1; ; block++)
                    {
                        int offset = (block - 1) * 512, length = Math.Min(512, data.Length - offset);
                        byte[] answer;
                        if (!Exchange(socket, peer, Packet(3, block, data, offset, length), 4, block, out answer) || length < 512) return;
                    }
                }
                var received = new MemoryStream();
                byte[] ack = Packet(4, 0, null, 0, 0);
                for (int block = 1; ; block++)
                {
                    byte[] data;
                    if (!Exchange(socket, peer, ack, 3, block, out data)) return;
                    received.Write(data, 4, data.Length - 4);
                    ack = Packet(4, block, null, 0, 0);
                    if (data.Length - 4 < 512) break;
                }
                error = device.Write(file, received.ToArray(), null);
                if (error != null) TftpError(socket, peer, 0, error);
                else socket.Send(ack, ack.Length, peer);
            }
        }

        /// <summary>Sends the packet until the peer answers with opcode and block; false on an error packet or after 5 timeouts.</summary>
        static bool Exchange(UdpClient socket, IPEndPoint peer, byte[] packet, int opcode, int block, out byte[] answer)
        {
            for (int timeouts = 0; timeouts < 5;)
            {
                socket.Send(packet, packet.Length, peer);
                try
                {
                    IPEndPoint from = null;
                    answer = socket.Receive(ref from);
                    if (!from.Equals(peer) || answer.Length < 4) continue;
                    if (answer[1] == 5) return false;
                    if (answer[1] == opcode && (answer[2] << 8 | answer[3]) == (block & 0xFFFF)) return true;
                }
                catch (SocketException)
                {
                    timeouts++;
                }
            }
            answer = null;
            return false;
        }

        static byte[] Packet(int opcode, int number, byte[] data, int offset, int length)
        {
            var packet = new byte[4 + length];
            packet[1] = (byte)opcode;
            packet[2] = (byte)(number >> 8);
            packet[3] = (byte)number;
            if (length > 0) Array.Copy(data, offset, packet, 4, length);
            return packet;
        }

        static void TftpError(UdpClient socket, IPEndPoint peer, int code, string text)
        {
            byte[] message = Encoding.ASCII.GetBytes(text + "\0");
            byte[] packet = Packet(5, code, message, 0, message.Length);
            socket.Send(packet, packet.Length, peer);
        }

        #endregion
    }
}
