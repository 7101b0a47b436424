// Stand-in for the SnmpSharpNet library, part 2: the SNMPv3 request side (UdpTarget, Pdu, variable
// bindings, SecureAgentParameters) that NORVIDOR's SNMPv3 client calls, written from those calls.
// A request is an SnmpV3Packet of the simple form described in SnmpSharpNet.cs whose payload is a
// PDU in this stand-in's own form (little-endian, not BER):
//   authenticated (flag bit 0): 20 bytes HMAC-SHA1 of the rest, keyed with the authentication secret
//   byte       PDU type (PduType)
//   int32 x 3  request id, error status, error index
//   byte       number of variable bindings, each: OID (length-prefixed UTF-8 string), value tag byte
//              (2 Integer32: int32 follows; 4 OctetString: int32 length and the bytes; 5 Null)
// The agent answers with a Response of the same request id (authenticated like the request), or
// with a Report when it does not know the user or the digest is wrong.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace SnmpSharpNet
{
    public enum PduType
    {
        Get = 0xA0,
        Response = 0xA2,
        Set = 0xA3,
        Report = 0xA8
    }

    public abstract class AsnType
    {
    }

    public class Integer32 : AsnType
    {
        public Integer32(int value)
        {
            Value = value;
        }

        public int Value { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Null : AsnType
    {
    }

    public class Oid
    {
        private readonly string _oid;

        public Oid(string oid)
        {
            _oid = oid;
        }

        public override string ToString()
        {
            return _oid;
        }
    }

    public class Vb
    {
        public Vb(Oid oid, AsnType value)
        {
            Oid = oid;
            Value = value;
        }

        public Oid Oid { get; }
        public AsnType Value { get; }
    }

    public class VbCollection : List<Vb>
    {
        public void Add(string oid)
        {
            Add(new Vb(new Oid(oid), new Null()));
        }

        public void Add(Oid oid, AsnType value)
        {
            Add(new Vb(oid, value));
        }
    }

    public class Pdu
    {
        public Pdu(PduType type)
        {
            Type = type;
        }

        public PduType Type { get; set; }
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        public VbCollection VbList { get; } = new VbCollection();

        internal byte[] Encode()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((byte)Type);
            writer.Write(RequestId);
            writer.Write(ErrorStatus);
            writer.Write(ErrorIndex);
            writer.Write((byte)VbList.Count);
            foreach (var vb in VbList)
            {
                writer.Write(vb.Oid.ToString());
                if (vb.Value is Integer32)
                {
                    writer.Write((byte)2);
                    writer.Write(((Integer32)vb.Value).Value);
                }
                else if (vb.Value is OctetString)
                {
                    writer.Write((byte)4);
                    writer.Write(((OctetString)vb.Value).Length);
                    writer.Write(((OctetString)vb.Value).ToArray());
                }
                else
                {
                    writer.Write((byte)5);
                }
            }
            return stream.ToArray();
        }

        internal static Pdu Decode(byte[] buffer)
        {
            var reader = new BinaryReader(new MemoryStream(buffer));
            var pdu = new Pdu((PduType)reader.ReadByte()) { RequestId = reader.ReadInt32(), ErrorStatus = reader.ReadInt32(), ErrorIndex = reader.ReadInt32() };
            for (int count = reader.ReadByte(); count > 0; count--)
            {
                var oid = new Oid(reader.ReadString());
                byte tag = reader.ReadByte();
                pdu.VbList.Add(oid, tag == 2 ? new Integer32(reader.ReadInt32()) : tag == 4 ? new OctetString(reader.ReadBytes(reader.ReadInt32())) : (AsnType)new Null());
            }
            return pdu;
        }
    }

    public class SecureAgentParameters
    {
        public OctetString SecurityName { get; } = new OctetString();
        public AuthenticationDigests Authentication { get; private set; }
        public OctetString AuthenticationSecret { get; } = new OctetString();

        public void authNoPriv(string securityName, AuthenticationDigests authenticationDigest, string authenticationSecret)
        {
            SecurityName.Set(new OctetString(securityName));
            Authentication = authenticationDigest;
            AuthenticationSecret.Set(new OctetString(authenticationSecret));
        }

        /// <summary>
        /// This is always HMAC-SHA1 of the encoded PDU, keyed with the raw secret and kept at 20
        /// bytes, whichever digest authNoPriv was given. SnmpSharpNet instead uses the chosen MD5
        /// or SHA-1 with a key localized to the agent's engine, truncated to 12 bytes.
        /// </summary>
        internal byte[] Digest(byte[] pdu)
        {
            using (var hmac = new HMACSHA1(AuthenticationSecret.ToArray()))
            {
                return hmac.ComputeHash(pdu);
            }
        }
    }

    public class UdpTarget : IDisposable
    {
        private static readonly Random RequestIds = new Random();

        private readonly IPEndPoint _agent;
        private readonly int _timeout;
        private readonly int _retry;
        private readonly Socket _socket;

        public UdpTarget(IPAddress peer, int port, int timeout, int retry)
        {
            _agent = new IPEndPoint(peer, port);
            _timeout = timeout;
            _retry = retry;
            _socket = new Socket(peer.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        }

        /// <summary>
        /// Sends the PDU (retry more times after a timeout) and returns the agent's answer.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, SecureAgentParameters param)
        {
            lock (RequestIds) pdu.RequestId = RequestIds.Next();
            bool authenticated = param.Authentication != AuthenticationDigests.None && param.AuthenticationSecret.Length > 0;
            byte[] body = pdu.Encode(), name = param.SecurityName.ToArray();
            byte[] request = new byte[] { (byte)SnmpVersion.Ver3, (byte)name.Length }.Concat(name)
                .Concat(new[] { (byte)(authenticated ? 1 : 0) }).Concat(authenticated ? param.Digest(body) : new byte[0]).Concat(body).ToArray();

            var buffer = new byte[65536];
            for (int attempt = 0; attempt <= _retry; attempt++)
            {
                _socket.SendTo(request, _agent);
                DateTime end = DateTime.Now.AddMilliseconds(_timeout);
                while (DateTime.Now < end && _socket.Poll(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds) * 1000, SelectMode.SelectRead))
                {
                    int length = _socket.Receive(buffer);
                    var reply = new SnmpV3Packet();
                    reply.USM.Authentication = param.Authentication;
                    reply.USM.AuthenticationSecret.Set(param.AuthenticationSecret);
                    try
                    {
                        reply.decode(buffer, length);
                        byte[] payload = reply.Payload;
                        if ((buffer[2 + buffer[1]] & 1) != 0)
                        {
                            payload = payload.Skip(20).ToArray();
                            if (!param.Digest(payload).SequenceEqual(reply.Payload.Take(20))) continue;
                        }
                        reply.ScopedPdu = Pdu.Decode(payload);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (reply.ScopedPdu.RequestId == pdu.RequestId) return reply;
                }
            }
            throw new SnmpException("Request has reached maximum retries.");
        }

        public void Dispose()
        {
            _socket.Close();
        }
    }
}
