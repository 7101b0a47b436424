// Stand-in for the RalreTra WCF server: the switch-list and categories services (RalreTra.WcfServiceClient's
// ISwitchListService, ICategoriesService) on the in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Categories;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Common.Models;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;
using RalreTra.WcfServiceClient.CategoriesService;
using RalreTra.WcfServiceClient.SwitchListService;

namespace RalreTra.StandInServer
{
	class SwitchListService : ServiceBase, ISwitchListService
	{
		static List<SwitchList> Lists(Func<SwitchList, bool> which)
		{
			S.Fill();
			return S.SwitchLists.Where(which).ToList();
		}

		public ResponseGetAllSwitchlistsMessage GetAllSwitchLists(RequestAllSwitchListsMessage m)
		{
			return Do(m, s => new ResponseGetAllSwitchlistsMessage { SwitchLists = Lists(l => true) });
		}

		public ValueResponse<SwitchList> AddSwitchlist(ValueRequest<string> m)
		{
			return Do(m, s =>
			{
				// A new list belongs to the user who made it.
				var list = new SwitchList(true) { Id = S.NextId(), Name = m.Value, DateCreated = DateTime.Now, CreatedBy = s.User.Username };
				S.SwitchLists.Add(list);
				var assignment = new UserSwitchLists { Id = S.NextId(), UserId = s.User.Id, SwitchListId = list.Id };
				S.UserSwitchLists.Add(assignment);
				S.Publish(s, DeviceState.Added, list.Id, list);
				return new ValueResponse<SwitchList>(list);
			});
		}

		public bool RenameSwitchlist(RequestRenameSwitchlistMessage m)
		{
			return Do(m, s =>
			{
				var list = S.SwitchLists.FirstOrDefault(l => l.Id == m.SwitchlistId);
				if (list == null)
					return false;
				list.Name = m.NewName;
				S.Fill();
				S.Publish(s, DeviceState.Updated, list.Id, list);
				return true;
			});
		}

		public bool AssignSwitchlistToUser(RequestAssignSwitchlistToUserMessage m)
		{
			return Do(m, s =>
			{
				foreach (var a in m.UserSwitchLists.Where(a => !S.UserSwitchLists.Any(u => u.UserId == a.UserId && u.SwitchListId == a.SwitchListId)))
				{
					a.Id = S.NextId();
					S.UserSwitchLists.Add(a);
					S.Publish(s, DeviceState.Added, a.SwitchListId, a);
				}
				return true;
			});
		}

		public bool UnassignSwitchlistFromUser(RequestUnassignSwitchlistFromUserMessage m)
		{
			return Do(m, s =>
			{
				foreach (var a in S.UserSwitchLists.Where(u => m.UserSwitchLists.Any(a => u.UserId == a.UserId && u.SwitchListId == a.SwitchListId)).ToList())
				{
					S.Publish(s, DeviceState.Deleted, a.SwitchListId, a);
					S.UserSwitchLists.Remove(a);
				}
				return true;
			});
		}

		public bool ChangeLastSwitchList(RequestUserChangeLastSwitchListMessage m)
		{
			return Do(m, s =>
			{
				var u = S.Users.FirstOrDefault(x => x.Id == m.UserId);
				if (u == null)
					return false;
				u.LastSwitchListId = m.SwitchListId;
				u.LastSelectedCategoryId = m.SelectedCategoryId;
				return true;
			});
		}

		public ResponseUserSwitchListsMessage GetUserSwitchLists(RequestUserSwitchListsMessage m)
		{
			return Do(m, s => new ResponseUserSwitchListsMessage { SwitchLists = Lists(l => S.UserSwitchLists.Any(u => u.UserId == m.UserId && u.SwitchListId == l.Id)) });
		}

		/// <summary>A device stands in one category at most: a new assignment replaces the old one.</summary>
		static DeviceToCategory Assign(Session s, int deviceId, int categoryId)
		{
			S.RemoveDeviceToCategories(s, d => d.DeviceId == deviceId);
			var link = new DeviceToCategory(deviceId, categoryId) { Id = S.NextId(), DateCreated = DateTime.Now };
			S.DeviceToCategories.Add(link);
			S.Publish(s, DeviceState.Added, S.Categories.First(c => c.Id == categoryId).SwitchListId, link);
			return link;
		}

		public ValueResponse<int> AddDeviceToCategory(ValueRequest<DeviceToCategory> m)
		{
			return Do(m, s => new ValueResponse<int>(Assign(s, m.Value.DeviceId, m.Value.CategoryId).Id));
		}

		public ValueListResponse<DeviceToCategory> AddDevicesToCategory(ValueRequest<DevicesToCategoryDto> m)
		{
			return Do(m, s => new ValueListResponse<DeviceToCategory>(m.Value.DeviceIds.Select(d => Assign(s, d, m.Value.CategoryId)).ToArray()));
		}

		public BaseResponse RemoveDeviceFromCategory(ValueRequest<Device> m)
		{
			return Do(m, s =>
			{
				S.RemoveDeviceToCategories(s, d => d.DeviceId == m.Value.Id);
				return new BaseResponse();
			});
		}

		public BaseResponse RemoveDevicesFromCategory(ValueListRequest<int> m)
		{
			return Do(m, s =>
			{
				S.RemoveDeviceToCategories(s, d => m.Values.Contains(d.DeviceId));
				return new BaseResponse();
			});
		}

