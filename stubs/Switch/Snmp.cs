// Stand-in switch (not a real device): its SNMPv3 agent on <ip>:161 for NORVIDOR's SNMPv3 client,
// in the simple packet form of the SnmpSharpNet stand-in (stubs/SnmpSharpNet, UdpTarget.cs):
//   version 3, user name, flag byte (bit 0: authenticated, then 20 bytes HMAC-SHA1 of the PDU keyed
//   with the password), PDU: type, request id, error status, error index (int32 each), bindings
//   (OID string, tag 2 Integer32 / 4 OctetString / 5 Null).
// Objects: sysDescr and sysName; 1.3.6.1.3.50266.1.0 / .2.0 build the CLI / default configuration
// (set 1, read 2 when ready); 1.3.6.1.3.50266.3.<name as string index>.<block>: the files (named as
// over TFTP) in 1024-byte blocks, a shorter block ending a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using RalreTra.Controller.Utils;

namespace Switch
{
    static class Snmp
    {
        const byte Get = 0xA0, Response = 0xA2, Set = 0xA3, Report = 0xA8;
        const string Objects = "1.3.6.1.3.50266.", Files = Objects + "3.";
        const int BlockSize = 1024;

        public static IDisposable Listen(Device device, IPAddress address)
        {
            var socket = new UdpClient(new IPEndPoint(address, 161));
            var reading = new Dictionary<string, byte[]>();
            var writing = new Dictionary<string, MemoryStream>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        byte[] request = socket.Receive(ref from);
                        try
                        {
                            byte[] reply = Answer(device, request, reading, writing);
                            socket.Send(reply, reply.Length, from);
                        }
                        catch (Exception e) when (!(e is ObjectDisposedException)) { } // a malformed request gets no answer
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return socket;
        }

        static byte[] Answer(Device device, byte[] request, Dictionary<string, byte[]> reading, Dictionary<string, MemoryStream> writing)
        {
            // No engine ID, boots, time or message ID are read here, so there is no discovery step
            // and no time-window check as SNMPv3 has.
            if (request[0] != 3) throw new ArgumentException("not SNMPv3");
            string user = Encoding.ASCII.GetString(request, 2, request[1]);
            int offset = 2 + request[1];
            bool authenticated = (request[offset] & 1) != 0;
            byte[] body = request.Skip(offset + 1 + (authenticated ? 20 : 0)).ToArray();
            var reader = new BinaryReader(new MemoryStream(body));
            byte type = reader.ReadByte();
            int id = reader.ReadInt32();
            reader.ReadInt32();
            reader.ReadInt32();
            var bindings = new List<Tuple<string, object>>();
            for (int count = reader.ReadByte(); count > 0; count--)
            {
                string oid = reader.ReadString();
                byte tag = reader.ReadByte();
                bindings.Add(Tuple.Create(oid, tag == 2 ? reader.ReadInt32() : tag == 4 ? (object)reader.ReadBytes(reader.ReadInt32()) : null));
            }

            // Who may: the switch's accounts (the user account only reads), proven by the digest.
            string password = null;
            bool? admin = null;
            lock (device.Sync)
            {
                var all = device.Config.Cfg_All;
                foreach (var account in new[] { Tuple.Create(all.AdminIdent, true), Tuple.Create(all.UserIdent, false) })
                {
                    if (user.Length > 0 && user == Converter.ByteArr2String(account.Item1.Username))
                    {
                        password = Converter.ByteArr2String(account.Item1.Password);
                        admin = account.Item2;
                    }
                }
            }
            if (!authenticated || password == null || !Digest(password, body).SequenceEqual(request.Skip(offset + 1).Take(20)))
            {
                lock (device.Sync) device.Log("SNMPv3 request of " + user + " refused");
                // A refused request gets a Report that echoes the request's OIDs with Null values,
                // whereas an SNMPv3 agent's Report carries a usmStats counter binding that names
                // the reason.
                return Packet(user, null, Report, id, 0, bindings.Select(b => Tuple.Create(b.Item1, (object)null)));
            }

            int error = 0;
            var values = new List<Tuple<string, object>>();
            foreach (var binding in bindings)
            {
                string oid = binding.Item1;
                object value = null;
                lock (device.Sync)
                {
                    if (oid == "1.3.6.1.2.1.1.1.0") value = Encoding.ASCII.GetBytes(Converter.CharArr2String(device.Config.Cfg_EEPROM.GBez));
                    else if (oid == "1.3.6.1.2.1.1.5.0") value = Encoding.ASCII.GetBytes(Converter.CharArr2String(device.Config.Cfg_All.SwIdent.Name));
                    else if (oid == Objects + "1.0" || oid == Objects + "2.0")
                    {
                        // The file is built at once: a set starts it, a get finds it ready.
                        if (type == Set && !admin.Value) error = 16;
                        else if (type == Set && !device.BuildCli(oid == Objects + "1.0" ? 14 : 15)) error = 5;
                        value = 2;
                    }
                    else if (oid.StartsWith(Files))
                    {
                        int[] index = oid.Substring(Files.Length).Split('.').Select(int.Parse).ToArray();
                        string name = new string(index.Skip(1).Take(index[0]).Select(c => (char)c).ToArray());
                        int block = index[index.Length - 1];
                        if (type == Set && !admin.Value) error = 16;
                        else if (type == Set)
                        {
                            if (block == 1) writing[name] = new MemoryStream();
                            byte[] data = binding.Item2 as byte[] ?? new byte[0];
                            writing[name].Write(data, 0, data.Length);
                            if (data.Length < BlockSize && device.Write(name, writing[name].ToArray(), null) != null) error = 5;
                            value = data;
                        }
                        else
                        {
                            string refusal;
                            if (block == 1 || !reading.ContainsKey(name)) reading[name] = device.Read(name, out refusal);
                            byte[] file = reading[name];
                            value = file == null ? null : file.Skip((block - 1) * BlockSize).Take(BlockSize).ToArray();
                        }
                    }
                    else error = 2;
                }
                values.Add(Tuple.Create(oid, value));
            }
            return Packet(user, password, Response, id, error, values);
        }

        static byte[] Packet(string user, string password, byte type, int id, int error, IEnumerable<Tuple<string, object>> bindings)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(type);
            writer.Write(id);
            writer.Write(error);
            // The error index is always 0 here, while SNMP sets it to the position of the failing
            // binding whenever the error status is not zero.
            writer.Write(0);
            writer.Write((byte)bindings.Count());
            foreach (var binding in bindings)
            {
                writer.Write(binding.Item1);
                if (binding.Item2 is int)
                {
                    writer.Write((byte)2);
                    writer.Write((int)binding.Item2);
                }
                else if (binding.Item2 is byte[])
                {
                    writer.Write((byte)4);
                    writer.Write(((byte[])binding.Item2).Length);
                    writer.Write((byte[])binding.Item2);
                }
                else writer.Write((byte)5);
            }
            byte[] body = stream.ToArray(), name = Encoding.ASCII.GetBytes(user);
            return new byte[] { 3, (byte)name.Length }.Concat(name).Concat(new[] { (byte)(password != null ? 1 : 0) })
                .Concat(password != null ? Digest(password, body) : new byte[0]).Concat(body).ToArray();
        }

        /// <summary>
        /// The raw password keys a full 20-byte HMAC-SHA1 here, whereas SNMPv3's user-based
        /// security model localizes a key from the password and engine ID and sends only the first
        /// 12 bytes of the digest.
        /// </summary>
        static byte[] Digest(string password, byte[] body)
        {
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(password))) return hmac.ComputeHash(body);
        }
    }
}
