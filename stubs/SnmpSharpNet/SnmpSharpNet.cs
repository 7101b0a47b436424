// Stand-in for the SnmpSharpNet library: only the members RalreTra.Controller calls, written from
// those calls. Packets use a simple form of this stand-in's own, not SNMP's BER encoding:
//   byte 0        version (SnmpVersion value)
//   byte 1        length n of the community (v1, v2c) or user name (v3)
//   bytes 2..n+1  community or user name, ASCII
//   v3 only:      one flag byte, bit 0 = authenticated
//   rest          the trap's payload, kept as bytes
using System;
using System.Linq;
using System.Text;

namespace SnmpSharpNet
{
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3
    }

    public enum AuthenticationDigests
    {
        None,
        MD5,
        SHA1
    }

    public enum PrivacyProtocols
    {
        None,
        DES,
        AES128
    }

    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message) { }
    }

    public class SnmpAuthenticationException : SnmpException
    {
        public SnmpAuthenticationException(string message) : base(message) { }
    }

    public class OctetString : AsnType
    {
        public byte[] Value = new byte[0];

        public OctetString()
        {
        }

        public OctetString(string value)
        {
            Value = Encoding.ASCII.GetBytes(value);
        }

        public OctetString(byte[] value)
        {
            Value = value.ToArray();
        }

        public byte[] ToArray()
        {
            return Value.ToArray();
        }

        public void Set(OctetString value)
        {
            Value = value.Value.ToArray();
        }

        public int Length => Value.Length;

        public override string ToString()
        {
            return Encoding.ASCII.GetString(Value);
        }
    }

    public abstract class SnmpPacket
    {
        /// <summary>
        /// Version byte of a packet, -1 when the buffer is empty.
        /// </summary>
        public static int GetProtocolVersion(byte[] buffer, int length)
        {
            return length > 0 ? buffer[0] : -1;
        }

        public OctetString Community { get; } = new OctetString();
        public byte[] Payload { get; protected set; } = new byte[0];

        /// <summary>
        /// Reads version, community or user name; returns the offset behind them.
        /// </summary>
        protected int DecodeHeader(byte[] buffer, int length, SnmpVersion expected)
        {
            if (length < 2 || buffer[0] != (byte)expected || 2 + buffer[1] > length)
            {
                throw new SnmpException("Invalid packet");
            }
            Community.Value = buffer.Skip(2).Take(buffer[1]).ToArray();
            return 2 + buffer[1];
        }

        public virtual int decode(byte[] buffer, int length)
        {
            int offset = DecodeHeader(buffer, length, Version);
            Payload = buffer.Skip(offset).Take(length - offset).ToArray();
            return length;
        }

        public abstract SnmpVersion Version { get; }
    }

    public class SnmpV1TrapPacket : SnmpPacket
    {
        public override SnmpVersion Version => SnmpVersion.Ver1;
    }

    public class SnmpV2Packet : SnmpPacket
    {
        public override SnmpVersion Version => SnmpVersion.Ver2;
    }

    public class UserSecurityModel
    {
        public OctetString SecurityName { get; } = new OctetString();
        public AuthenticationDigests Authentication { get; set; }
        public PrivacyProtocols Privacy { get; set; }
        public OctetString AuthenticationSecret { get; } = new OctetString();
        public OctetString PrivacySecret { get; } = new OctetString();
    }

    public class SnmpV3Packet : SnmpPacket
    {
        public override SnmpVersion Version => SnmpVersion.Ver3;

        public UserSecurityModel USM { get; } = new UserSecurityModel();

        /// <summary>
        /// The PDU of an answer to UdpTarget.Request.
        /// </summary>
        public Pdu ScopedPdu { get; internal set; }

        /// <summary>
        /// Reads the user name, before the secrets for decode are set.
        /// </summary>
        public void GetUSM(byte[] buffer, int length)
        {
            DecodeHeader(buffer, length, SnmpVersion.Ver3);
            USM.SecurityName.Set(Community);
        }

        /// <summary>
        /// An authenticated packet needs an authentication secret.
        /// </summary>
        public override int decode(byte[] buffer, int length)
        {
            int offset = DecodeHeader(buffer, length, SnmpVersion.Ver3);
            if (offset >= length)
            {
                throw new SnmpException("Invalid packet");
            }
            if ((buffer[offset] & 1) != 0 && (USM.Authentication == AuthenticationDigests.None || USM.AuthenticationSecret.Length == 0))
            {
                throw new SnmpAuthenticationException("No authentication secret for user " + USM.SecurityName);
            }
            Payload = buffer.Skip(offset + 1).Take(length - offset - 1).ToArray();
            return length;
        }
    }
}
