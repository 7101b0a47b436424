/*
 * Forwards settings, predefined-device, configuration-file and time-scheduled-configuration
 * requests from the client to the remote settings service. Every public method follows one
 * pattern. It declares a local result and passes the request and a lambda to the inherited
 * ExecuteServiceMethod. The lambda builds a new SettingsServiceClient from the location
 * ClientFactory reports, makes one service call, stores the reply in the captured local and hands
 * the client back. The BeforeExecute override writes the current user token onto requests that
 * derive from BaseMessage, and each method returns whatever the lambda stored, or the local's
 * initial null or false.
 */
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Files;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Common.Messaging.Users;
using RalreTra.WcfServiceClient.SettingsService;
using RalreTra.Common.Messaging.Base;

namespace RalreTra.WcfServiceClient.Facades
{
    /// <summary>
    /// Implements ISettingsFacade on top of ServiceFacadeBase, closing the base's generic client
    /// type over SettingsServiceClient, which is the type every lambda below returns.
    /// </summary>
    public class SettingsFacade : ServiceFacadeBase<SettingsServiceClient>, ISettingsFacade
    {
        /// <summary>
        /// Override of the base hook that attaches the caller's identity to an outgoing request.
        /// The token is read from the IUsersFacade resolved through the common service locator at
        /// call time, so a later login or token change reaches the next request without this facade
        /// holding any state of its own.
        /// </summary>
        protected override void BeforeExecute<TInput>(TInput message)
        {
            // The as-cast yields null both for a null message and for any request type that does
            // not derive from BaseMessage.
            var baseMessage = message as BaseMessage;
            // Only BaseMessage requests get UserToken written, and any value the caller already
            // set is overwritten; other messages pass through unchanged. Resolving IUsersFacade
            // depends on the locator having been set up with a registration for that interface.
            if (baseMessage != null)
                baseMessage.UserToken = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
        }

        /// <summary>
        /// Fetches the full settings set. Its shape is the template every other method repeats, so
        /// a change to how calls are made has to be carried into each of them.
        /// </summary>
        public ResponseGetAllSettingsMessage GetAllSettings(RequestGetAllSettingsMessage message)
        {
            // Starts as null, so the method returns null if the lambda never reaches the
            // assignment below.
            ResponseGetAllSettingsMessage res = null;

            // The lambda sends msg, the value ExecuteServiceMethod hands to it, not the outer
            // message parameter. Whatever the base does to the request before invoking the lambda
            // is therefore what reaches the service.
            ExecuteServiceMethod(message, (msg) =>
            {
                // A new client is built on every call and the service location is read again each
                // time, so a changed location takes effect on the next request without recreating
                // the facade.
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                // The reply goes into the captured local rather than being returned, because the
                // lambda's own return value is reserved for the client.
                res = serviceInstance.GetAllSettings(msg);

                // Hands the created client to ExecuteServiceMethod, leaving whatever follows the
                // call for that client to the base class.
                return serviceInstance;
            });
            
            // Reads the local after ExecuteServiceMethod returns, which yields the reply only if
            // the lambda ran before that call came back.
            return res;
        }

