/*
 * Checks the Converter, Checks and IpAddressHelper rules with fixed inputs and expected outputs.
 * The rules covered are IPv4 and IPv6 forms, zero-terminated text buffers, MAC writings, uptime
 * text, inclusive address ranges and the reshaping of old master-mode data sets.
 */
using System;
using System.Data;
using System.Net;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Utils;
using Xunit;

namespace NORVIDOR.Tests.Controller
{
	/// <summary>The conversion and address range rules the device jobs rest on.</summary>
	public class ConverterTests
	{
		[Fact]
		public void IPv4NumbersKeepTheFirstOctetHighAndRejectOtherText()
		{
			// 192 becomes the top byte 0xC0, followed by 168 = 0xA8, 1 = 0x01 and 10 = 0x0A.
			Assert.Equal(0xC0A8010Au, Converter.IPAddress2Number("192.168.1.10"));
			Assert.Equal("172.23.44.111", Converter.IPAddress2String(0xAC172C6F));
			// A valid address needs four parts, each within 0 to 255; three parts, or a part of
			// 256, fail.
			Assert.True(Checks.IsIpAddress("10.0.0.1"));
			Assert.False(Checks.IsIpAddress("10.0.1"));
			Assert.False(Checks.IsIpAddress("10.0.0.256"));
			// The other form: address bytes as IPAddress(long) reads them back.
			IPAddress ip = IPAddress.Parse("10.1.2.3");
			Assert.Equal(ip, new IPAddress(Converter.GetIPAddress(ip.GetAddressBytes())));
			// An empty text gives the all-zero IPv6 address, written "::".
			Assert.Equal("::", Converter.IPv6_2String(Converter.IPv6_2Byte("")));
		}

		[Fact]
		public void TextBuffersAreCutAndEndWithZero()
		{
			byte[] buffer = Converter.String2Byte("abcdef", 4);
			// The buffer is one byte longer than the limit: four characters and a closing zero.
			Assert.Equal(new byte[] { (byte)'a', (byte)'b', (byte)'c', (byte)'d', 0 }, buffer);
			Assert.Equal("abcd", Converter.ByteArr2String(buffer));
			// Reading stops at the first zero, so the 'x' after it is dropped.
			Assert.Equal("ab", Converter.CharArr2String(new[] { 'a', 'b', '\0', 'x' }));
			byte[] secret = Converter.String2Byte("admin", 14);
			Assert.NotEqual(secret, Converter.Crypt(secret));
			// Crypt applied twice returns its input, so the same call both encodes and decodes.
			Assert.Equal(secret, Converter.Crypt(Converter.Crypt(secret)));
		}

		[Fact]
		public void MacAddressFormsMatchAcrossWritings()
		{
			Assert.Equal("00:80:63:4A:0B:0C", Converter.MacAddrChar2String("0080634a0b0c".ToCharArray()));
			// The dash and dot groupings reduce to the same bare form.
			Assert.Equal(Converter.MacAddrWithoutSeparator("00-80-63-4a-0b-0c"), Converter.MacAddrWithoutSeparator("0080.634A.0B0C"));
			Assert.Equal("00:80:63:4A:0B:0C", Converter.MacAddrWithoutMC("00:80:63:4A:0B:0C:MC"));
			// Text that is not a MAC comes back unchanged.
			Assert.Equal("not a mac", Converter.MacAddrWithColon("not a mac"));
			Assert.True(Checks.IsMacAddress("0080634a0b0c"));
		}

		[Fact]
		public void UptimeIsShownInDaysHoursMinutesSeconds()
		{
			// 93784 s = 86400 (1 d) + 7200 (2 h) + 180 (3 m) + 4 s.
			Assert.Equal("1d 02h 03m 04s", Converter.UintTimeToString(93784));
			// The short form drops the seconds, so 61 s shows as one minute.
			Assert.Equal("0d 00h 01m", 61u.UintTimeToStringShort());
		}

		[Fact]
		public void IpRangesIncludeBothEndsAndCarryOverOctets()
		{
			Assert.Equal(new[] { "10.0.0.254", "10.0.0.255", "10.0.1.0" }, IpAddressHelper.GenerateIpRange(IPAddress.Parse("10.0.0.254"), IPAddress.Parse("10.0.1.0")));
			Assert.Equal(new[] { "fe80::ffff", "fe80::1:0" }, IpAddressHelper.GenerateIpRange(IPAddress.Parse("fe80::ffff"), IPAddress.Parse("fe80::1:0")));
			// A start above the stop gives an empty list, not an error.
			Assert.Empty(IpAddressHelper.GenerateIpRange(IPAddress.Parse("10.0.0.2"), IPAddress.Parse("10.0.0.1")));
			// The upper bound counts as inside the range.
			Assert.True(IPAddress.Parse("10.0.1.0").InRange2(IPAddress.Parse("10.0.0.254"), IPAddress.Parse("10.0.1.0")));
			// An IPv6 address lies outside any IPv4 range, even the widest.
			Assert.False(IPAddress.Parse("::1").InRange2(IPAddress.Parse("0.0.0.0"), IPAddress.Parse("255.255.255.255")));
		}

		[Fact]
		public void OldMasterModeFilesGetTheirChecksMovedToTheNewTables()
		{
			var ds = new DataSet();
			DataTable ipsetup = ds.Tables.Add("ipsetup");
			ipsetup.Columns.Add("master_ip_setup_ipv4_dhcp");
			ipsetup.Columns.Add("master_ip_setup_ZeroTouch_Mode");
			ipsetup.Rows.Add("False", "True");

			// The ZeroTouch column moves with its row value into a new zerotouchconfiguration
			// table, while the other column stays in ipsetup.
			Converter.ReorganizeMasterModeDS(ref ds);

			Assert.Equal("True", ds.Tables["zerotouchconfiguration"].Rows[0]["master_ip_setup_ZeroTouch_Mode"]);
			Assert.False(ipsetup.Columns.Contains("master_ip_setup_ZeroTouch_Mode"));
			Assert.Equal("False", ipsetup.Rows[0]["master_ip_setup_ipv4_dhcp"]);
		}
	}
}
