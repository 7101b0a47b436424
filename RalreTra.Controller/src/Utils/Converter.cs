using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace RalreTra.Controller.Utils
{
    /// <summary>
    /// Conversions between the fixed-size buffers of the device structures and the values the
    /// program shows and edits. Text buffers hold one byte per character and end at the first
    /// zero byte.
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// Single bits of the capability and flag words.
        /// </summary>
        public enum Bits : uint
        {
            Bit3 = 0x00000008,
            Bit11 = 0x00000800
        }

        #region Text buffers

        public static string CharArr2String(char[] value)
        {
            if (value == null) return string.Empty;
            int end = Array.IndexOf(value, '\0');
            return new string(value, 0, end < 0 ? value.Length : end);
        }

        public static string ByteArr2String(byte[] value)
        {
            return value == null ? string.Empty : CharArr2String(value.Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// A buffer of maxLength + 1 entries: the text cut to maxLength characters, then zeros, so
        /// the last entry always ends the text.
        /// </summary>
        public static char[] String2Char(string value, int maxLength)
        {
            char[] result = new char[maxLength + 1];
            value = value ?? string.Empty;
            value.CopyTo(0, result, 0, Math.Min(value.Length, maxLength));
            return result;
        }

        public static byte[] String2Byte(string value, int maxLength)
        {
            return String2Char(value, maxLength).Select(c => c > 0xFF ? (byte)'?' : (byte)c).ToArray();
        }

        /// <summary>
        /// UTF-8 bytes of a text and back.
        /// </summary>
        public static byte[] GetBytes(string value)
        {
            return Encoding.UTF8.GetBytes(value);
        }

        public static string GetString(byte[] value)
        {
            return Encoding.UTF8.GetString(value);
        }

        /// <summary>
        /// Scrambles the user name and password the access request carries. This project's own
        /// protocol encoding (the device's is not in the repo), shared by the program and the
        /// stand-in switch: every byte is XORed with 0xA5 and its position, so applying Crypt twice
        /// gives the original bytes back.
        /// </summary>
        public static byte[] Crypt(byte[] value)
        {
            return value.Select((b, i) => (byte)(b ^ 0xA5 ^ i)).ToArray();
        }

        public static bool IsByteValueTrue(byte value)
        {
            return value != 0;
        }

        public static uint SetBitInValueByCondition(bool condition, uint value, uint bit)
        {
            return condition ? value | bit : value & ~bit;
        }

        #endregion

        #region MAC addresses

        /// <summary>
        /// "001122AABBCC" becomes "00:11:22:AA:BB:CC"; anything that is not twelve hex digits
        /// after removing separators is returned unchanged.
        /// </summary>
        public static string MacAddrWithColon(string macAddr)
        {
            string plain = MacAddrWithoutSeparator(macAddr);
            if (!Regex.IsMatch(plain, "^[0-9A-F]{12}$")) return macAddr;
            return string.Join(":", Enumerable.Range(0, 6).Select(i => plain.Substring(i * 2, 2)));
        }

        public static string MacAddrWithoutColon(string macAddr)
        {
            return macAddr.Replace(":", string.Empty);
        }

        /// <summary>
        /// Upper case, without ':', '-', '.' or blanks, so differently written addresses compare
        /// equal.
        /// </summary>
        public static string MacAddrWithoutSeparator(string macAddr)
        {
            return Regex.Replace(macAddr ?? string.Empty, @"[:\-.\s]", string.Empty).ToUpper();
        }

        /// <summary>
        /// Removes the ":MC" mark that the address of a device seen through its media converter
        /// carries.
        /// </summary>
        public static string MacAddrWithoutMC(string macAddr)
        {
            return macAddr.Replace(":MC", string.Empty);
        }

        /// <summary>
        /// The device structures hold a MAC address as twelve ASCII hex digits; shown with colons.
        /// </summary>
        public static string MacAddrChar2String(char[] macAddr)
        {
            return MacAddrWithColon(CharArr2String(macAddr).Trim());
        }

        #endregion

        #region IP addresses

        /// <summary>
        /// Dotted IPv4 text to its number, first octet in the highest byte (192.168.1.10 gives
        /// 0xC0A8010A). IPv6 text gives its last four bytes (the settings and CSV files hold IPv6
        /// addresses that Checks.IsIpAddress passes). Throws FormatException for anything else.
        /// </summary>
        public static uint IPAddress2Number(string ipAddress)
        {
            if (ipAddress.Contains(":")) return IPAddress.Parse(ipAddress.Trim()).GetAddressBytes().Skip(12).Aggregate(0u, (n, b) => (n << 8) | b);
            string[] parts = ipAddress.Trim().Split('.');
            if (parts.Length != 4) throw new FormatException("Not an IPv4 address: " + ipAddress);
            return parts.Aggregate(0u, (n, part) => (n << 8) | byte.Parse(part));
        }

        public static string IPAddress2String(uint ipAddress)
        {
            return IPAddressFromUint(ipAddress).ToString();
        }

        public static IPAddress IPAddressFromUint(uint ipAddress)
        {
            return ipAddress.FromUint();
        }

        /// <summary>
        /// The four address bytes read as one number in machine order, the form IPAddress(long)
        /// takes back: GetIPAddress(ip.GetAddressBytes()) gives the value of new IPAddress(value).
        /// </summary>
        public static uint GetIPAddress(byte[] address)
        {
            return BitConverter.ToUInt32(address, 0);
        }

        /// <summary>
        /// IPv6 text to its 16 address bytes; empty or unreadable text gives the unspecified
        /// address "::".
        /// </summary>
        public static byte[] IPv6_2Byte(string ipv6Address)
        {
            IPAddress address;
            return IPAddress.TryParse(ipv6Address ?? string.Empty, out address) && address.AddressFamily == AddressFamily.InterNetworkV6
                ? address.GetAddressBytes()
                : new byte[16];
        }

        public static string IPv6_2String(byte[] ipv6Address)
        {
            return new IPAddress(ipv6Address).ToString();
        }

        #endregion

        #region Times

        public static int CalcTimeoutInMs(int seconds)
        {
            return seconds * 1000;
        }

        /// <summary>
        /// A time in seconds as days, hours, minutes and seconds, e.g. "1d 02h 03m 04s".
        /// </summary>
        public static string UintTimeToString(uint seconds)
        {
            return string.Format("{0} {1:00}s", UintTimeToStringShort(seconds), seconds % 60);
        }

        public static string UintTimeToStringShort(uint seconds)
        {
            return string.Format("{0}d {1:00}h {2:00}m", seconds / 86400, seconds / 3600 % 24, seconds / 60 % 60);
        }

        #endregion

        #region Texts of the program

        /// <summary>
        /// Version of the running program as "major.minor", with the build number unless withBuild
        /// is false.
        /// </summary>
        public static string NORVIDORVersionString(bool withBuild = true)
        {
            Version version = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            string text = string.Format("{0}.{1:00}", version.Major, version.Minor);
            return withBuild ? string.Format("{0} (Build {1})", text, version.Build) : text;
        }

        /// <summary>
        /// A column text as a grid column and property name: letters, digits and '_' only.
        /// </summary>
        public static string GetColumnNameWithoutSpecialChars(string columnName)
        {
            return Regex.Replace(columnName, "[^A-Za-z0-9_]", string.Empty);
        }

        /// <summary>
        /// A column text on one line: each line break becomes a blank.
        /// </summary>
        public static string GetColumnNameWithoutLfAndCr(string columnName)
        {
            return Regex.Replace(columnName, "\r\n|\r|\n", " ");
        }

        /// <summary>
        /// active_vlan_id_state of the state reply: the low four bits tell how the port got its
        /// default VLAN, the high four bits how it got its voice VLAN.
        /// </summary>
        private static readonly string[] VlanOrigins = { string.Empty, " (RADIUS)", " (Unsecure-VLAN)", " (Auth.-Failure-VLAN)", " (RADIUS inaccessible)" };

        private static string VlanOrigin(int origin)
        {
            return origin < VlanOrigins.Length ? VlanOrigins[origin] : string.Empty;
        }

        public static string GetActiveVlanIdPostfix(ushort vlanId, byte vlanIdState)
        {
            return vlanId + VlanOrigin(vlanIdState & 0x0F);
        }

        public static string GetActiveVoiceVlanIdPostfix(ushort voiceVlanId, byte vlanIdState)
        {
            return voiceVlanId + GetActiveVoiceVlanState(vlanIdState);
        }

        public static string GetActiveVoiceVlanState(byte vlanIdState)
        {
            return VlanOrigin(vlanIdState >> 4);
        }

        #endregion

        #region Master mode

        /// <summary>
        /// Objects whose check box state older master mode files keep in another table than the
        /// master that now owns them (the names still carry the old table's prefix).
        /// </summary>
        private static readonly MasterXMLObject[] MovedMasterObjects =
        {
            new MasterXMLObject { TableName = "industrialfunktioninput", ObjectName = "master_industrialalarms_industrial_function_input_", Comparing = MasterXMLObject.ComparingValues.StartWith },
            new MasterXMLObject { TableName = "industrialfunktioninput", ObjectName = "master_industrialalarms_input_", Comparing = MasterXMLObject.ComparingValues.StartWith },
            new MasterXMLObject { TableName = "zerotouchconfiguration", ObjectName = "master_ip_setup_ZeroTouch_", Comparing = MasterXMLObject.ComparingValues.StartWith },
            new MasterXMLObject { TableName = "radiusmanagementauth", ObjectName = "master_radius_mgmt_auth_", Comparing = MasterXMLObject.ComparingValues.StartWith }
        };

        /// <summary>
        /// Moves the columns of a master mode data set read from file into the tables their
        /// masters read (row 0 of each table holds the states).
        /// </summary>
        public static void ReorganizeMasterModeDS(ref DataSet ds)
        {
            foreach (MasterXMLObject moved in MovedMasterObjects)
            {
                foreach (DataTable table in ds.Tables.Cast<DataTable>().Where(t => t.TableName != moved.TableName && t.Rows.Count > 0).ToList())
                {
                    foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => moved.Comparing == MasterXMLObject.ComparingValues.Equal
                        ? c.ColumnName == moved.ObjectName : c.ColumnName.StartsWith(moved.ObjectName)).ToList())
                    {
                        DataTable target = ds.Tables[moved.TableName] ?? ds.Tables.Add(moved.TableName);
                        if (target.Rows.Count == 0) target.Rows.Add(target.NewRow());
                        if (!target.Columns.Contains(column.ColumnName))
                        {
                            target.Columns.Add(column.ColumnName);
                            target.Rows[0][column.ColumnName] = table.Rows[0][column];
                        }
                        table.Columns.Remove(column);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// The Converter helpers that callers write as extension methods.
    /// </summary>
    public static class ConverterExtensions
    {
        public static string CharArr2String(this char[] value) => Converter.CharArr2String(value);

        public static string MacAddrChar2String(this char[] macAddr) => Converter.MacAddrChar2String(macAddr);

        public static string MacAddrWithoutColon(this string macAddr) => Converter.MacAddrWithoutColon(macAddr);

        public static bool IsByteValueTrue(this byte value) => Converter.IsByteValueTrue(value);

        public static string GetColumnNameWithoutLfAndCr(this string columnName) => Converter.GetColumnNameWithoutLfAndCr(columnName);

        public static string UintTimeToStringShort(this uint seconds) => Converter.UintTimeToStringShort(seconds);
    }
}
