using System.IO;
using System.Linq;
using System.Text;
using CommonServiceLocator;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Files;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.WcfServiceClient.Facades;
using System;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// The server settings (as the settings dialog saves them through ApplicationStateManager), the
	/// predefined devices with their files and the time-scheduled configurations (through their commands).
	/// </summary>
	public class SettingsTests : IClassFixture<StandInServer>
	{
		/// <summary>
		/// The controller settings dialog's save: a changed poll setting is stored on the server (logged, and
		/// loaded again as at login); a poll model that fails its validation is not sent.
		/// </summary>
		[Fact]
		public void ControllerSettingsDialogSavesAChangedPollSettingButNoInvalidOne()
		{
			LogIn("admin", "admin");
			var dialog = ServiceLocator.Current.GetInstance<ServerSettingsViewModel>();
			var closed = 0;
			dialog.Cancel = () => closed++;
			var interval = State.PollSettings.PollInterval;
			try
			{
				dialog.Prepare();
				dialog.PollSettings.PollInterval = TimeSpan.FromMinutes(7);
				dialog.SaveCommand.Execute(null);
				Assert.Equal(1, closed);

				dialog.Prepare();
				dialog.PollSettings.PollInterval = TimeSpan.FromMinutes(8);
				dialog.PollSettings.PingTimeout = TimeSpan.FromSeconds(20);
				dialog.SaveCommand.Execute(null);

				Assert.True(StateManager.LoadSettings());
				Assert.Equal(TimeSpan.FromMinutes(7), State.PollSettings.PollInterval);
				Assert.Equal(TimeSpan.FromSeconds(1), State.PollSettings.PingTimeout);
				Assert.Contains(Discovery.GetAllLogMessages().OfType<ControllerMessage>(), m => m.Message == "Settings changed by admin");
			}
			finally
			{
				State.PollSettings.PollInterval = interval;
				StateManager.SaveSettings();
			}
		}

		[Fact]
		public void PredefinedDevicesAndTheirFilesAreKeptOnTheServer()
		{
			LogIn("admin", "admin");
			Dispatcher.InsertEntity(new PredefinedDevice { MACAddress = "00:80:63:00:00:41", ConfigFileName = "a.cfg" }, true);
			var device = Settings.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage()).PredefinedDevices.Single(d => d.MACAddress == "00:80:63:00:00:41");
			device.ConfigFileName = "b.cfg";
			Dispatcher.UpdateEntity(device, true);
			((FileServiceFacade)ServiceLocator.Current.GetInstance<IFileServiceFacade>()).UploadPredefinedFile(new UploadFileMessage { FileName = "b.cfg", FileStream = new MemoryStream(Encoding.ASCII.GetBytes("hostname S41\n")) });

			Assert.Equal("b.cfg", Settings.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage()).PredefinedDevices.Single(d => d.Id == device.Id).ConfigFileName);
			var files = ServiceLocator.Current.GetInstance<PredefinedDevicesConfigFilesViewModel>();
			files.Prepare();
			Assert.Equal(new[] { "b.cfg" }, files.ConfigFiles);

			Assert.Equal(0, Dispatcher.DeleteEntity(device, true));
			Assert.Empty(Settings.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage()).PredefinedDevices);
		}

		[Fact]
		public void TimeScheduledConfigurationsAreSavedChangedAndDeleted()
		{
			LogIn("admin", "admin");
			var start = new DateTime(2030, 1, 1, 2, 0, 0);
			Dispatcher.InsertEntity(new TimeScheduledConfiguration { IPAddress = "127.0.0.42", ConfigFileName = "c.cfg", StartDateTime = start, EndDateTime = start.AddHours(1) }, true);
			var configuration = Settings.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage()).TimeScheduledConfigurations.Single();
			configuration.EndDateTime = start.AddHours(2);
			Dispatcher.UpdateEntity(configuration, true);
			Assert.Equal(start.AddHours(2), Settings.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage()).TimeScheduledConfigurations.Single().EndDateTime);

			Assert.Equal(0, Dispatcher.DeleteEntity(configuration, true));
			Assert.Empty(Settings.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage()).TimeScheduledConfigurations);
		}
	}
}
