using System.Net;
using NORVIDOR.common;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;

namespace NORVIDOR.Tests.Main
{
	/// <summary>
	/// The device grid's row takes its fields by the source that filled the device, under the names
	/// the readers set (device list file, life packet) and the grid's own names for them.
	/// </summary>
	public class DeviceSourceTests
	{
		[Fact]
		public void ARowFromALifePacketIsNewAndShowsThePacketsValues()
		{
			var sw = new SwitchlistObject(IPAddress.Parse("127.0.0.7")) { FilledBy = FilledByValues.FromLifePacket, Temperature = 41, IsOnline = true };

			var row = SwitchListViewModel.CreateFromSwitchlistObject(sw, true, null);

			Assert.True(row.IsNew);
			Assert.Equal("41", row.Temperature);
		}

		[Fact]
		public void AnOfflineRowFromTheDeviceListFileShowsTheSavedValues()
		{
			var sw = new SwitchlistObject(IPAddress.Parse("127.0.0.8")) { FilledBy = FilledByValues.SWITCHLIST, SerieNo = "4711" };

			var row = SwitchListViewModel.CreateFromSwitchlistObject(sw, false, null);

			Assert.True(row.IsNew);
			Assert.Equal("4711", row.SerieNo);
		}
	}
}
