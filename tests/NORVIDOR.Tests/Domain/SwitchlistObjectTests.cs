/*
 * Round-trips a switch record through DataContractSerializer. It also checks that setting the
 * fixed-IP resource address changes the record's flag, name and MAC.
 */
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;
using Resources = RalreTra.Controller.Resources.Resources;

namespace NORVIDOR.Tests.Domain
{
	/// <summary>A switch record as the client gets it from the server: created, sent, read back.</summary>
	public class SwitchlistObjectTests
	{
		[Fact]
		public void ASwitchRecordCrossesTheDataContractSerializer()
		{
			var sw = new SwitchlistObject(IPAddress.Parse("127.0.0.5")) { MacAddress = "00:0C:13:00:00:05", SwitchName = "sw5", ActiveVlanIds = new ushort[] { 1, 20 } };
			var serializer = new DataContractSerializer(typeof(SwitchlistObject));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, sw);
			stream.Position = 0;
			var back = (SwitchlistObject)serializer.ReadObject(stream);

			// Besides equality of the two objects, the IP text, the VLAN array and SerieNo are
			// checked directly.
			Assert.Equal(sw, back);
			Assert.Equal("127.0.0.5", back.IpAddress);
			Assert.Equal(new ushort[] { 1, 20 }, back.ActiveVlanIds);
			Assert.Equal(sw.SerieNo, back.SerieNo);
		}

		[Fact]
		public void TheFixedIPAddressMarksTheRecordAsFixed()
		{
			var sw = new SwitchlistObject { SwitchName = "sw", MacAddress = "00:0C:13:00:00:06" };
			// This IpAddress value, set after the name and MAC, marks the record as fixed and
			// overwrites both with "Fixed IP".
			sw.IpAddress = Resources.FixedIPAddress;

			Assert.True(sw.isFixedIpAddress);
			Assert.Equal("Fixed IP", sw.SwitchName);
			Assert.Equal("Fixed IP", sw.MacAddress);
		}
	}
}
