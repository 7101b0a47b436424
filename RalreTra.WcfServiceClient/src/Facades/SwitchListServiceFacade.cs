/*
 * Forwards switch-list operations to the remote switch-list service: listing, creating, renaming
 * and deleting switch lists, assigning them to users, linking devices to categories, and locking
 * switches. Each public method either passes its request message through or builds one from its
 * arguments. It then hands the message to the inherited ExecuteServiceMethod with a lambda that
 * creates a SwitchListServiceClient at the location ClientFactory reports, calls the matching
 * operation and returns that client. Results leave the lambda through a captured local that the
 * method returns afterwards, and the BeforeExecute override stamps the current user's token onto
 * BaseMessage requests.
 */
namespace RalreTra.WcfServiceClient.Facades
{
    using System;
    using CommonServiceLocator;
    using RalreTra.Common.Messaging.Base;
    using RalreTra.Common.Interfaces;
    using RalreTra.WcfServiceClient.SwitchListService;
    using RalreTra.Common.Messaging.SwitchLists;

    /// <summary>
    /// Implements ISwitchListFacade on top of ServiceFacadeBase, which supplies
    /// ExecuteServiceMethod and the BeforeExecute hook overridden below.
    /// </summary>
    public class SwitchListServiceFacade : ServiceFacadeBase<SwitchListServiceClient>, ISwitchListFacade
    {
        /// <summary>
        /// Only messages that are BaseMessage instances get a token; for any other type the as-cast
        /// yields null and the message passes through unchanged.
        /// </summary>
        protected override void BeforeExecute<TInput>(TInput message)
        {
            var baseMsg = message as BaseMessage;
            if (baseMsg != null)
            {
                // IUsersFacade is resolved through the service locator on each call, so the token
                // copied is whatever that facade holds at that moment.
                baseMsg.UserToken = ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
            }
        }

        #region ISwitchListFacade Members

        public ResponseGetAllSwitchlistsMessage GetAllSwitchLists(RequestAllSwitchListsMessage message)
        {
            // Stays null unless the lambda runs and assigns the service response; every method
            // below follows this captured-default pattern.
            ResponseGetAllSwitchlistsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                // A new client is built inside each lambda rather than kept in a field, and
                // returning it hands the instance back to ExecuteServiceMethod.
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.GetAllSwitchLists(msg);
                return client;
            });

