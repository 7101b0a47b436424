/*
 * Declares the switch-list contract: creating, renaming and deleting lists, assigning them to
 * users, sorting devices into categories, and locking switches. Most calls take a request message
 * and return a response message or a bool, while category membership uses plain ids and domain
 * objects.
 */
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Interfaces
{
    public interface ISwitchListFacade
    {
        ResponseGetAllSwitchlistsMessage GetAllSwitchLists(RequestAllSwitchListsMessage message);

        SwitchList AddSwitchlist(string listName);
        
        bool RenameSwitchlist(RequestRenameSwitchlistMessage message);
        
        bool AssignSwitchlistToUser(RequestAssignSwitchlistToUserMessage message);

        bool UnassignSwitchlistFromUser(RequestUnassignSwitchlistFromUserMessage message);

        bool ChangeLastSwitchList(RequestUserChangeLastSwitchListMessage message);

        ResponseUserSwitchListsMessage GetUserSwitchLists(RequestUserSwitchListsMessage message);

        int AddDeviceToCategory(DeviceToCategory deviceToCategory);

        /// <summary>
        /// Adds many devices to one category in a single call and returns an array of
        /// DeviceToCategory, where AddDeviceToCategory takes one link and returns an int.
        /// </summary>
        DeviceToCategory[] AddDevicesToCategory(int categoryId, int[] deviceIds);

        void DeleteSwitchListWithAllRelatedCategories(int switchListId);
        
        void RemoveDeviceFromCategory(Device device);

        void RemoveDevicesFromCategory(int[] deviceIds); 

        bool LockUnlockSwitch(RequestLockUnlockSwitchMessage message);
        ResponseSwitchIsLockedMessage SwitchIsLocked(RequestSwitchIsLockedMessage message);
        void ReleaseAllUserSwitchesLocks(RequestLockUnlockSwitchMessage message);
        ResponceGetAllActiveSwitchLocksMessage GetAllActiveSwitchLocks();
    }
}
