using System.Collections.Generic;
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
	/// predefined devices with their files and the time-scheduled configurations (through their dialogs'
	/// view models and commands).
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
			// The dialog closes itself through Cancel after a successful save, so this counter
			// counts saves that went through.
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
				// A ping timeout of 20 seconds makes the poll model fail validation, so the 8
				// minutes are not sent either.
				dialog.PollSettings.PingTimeout = TimeSpan.FromSeconds(20);
				dialog.SaveCommand.Execute(null);

				// Reloading the settings as at login makes the next checks read the server's
				// values, not the dialog's.
				Assert.True(StateManager.LoadSettings());
				Assert.Equal(TimeSpan.FromMinutes(7), State.PollSettings.PollInterval);
				// One second is still the stored ping timeout, because the invalid model was never
				// sent.
				Assert.Equal(TimeSpan.FromSeconds(1), State.PollSettings.PingTimeout);
				Assert.Contains(Discovery.GetAllLogMessages().OfType<ControllerMessage>(), m => m.Message == "Settings changed by admin");
			}
			finally
			{
				// Only the poll interval is restored, since that is the only value the test
				// stored.
				State.PollSettings.PollInterval = interval;
				StateManager.SaveSettings();
			}
		}

		[Fact]
		public void PredefinedDevicesAreAddedEditedAndDeletedThroughTheirDialog()
		{
			LogIn("admin", "admin");
			var dialog = ServiceLocator.Current.GetInstance<PredefinedDevicesListViewModel>();
			try
			{
				// The upload is on the concrete FileServiceFacade, hence the cast, and both files
				// get the same content.
				foreach (var name in new[] { "a.cfg", "b.cfg" })
					((FileServiceFacade)ServiceLocator.Current.GetInstance<IFileServiceFacade>()).UploadPredefinedFile(new UploadFileMessage { FileName = name, FileStream = new MemoryStream(Encoding.ASCII.GetBytes("hostname S41\n")) });
				var files = ServiceLocator.Current.GetInstance<PredefinedDevicesConfigFilesViewModel>();
				files.Prepare();
				Assert.Equal(new[] { "a.cfg", "b.cfg" }, files.ConfigFiles);

				dialog.Prepare();
				// AddCommand puts a new device in SelectedDevice, and saving it with itself as the
				// parameter stores it.
				dialog.AddCommand.Execute(null);
				dialog.SelectedDevice.MACAddress = "00:80:63:00:00:41";
				dialog.SelectedDevice.ConfigFileName = "a.cfg";
				dialog.SaveCommand.Execute(dialog.SelectedDevice);
				var device = dialog.PredefinedDevices.Single();
				device.ConfigFileName = "b.cfg";
				// The same device is saved a second time after being edited, so it is updated
				// rather than added.
				dialog.SaveCommand.Execute(device);
				Assert.Equal("b.cfg", PredefinedDevices().Single(d => d.MACAddress == "00:80:63:00:00:41").ConfigFileName);

				dialog.AddCommand.Execute(null);
				dialog.SelectedDevice.MACAddress = "00:80:63:00:00:41";
				dialog.SelectedDevice.ConfigFileName = "a.cfg";
				dialog.SaveCommand.Execute(dialog.SelectedDevice);
				// The server keeps only one device per MAC address, and the refusal comes back as
				// the model's validation text.
				Assert.Equal("This MAC Address is already existing.", dialog.SelectedDevice.ValidationResult);
				Assert.Single(PredefinedDevices());

				// The stored device is picked by its non-zero Id, past any unsaved entry the
				// dialog still lists.
				dialog.DeleteCommand.Execute(dialog.PredefinedDevices.Single(d => d.Id != 0));
				Assert.Empty(PredefinedDevices());
			}
			finally
			{
				// Cleanup removes any devices left over from a failed run, and then the two
				// uploaded files.
				PredefinedDevices().ForEach(d => Dispatcher.DeleteEntity(d, true));
				((SettingsFacade)Settings).DeletePredefinedDeviceFiles(new DeleteFilesMessage { FileNames = { "a.cfg", "b.cfg" } });
			}
		}

		[Fact]
		public void TimeScheduledConfigurationsAreAddedEditedAndDeletedThroughTheirDialog()
		{
			LogIn("admin", "admin");
			var dialog = ServiceLocator.Current.GetInstance<TimeScheduledConfigurationViewModel>();
			try
			{
				dialog.Prepare();
				dialog.AddCommand.Execute(null);
				var configuration = dialog.SelectedConfiguration;
				configuration.ConfigFileName = "c.cfg";
				// The last octet 256 is above 255, so validation refuses the address and nothing
				// is stored.
				configuration.IPAddress = "127.0.0.256";
				dialog.SaveCommand.Execute(configuration);
				Assert.Equal("Please enter a valid IP address.", configuration.ValidationResult);
				Assert.Empty(TimeScheduledConfigurations());

				configuration.IPAddress = "127.0.0.42";
				dialog.SaveCommand.Execute(configuration);
				// After the save, the dialog's list holds the stored configuration, which is taken
				// again for the edit.
				configuration = dialog.Configurations.Single();
				Assert.Equal("127.0.0.42", TimeScheduledConfigurations().Single().IPAddress);
				// Moving the end one hour later checks that an update reaches the server.
				var end = configuration.EndDateTime.AddHours(1);
				configuration.EndDateTime = end;
				dialog.SaveCommand.Execute(configuration);
				Assert.Equal(end, TimeScheduledConfigurations().Single().EndDateTime);

				dialog.DeleteCommand.Execute(dialog.Configurations.Single());
				Assert.Empty(TimeScheduledConfigurations());
			}
			finally
			{
				// Deletes whatever a failed run left stored, so the next test starts with no
				// configurations.
				TimeScheduledConfigurations().ForEach(c => Dispatcher.DeleteEntity(c, true));
			}
		}

		/// <summary>
		/// The lists are materialized so that the finally blocks can use ForEach.
		/// </summary>
		static List<PredefinedDevice> PredefinedDevices()
		{
			return Settings.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage()).PredefinedDevices.ToList();
		}

		static List<TimeScheduledConfiguration> TimeScheduledConfigurations()
		{
			return Settings.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage()).TimeScheduledConfigurations.ToList();
		}
	}
}