		public void DeleteSwitchListWithAllRelatedCategories(RequestSwitchListDeleteMessage m)
		{
			Do(m, s =>
			{
				var list = S.SwitchLists.FirstOrDefault(l => l.Id == m.SwitchListId);
				if (list == null)
					return;
				S.RemoveDevices(s, d => d.SwitchListId == list.Id);
				S.Categories.RemoveAll(c => c.SwitchListId == list.Id);
				S.Publish(s, DeviceState.Deleted, list.Id, list);
				S.UserSwitchLists.RemoveAll(u => u.SwitchListId == list.Id);
				S.SwitchLists.Remove(list);
			});
		}

		public bool LockUnlockSwitch(RequestLockUnlockSwitchMessage m)
		{
			return Do(m, s =>
			{
				int holder;
				bool held = S.Locks.TryGetValue(m.SwitchId, out holder);
				if (held && holder != m.UserId)
					return false;
				if (m.Lock)
					S.Locks[m.SwitchId] = m.UserId;
				else
					S.Locks.Remove(m.SwitchId);
				return true;
			});
		}

		public ResponseSwitchIsLockedMessage SwitchIsLocked(RequestSwitchIsLockedMessage m)
		{
			return Do(m, s =>
			{
				int holder;
				bool held = S.Locks.TryGetValue(m.SwitchId, out holder);
				return new ResponseSwitchIsLockedMessage { IsLocked = held, User = held ? Copy(S.Users.FirstOrDefault(u => u.Id == holder)) : null };
			});
		}

		public void ReleaseAllUserSwitchesLocks(RequestLockUnlockSwitchMessage m)
		{
			Do(m, s =>
			{
				foreach (var k in S.Locks.Where(l => l.Value == m.UserId).ToList())
					S.Locks.Remove(k.Key);
			});
		}

		public ResponceGetAllActiveSwitchLocksMessage GetAllActiveSwitchLocks()
		{
			lock (S.Lock)
				return new ResponceGetAllActiveSwitchLocksMessage
				{
					SwitchLocks = S.Locks.Select(l => new { Lock = l, User = S.Users.FirstOrDefault(u => u.Id == l.Value), Switch = S.Switches.FirstOrDefault(w => w.Id == l.Key) })
						.Select(l => new SwitchLockView { SwitchId = l.Lock.Key, UserId = l.Lock.Value, UserLogin = l.User?.Username, SwitchIpAddress = l.Switch?.IpAddress, SwitchMacAddress = l.Switch?.MacAddress, SwitchName = l.Switch?.SwitchName }).ToList()
				};
		}
	}

	class CategoriesService : ServiceBase, ICategoriesService
	{
		static ResponseAddCategoryMessage Add(Session s, int? switchListId, int? parentId, string name)
		{
			var category = new Category(switchListId, parentId, name) { Id = S.NextId(), DateCreated = DateTime.Now, CreatedBy = s.User.Username, DevicetoCategories = new List<DeviceToCategory>(), Categories = new System.Collections.ObjectModel.ObservableCollection<Category>() };
			category.PositionIndexInParent = S.Categories.Count(c => c.SwitchListId == switchListId && c.ParentId == parentId);
			S.Categories.Add(category);
			S.Publish(s, DeviceState.Added, switchListId, category);
			return new ResponseAddCategoryMessage { NewCategory = category };
		}

		public ResponseAddCategoryMessage AddRootCategory(RequestAddRootCategoryMessage m)
		{
			return Do(m, s => Add(s, m.ParentSwitchListId, null, m.NewCategoryName));
		}

		public ResponseAddCategoryMessage AddSubCategory(RequestAddSubCategoryMessage m)
		{
			return Do(m, s => Add(s, S.Categories.First(c => c.Id == m.ParentCategoryId).SwitchListId, m.ParentCategoryId, m.NewCategoryName));
		}

		public bool DeleteCategory(RequestDeleteCategoryMessage m)
		{
			return Do(m, s =>
			{
				var category = S.Categories.FirstOrDefault(c => c.Id == m.CategoryId);
				if (category == null)
					return false;
				// The sub-categories go with it, their devices fall back to unassigned.
				foreach (var c in S.Categories.Where(c => c.ParentId == category.Id).ToList())
					DeleteCategory(new RequestDeleteCategoryMessage { CategoryId = c.Id, UserToken = m.UserToken });
				S.RemoveDeviceToCategories(s, d => d.CategoryId == category.Id);
				S.Categories.Remove(category);
				S.Publish(s, DeviceState.Deleted, category.SwitchListId, category);
				return true;
			});
		}

		public bool UpdateCategory(RequestUpdateCategoryMessage m)
		{
			return Do(m, s =>
			{
				var category = S.Categories.FirstOrDefault(c => c.Id == m.Category.Id);
				if (category == null)
					return false;
				category.Name = m.Category.Name;
				category.ParentId = m.Category.ParentId;
				category.PositionIndexInParent = m.Category.PositionIndexInParent;
				category.DateModified = DateTime.Now;
				S.Fill();
				S.Publish(s, DeviceState.Updated, category.SwitchListId, category);
				return true;
			});
		}
	}
}
