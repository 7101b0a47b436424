using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>The database management: switches and device lists through the commands as DatabaseManagmentViewModel and the import (Main.BackgroundWorkers) dispatch them, and the server's switches.</summary>
	public class DatabaseTests : IClassFixture<StandInServer>
	{
		static List<SwitchlistObject> Import(params string[] macs)
		{
			var switches = macs.Select((mac, i) => new SwitchlistObject { IpAddress = "127.0.1." + (i + 1), MacAddress = mac, SwitchName = "S" + mac.Substring(15), FilledBy = FilledByValues.File }).ToList();
			// The list returned is the one dispatched. The tests read the Ids the insert sets on
			// these same objects.
			Dispatcher.Dispatch<InsertSwitchesCommandModel, int>(new InsertSwitchesCommandModel(switches, true));
			return switches;
		}

		static List<SwitchlistObject> ServerSwitches()
		{
			// This asks the server directly, not the client's State, so it shows what was really
			// stored.
			return Discovery.GetAllDbSwitches(new RequestGetAllDbSwitchesMessage()).NewSwitches;
		}

		[Fact]
		public void ImportedSwitchesGoIntoTheDatabaseOncePerMac()
		{
			LogIn("admin", "admin");
			var imported = Import("00:80:63:00:01:01", "00:80:63:00:01:02");
			Assert.All(imported, s => Assert.True(s.Id > 0));
			Assert.Contains(State.Domain.Switches, s => s.Id == imported[0].Id);

			// The same MAC again must reuse the stored row and its Id, not add a second switch.
			var again = Import("00:80:63:00:01:01");
			Assert.Equal(imported[0].Id, again[0].Id);
			Assert.Single(ServerSwitches(), s => s.MacAddress == "00:80:63:00:01:01");
		}

		[Fact]
		public void SwitchesAreAddedToADeviceListAndRemovedAgain()
		{
			LogIn("admin", "admin");
			var switches = Import("00:80:63:00:02:01", "00:80:63:00:02:02");
			var list = new SwitchList { Name = "Lager" };
			Dispatcher.InsertEntity(list, true);

			Dispatcher.Dispatch<InsertDevicesCommandModel, int>(new InsertDevicesCommandModel(list.Id, switches));
			var devices = Discovery.GetAllDevices().Where(d => d.SwitchListId == list.Id).ToList();
			// The devices come back in no set order, so their SwitchIds are sorted. This relies on
			// the imported Ids rising in list order.
			Assert.Equal(switches.Select(s => s.Id), devices.Select(d => d.SwitchId).OrderBy(id => id));

			// The devices to delete come from the client domain, so the insert must already have
			// reached it.
			Dispatcher.Dispatch<DeleteDevicesCommandModel, int>(new DeleteDevicesCommandModel(State.Domain.Devices.Where(d => d.SwitchListId == list.Id).ToList(), true));
			Assert.DoesNotContain(Discovery.GetAllDevices(), d => d.SwitchListId == list.Id);
		}

		[Fact]
		public void DeletedSwitchesLeaveTheDatabaseWithTheirDevices()
		{
			LogIn("admin", "admin");
			var switches = Import("00:80:63:00:03:01");
			var list = new SwitchList { Name = "Keller" };
			Dispatcher.InsertEntity(list, true);
			Dispatcher.Dispatch<InsertDevicesCommandModel, int>(new InsertDevicesCommandModel(list.Id, switches));

			// A switch that is still in a device list is deleted. Its devices must go with it on
			// the server, and it must leave the client domain too.
			Dispatcher.Dispatch<DeleteSwitchesCommandModel, int>(new DeleteSwitchesCommandModel(switches, true));
			Assert.DoesNotContain(ServerSwitches(), s => s.Id == switches[0].Id);
			Assert.DoesNotContain(Discovery.GetAllDevices(), d => d.SwitchId == switches[0].Id);
			Assert.DoesNotContain(State.Domain.Switches, s => s.Id == switches[0].Id);
		}

		/// <summary>
		/// The dialog "Add new devices": each address added goes into the database and is listed by the
		/// database switch list; a malformed one is refused with a message.
		/// </summary>
		[Fact]
		public void AddressesAddedByHandAreListedAndAMalformedOneIsRefused()
		{
			LogIn("admin", "admin");
			var list = ServiceLocator.Current.GetInstance<DatabaseSwitchListViewModel>();
			var dialog = ServiceLocator.Current.GetInstance<AddSwitchToDatabaseViewModel>();
			// Each accepted address closes the dialog once through Cancel. The count tells
			// accepted adds from refused ones.
			var closed = 0;
			dialog.Cancel = () => closed++;
			// Init registers the list with the messenger. The finally block unregisters it so it
			// gets no messages in later tests.
			list.Init();
			try
			{
				foreach (var address in new[] { "127.0.4.1", "127.0.4.2" })
				{
					dialog.IpAddress = address;
					dialog.AddCommand.Execute(null);
				}
				Assert.Equal(2, closed);
				// Other tests' switches share this list, so only this test's 127.0.4.x addresses
				// are compared.
				Assert.Equal(new[] { "127.0.4.1", "127.0.4.2" }, list.Switches.Select(s => s.IPv4Address).Where(a => a.StartsWith("127.0.4.")));
				Assert.Equal(2, ServerSwitches().Count(s => s.IpAddress.StartsWith("127.0.4.")));

				// The receiver is opened before the command so that the refusal message is caught.
				using (var refused = new Received<GenericMessage<Exception>>())
				{
					dialog.IpAddress = "127.0.4";
					dialog.AddCommand.Execute(null);
					Assert.True(refused.WaitFor(m => m.Content is CommandValidationException && m.Content.Message == ResourcesMessageBox.mbtErrorIPAddressIsNotValid, 0));
				}
				Assert.Equal(2, closed);
				// The prefix without the trailing dot also matches "127.0.4", so a count of 2
				// shows the malformed address was not stored.
				Assert.Equal(2, ServerSwitches().Count(s => s.IpAddress.StartsWith("127.0.4")));
			}
			finally
			{
				Messenger.Default.Unregister(list);
			}
		}

		/// <summary>
		/// What ChangeAutodiscoveryState and ChangeLogMessagesListeningState do (their worker sets the
		/// switch on the server, then checks the listeners); the methods themselves also set IsBusy,
		/// whose BusyIndicator does not load under Mono.
		/// </summary>
		[Fact]
		public void AutoDiscoveryAndLogListeningAreSwitchedOnTheServer()
		{
			LogIn("admin", "admin");
			var viewModel = ServiceLocator.Current.GetInstance<DatabaseManagmentViewModel>();
			using (var changed = new Received<AutodiscoveryStateChangedMessage>())
			{
				// Both switches are set on the server directly. CheckAllListeners has to read them
				// back into the view model and State.
				Discovery.SetAutomaticDiscoveryState(new RequestSetAutomaticDiscoveryStateMessage { EnableAutomaticDiscovery = true });
				Discovery.SetLogMessagesListeningState(true);
				try
				{
					viewModel.CheckAllListeners();
					Assert.True(viewModel.AutodiscoveryEnabled && viewModel.LogMessagesListeningEnabled);
					Assert.True(State.AutodiscoveryEnabled && State.LogMessagesListeningEnabled);
					Assert.True(changed.WaitFor(m => m.IsAutodiscoveryEnabled, 0));
				}
				finally
				{
					// Both switches are turned off again even if an assert fails, so later tests
					// start with both off.
					Discovery.SetAutomaticDiscoveryState(new RequestSetAutomaticDiscoveryStateMessage { EnableAutomaticDiscovery = false });
					Discovery.SetLogMessagesListeningState(false);
					viewModel.CheckAllListeners();
				}
				Assert.False(viewModel.AutodiscoveryEnabled || viewModel.LogMessagesListeningEnabled);
				Assert.False(State.AutodiscoveryEnabled || State.LogMessagesListeningEnabled);
			}
		}
	}
}