            return res;
        }

        public RalreTra.Domain.Domain.SwitchDomain.SwitchList AddSwitchlist(string switchName)
        {
            // Wraps the bare name in a ValueRequest so it can travel the same message path as the
            // other calls.
            var message = new ValueRequest<string>() { Value = switchName };
            RalreTra.Domain.Domain.SwitchDomain.SwitchList res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                // The service answers with a wrapper, and only its Value, the created switch list,
                // is passed back to the caller.
                res = client.AddSwitchlist(msg).Value;
                return client;
            });

            return res;
        }

        public bool RenameSwitchlist(RequestRenameSwitchlistMessage message)
        {
            // Starts false, so a caller cannot tell a lambda that never assigned it from a service
            // that answered false.
            bool res = false;
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.RenameSwitchlist(msg);
                return client;
            });

            return res;
        }

        public bool AssignSwitchlistToUser(RequestAssignSwitchlistToUserMessage message)
        {
            bool res = false;
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.AssignSwitchlistToUser(msg);
                return client;
            });

            return res;
        }

        public bool UnassignSwitchlistFromUser(RequestUnassignSwitchlistFromUserMessage message)
        {
            bool res = false;
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.UnassignSwitchlistFromUser(msg);
                return client;
            });

            return res;
        }

        public bool ChangeLastSwitchList(RequestUserChangeLastSwitchListMessage message)
        {
            bool res = false;
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.ChangeLastSwitchList(msg);
                return client;
            });

            return res;
        }

        public ResponseUserSwitchListsMessage GetUserSwitchLists(RequestUserSwitchListsMessage message)
        {
            ResponseUserSwitchListsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.GetUserSwitchLists(msg);
                return client;
            });

            return res;
        }

        public int AddDeviceToCategory(RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory deviceToCategory)
        {
            // Wraps the caller's own object, not a copy made here, so the id written below lands
            // on the argument itself.
            var msg = new ValueRequest<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>(deviceToCategory);

            ExecuteServiceMethod(msg, (m) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                // Overwrites the Id on the caller's object with the one the service returns, so
                // the argument is updated as a side effect.
                deviceToCategory.Id = client.AddDeviceToCategory(m).Value;
                return client;
            });
            // Reads the id back from the object, so if the lambda never assigns it the caller gets
            // whatever Id the object already held.
            return deviceToCategory.Id;
        }

        public RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory[] AddDevicesToCategory(int categoryId, int[] deviceIds)
        {
            // DevicesToCategoryDto bundles the category id with all device ids so the whole batch
            // goes out as one request.
            var msg = new ValueRequest<DevicesToCategoryDto>(new DevicesToCategoryDto(categoryId, deviceIds));
            RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory[] res = null;
            ExecuteServiceMethod(msg, (m) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                // The batch response is read through Values, an array, unlike the single-item
                // calls that read Value.
                res = client.AddDevicesToCategory(m).Values;
                return client;
            });

            return res;
        }

        public void RemoveDeviceFromCategory(RalreTra.Domain.Domain.SwitchDomain.Device device)
        {
            // Sends the whole Device object, whereas RemoveDevicesFromCategory below sends only
            // ids.
            var msg = new ValueRequest<RalreTra.Domain.Domain.SwitchDomain.Device>(device);

            ExecuteServiceMethod(msg, (m) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                client.RemoveDeviceFromCategory(m);
                return client;
            });
        }

        public void RemoveDevicesFromCategory(int[] deviceIds)
        {
            // Wraps the raw ids in a ValueListRequest, the list counterpart of ValueRequest used
            // elsewhere in this class.
            var msg = new ValueListRequest<int>(deviceIds);

            ExecuteServiceMethod(msg, (m) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                client.RemoveDevicesFromCategory(m);
                return client;
            });
        }

        public void DeleteSwitchListWithAllRelatedCategories(int switchListId)
        {
            // The delete message is built from the id alone, and the method returns nothing to the
            // caller.
            var msg = new RequestSwitchListDeleteMessage() { SwitchListId = switchListId };

            ExecuteServiceMethod(msg, (m) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                client.DeleteSwitchListWithAllRelatedCategories(m);
                return client;
            });
        }

        public bool LockUnlockSwitch(RequestLockUnlockSwitchMessage message)
        {
            // Like the other bool calls, stays false unless the lambda assigns the service's
            // answer.
            bool res = false;
            ExecuteServiceMethod(message, (msg) =>
                {
                    SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                    res = client.LockUnlockSwitch(msg);
                    return client;
                });

            return res;
        }

        public ResponseSwitchIsLockedMessage SwitchIsLocked(RequestSwitchIsLockedMessage message)
        {
            ResponseSwitchIsLockedMessage res = null;
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                res = client.SwitchIsLocked(msg);
                return client;
            });

            return res;
        }

        public void ReleaseAllUserSwitchesLocks(RequestLockUnlockSwitchMessage message)
        {
            // Reuses the lock/unlock message type but returns nothing, so the caller gets no
            // result from the service.
            ExecuteServiceMethod(message, (msg) =>
            {
                SwitchListServiceClient client = ClientFactory.CreateSwitchListService(ClientFactory.GetSwitchListServiceLocation());
                client.ReleaseAllUserSwitchesLocks(msg);
                return client;
            });
        }

        public ResponceGetAllActiveSwitchLocksMessage GetAllActiveSwitchLocks()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
