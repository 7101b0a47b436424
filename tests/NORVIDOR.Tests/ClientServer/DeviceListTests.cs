using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Helpers.Behaviours.DragDropHelpers;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Controller.Globals;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.WcfServiceClient.Facades;
using Telerik.WinControls.UI;
using NORVIDOR.Tests.Jobs;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// The user's device lists and their categories, through the command dispatcher as
	/// SwitchListCategoryViewModel drives it (that view model does not load under Mono: its
	/// GridViewRow field needs PresentationFramework), checked against what the server then hands out.
	/// </summary>
	public class DeviceListTests : IClassFixture<StandInServer>
	{
		static SwitchList ServerList(int id)
		{
			return SwitchLists.GetUserSwitchLists(new RequestUserSwitchListsMessage { UserId = State.CurrentUser.Id }).SwitchLists.SingleOrDefault(l => l.Id == id);
		}

		static SwitchList NewList(string name)
		{
			var list = new SwitchList { Name = name };
			Dispatcher.InsertEntity(list, true);
			return list;
		}

		[Fact]
		public void ADeviceListIsCreatedRenamedAndDeleted()
		{
			LogIn("admin", "admin");
			var list = NewList("Halle 7");
			Assert.Equal("Halle 7", ServerList(list.Id).Name);

			list.Name = "Halle 8";
			Dispatcher.UpdateEntity(list, true);
			Assert.Equal("Halle 8", ServerList(list.Id).Name);

			Dispatcher.DeleteEntity(new SwitchList { Id = list.Id }, true);
			Assert.Null(ServerList(list.Id));
			Assert.DoesNotContain(State.Domain.SwitchLists, l => l.Id == list.Id);
		}

		[Fact]
		public void CategoriesAreAddedRenamedAndDeletedWithTheirSubCategories()
		{
			LogIn("admin", "admin");
			var list = NewList("Werk 1");
			var root = new Category(list.Id, null, "Etage 1");
			Dispatcher.InsertEntity(root, true);
			var sub = new Category(list.Id, root.Id, "Raum 2");
			Dispatcher.InsertEntity(sub, true);
			Dispatcher.UpdateEntity(new Category { Id = root.Id, SwitchListId = list.Id, Name = "Etage 0", PositionIndexInParent = root.PositionIndexInParent }, true);

			var categories = ServerList(list.Id).Categories;
			Assert.Equal(new[] { "Etage 0", "Raum 2" }, categories.Select(c => c.Name).OrderBy(n => n));
			Assert.Equal(root.Id, categories.Single(c => c.Name == "Raum 2").ParentId);

			Dispatcher.DeleteEntity(State.Domain.Categories.Single(c => c.Id == root.Id), true);
			Assert.Empty(ServerList(list.Id).Categories);
			Assert.DoesNotContain(State.Domain.Categories, c => c.Id == sub.Id);
		}

		/// <summary>
		/// Out again as a drag from the main window's device grid onto "Unassigned Devices" takes them: the grid's drag
		/// data (handed to the WPF view through OLE, so serialized) carries the row's switch as the client domain holds
		/// it, and the view model's GridViewDropMessage handler removes that switch's device in the list from its category.
		/// </summary>
		[Fact]
		public void DevicesMoveIntoACategoryAndOutAgain()
		{
			LogIn("admin", "admin");
			var sw = Discovery.AddSwitchToDb(new RequestSwitchEntityMessage { Switch = new SwitchlistObject { IpAddress = "127.0.0.21", MacAddress = "00:80:63:00:00:21", SwitchName = "S21" } }).NewSwitch;
			var list = NewList("Werk 2");
			var category = new Category(list.Id, null, "Halle");
			Dispatcher.InsertEntity(category, true);
			var device = new Device(sw.Id, list.Id);
			Dispatcher.InsertEntity(device, true);

			Assert.Equal(1, Dispatcher.Dispatch<MoveDevicesToCategoryCommandModel, int>(new MoveDevicesToCategoryCommandModel(category.Id, new[] { device }, true)));
			Assert.Equal(category.Id, Discovery.GetAllDevices().Single(d => d.Id == device.Id).AssignedToCategories.Single().CategoryId);
			Assert.Equal(category.Id, device.AssignedToCategories.Single().CategoryId);

			bool clientServer = Globals.ClientServer;
			new Globals(true);
			try
			{
				// On the tests' one UI thread: under Mono a worker's end is posted to the thread of the first control.
				DataObject data = null;
				EditorHost.Run(form => false, () =>
				{
					using (var grid = new DragAndDropGrid { Columns = { new GridViewTextBoxColumn("IpAddress") }, DataSource = new BindingList<SwitchListViewModel> { SwitchListViewModel.CreateFromSwitchlistObject(sw, true, list.Id) } })
					{
						grid.Rows[0].IsSelected = true;
						data = (DataObject)typeof(DragAndDropGrid).GetMethod("DragData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
						Assert.Same(grid, data.GetData(typeof(DragAndDropGrid).FullName));
					}
				});
				var stream = new MemoryStream();
				new BinaryFormatter().Serialize(stream, data.GetData(typeof(DragDropLocal)));
				stream.Position = 0;
				var dragged = Assert.IsType<SwitchlistObject[]>(((DragDropLocal)new BinaryFormatter().Deserialize(stream)).GetObject());
				Assert.Equal(device.Id, dragged.Single().Devices.Single().Id);

				// As the GridViewDropMessage handler does (SwitchListCategoryViewModel does not load under Mono).
				var devices = dragged.Select(s => s.Devices.FirstOrDefault(d => d.SwitchListId == list.Id)).Where(d => d != null).ToList();
				Dispatcher.Dispatch<RemoveDevicesFromCategoryCommandModel, int>(new RemoveDevicesFromCategoryCommandModel(devices));
			}
			finally
			{
				new Globals(clientServer);
			}
			Assert.Empty(Discovery.GetAllDevices().Single(d => d.Id == device.Id).AssignedToCategories);
			Assert.Empty(device.AssignedToCategories);
		}

		[Fact]
		public void ALockedSwitchIsRefusedToOthersUntilItIsUnlocked()
		{
			string kimsToken = UserToken("kim");
			int adminId = State.CurrentUser.Id, kimId = Users.GetAllUsers(new RalreTra.Common.Messaging.Users.RequestAllUsersMessage()).Users.Single(u => u.Username == "kim").Id;
			string adminToken = Users.Token;
			// As SwitchListCategoryViewModel.LockUnlockSwitch and IsSwitchIsLocked call the facade.
			Assert.True(SwitchLists.LockUnlockSwitch(new RequestLockUnlockSwitchMessage { UserId = adminId, SwitchId = 42, Lock = true }));

			UsersServiceFacade.SetToken(kimsToken);
			Assert.False(SwitchLists.LockUnlockSwitch(new RequestLockUnlockSwitchMessage { UserId = kimId, SwitchId = 42, Lock = true }));
			var locked = SwitchLists.SwitchIsLocked(new RequestSwitchIsLockedMessage { UserId = kimId, SwitchId = 42 });
			Assert.True(locked.IsLocked);
			Assert.Equal("admin", locked.User.Username);

			UsersServiceFacade.SetToken(adminToken);
			Assert.True(SwitchLists.LockUnlockSwitch(new RequestLockUnlockSwitchMessage { UserId = adminId, SwitchId = 42, Lock = false }));
			UsersServiceFacade.SetToken(kimsToken);
			Assert.True(SwitchLists.LockUnlockSwitch(new RequestLockUnlockSwitchMessage { UserId = kimId, SwitchId = 42, Lock = true }));
			// At login the client gives back what the user still holds.
			SwitchLists.ReleaseAllUserSwitchesLocks(new RequestLockUnlockSwitchMessage { UserId = kimId });
			Assert.False(SwitchLists.SwitchIsLocked(new RequestSwitchIsLockedMessage { UserId = adminId, SwitchId = 42 }).IsLocked);
			UsersServiceFacade.SetToken(adminToken);
		}
	}
}