        /// <summary>
        /// Same flow as GetAllSettings, returning only the application settings reply.
        /// </summary>
        public ResponseGetAppSettingsMessage GetAppSettings(RequestGetAppSettingsMessage message)
        {
            ResponseGetAppSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetAppSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the auto-discovery settings reply.
        /// </summary>
        public ResponseGetAutoDiscoverySettingsMessage GetAutoDiscoverySettings(RequestGetAutoDiscoverySettingsMessage message)
        {
            ResponseGetAutoDiscoverySettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetAutoDiscoverySettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the general settings reply.
        /// </summary>
        public ResponseGetGeneralSettingsMessage GetGeneralSettings(RequestGetGeneralSettingsMessage message)
        {
            ResponseGetGeneralSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetGeneralSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the poll settings reply.
        /// </summary>
        public ResponseGetPollSettingsMessage GetPollSettings(RequestGetPollSettingsMessage message)
        {
            ResponseGetPollSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetPollSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the UDP settings reply.
        /// </summary>
        public ResponseGetUDPSettingsMessage GetUDPSettings(RequestGetUDPSettingsMessage message)
        {
            ResponseGetUDPSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetUDPSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the e-mail settings reply.
        /// </summary>
        public ResponseGetEMailSettingsMessage GetEMailSettings(RequestGetEMailSettingsMessage message)
        {
            ResponseGetEMailSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetEMailSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Same flow, returning the log message settings reply.
        /// </summary>
        public ResponseGetLogMessagesSettingsMessage GetLogMessagesSettings(RequestGetLogMessagesSettingsMessage message)
        {
            ResponseGetLogMessagesSettingsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetLogMessagesSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Returns the service's reply listing predefined devices, or null if none was stored.
        /// </summary>
        public ResponseGetPredefinedDevicesMessage GetPredefinedDevices(RequestGetPredefinedDevicesMessage message)
        {
            ResponseGetPredefinedDevicesMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetPredefinedDevices(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Queries the configuration files held on the server and returns the service's response
        /// message unchanged.
        /// </summary>
        public ResponseGetConfigFilesOnServerMessage GetConfigFilesOnServer(RequestGetConfigFilesOnServerMessage message)
        {
            ResponseGetConfigFilesOnServerMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetConfigFilesOnServer(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Returns the time-scheduled configurations reply from the service.
        /// </summary>
        public ResponseGetTimeScheduledConfigurationsMessage GetTimeScheduledConfigurations(RequestGetTimeScheduledConfigurationsMessage message)
        {
            ResponseGetTimeScheduledConfigurationsMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.GetTimeScheduledConfigurations(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// The setters return the service's bool answer instead of a response message.
        /// </summary>
        public bool SetAllSettings(RequestSetAllSettingsMessage message)
        {
            // Because the local starts false, a call whose lambda never reaches the assignment
            // looks the same to the caller as the service answering false.
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetAllSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends application settings; the result follows the same false-by-default rule as
        /// SetAllSettings.
        /// </summary>
        public bool SetAppSettings(RequestSetAppSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetAppSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends auto-discovery settings and returns the service's bool.
        /// </summary>
        public bool SetAutoDiscoverySettings(RequestSetAutoDiscoverySettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetAutoDiscoverySettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends general settings and returns the service's bool.
        /// </summary>
        public bool SetGeneralSettings(RequestSetGeneralSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetGeneralSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends poll settings and returns the service's bool.
        /// </summary>
        public bool SetPollSettings(RequestSetPollSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetPollSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends UDP settings and returns the service's bool.
        /// </summary>
        public bool SetUDPSettings(RequestSetUDPSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetUDPSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends e-mail settings and returns the service's bool.
        /// </summary>
        public bool SetEMailSettings(RequestSetEMailSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetEMailSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Sends log message settings and returns the service's bool.
        /// </summary>
        public bool SetLogMessagesSettings(RequestSetLogMessagesSettingsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SetLogMessagesSettings(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Unlike the setters, saving a device returns a full response message, which is null when
        /// no reply was stored.
        /// </summary>
        public ResponseSavePredefinedDeviceMessage SavePredefinedDevice(RequestSavePredefinedDeviceMessage message)
        {
            ResponseSavePredefinedDeviceMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SavePredefinedDevice(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Passes the uniqueness query for a predefined device to the service and returns its
        /// confirmation message as received.
        /// </summary>
        public ResponseUniquePredefinedDeviceConfirmationMessage IsPredefinedDeviceUnique(RequestUniquePredefinedDeviceConfirmationMessage message)
        {
            ResponseUniquePredefinedDeviceConfirmationMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.IsPredefinedDeviceUnique(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Saves one time-scheduled configuration and returns the service's response message, or
        /// null.
        /// </summary>
        public ResponseSaveTimeScheduledConfigurationMessage SaveTimeScheduledConfiguration(RequestSaveTimeScheduledConfigurationMessage message)
        {
            ResponseSaveTimeScheduledConfigurationMessage res = null;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.SaveTimeScheduledConfiguration(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Deletes a single predefined device; the plural variant below takes its own request type
        /// and calls a separate service operation.
        /// </summary>
        public bool DeletePredefinedDevice(RequestDeletePredefinedDeviceMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeletePredefinedDevice(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Bulk counterpart of DeletePredefinedDevice, returning one bool for the whole request.
        /// </summary>
        public bool DeletePredefinedDevices(RequestDeletePredefinedDevicesMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeletePredefinedDevices(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Takes the shared DeleteFileMessage rather than a settings-specific request. That message
        /// gets a token only if its type derives from BaseMessage.
        /// </summary>
        public bool DeleteSettingsFile(DeleteFileMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeleteSettingsFile(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Uses the same DeleteFileMessage type as DeleteSettingsFile, so only the service
        /// operation called separates the two.
        /// </summary>
        public bool DeletePredefinedDeviceFile(DeleteFileMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeletePredefinedDeviceFile(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Multi-file variant taking DeleteFilesMessage; it returns a single bool for the whole
        /// request.
        /// </summary>
        public bool DeletePredefinedDeviceFiles(DeleteFilesMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeletePredefinedDeviceFiles(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Deletes one time-scheduled configuration and returns the service's bool.
        /// </summary>
        public bool DeleteTimeScheduledConfiguration(RequestDeleteTimeScheduledConfigurationMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeleteTimeScheduledConfiguration(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Plural form with its own request type, again reduced to one bool.
        /// </summary>
        public bool DeleteTimeScheduledConfigurations(RequestDeleteTimeScheduledConfigurationsMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.DeleteTimeScheduledConfigurations(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Asks the service whether a settings file exists on the server.
        /// </summary>
        public bool ServerHasSettingsFile(RequestServerHasFileMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.ServerHasSettingsFile(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Takes the same RequestServerHasFileMessage as ServerHasSettingsFile, so the service
        /// operation called, not the request type, is what separates the two checks.
        /// </summary>
        public bool ServerHasPredefinedDeviceFile(RequestServerHasFileMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.ServerHasPredefinedDeviceFile(msg);

                return serviceInstance;
            });

            return res;
        }

        /// <summary>
        /// Asks the service to run a time-scheduled import and returns its bool answer.
        /// </summary>
        public bool RunTimeScheduledImport(RequestRunTimeScheduledImportMessage message)
        {
            bool res = false;

            ExecuteServiceMethod(message, (msg) =>
            {
                var serviceInstance = ClientFactory.CreateSettingsService(ClientFactory.GetSettingsServiceLocation());

                res = serviceInstance.RunTimeScheduledImport(msg);

                return serviceInstance;
            });

            // Returns false both when the service reports false and when no reply was stored.
            return res;
        }
    }
}
