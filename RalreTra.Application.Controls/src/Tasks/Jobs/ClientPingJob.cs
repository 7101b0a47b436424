/*
 * Periodic Quartz job that, once devices are loaded and a user token exists, asks the users facade
 * for pending state changes and replays each one into the command dispatcher. Each ChangesPackage
 * carries an entity type name, a change kind and a JSON list. NotifyAboutChanges turns these into
 * calls of the dispatcher's generic InsertEntity, UpdateEntity or DeleteEntity. After replaying,
 * the job broadcasts a PingDoneEvent and asks the database management view model to check its
 * listeners. A static flag shared by all instances keeps runs from overlapping.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Enums;
using NLog;
using System.Threading.Tasks;
using Quartz;
using RalreTra.Common.Models;

namespace RalreTra.Application.Controls.Tasks.Jobs
{
    internal class ClientPingJob : IJob
    {
        /// <summary>
        /// Static because the scheduler may create a new job object for each run, and an instance
        /// field would not see an earlier run that is still in progress.
        /// </summary>
        private static bool _inProgress;
        private readonly IApplicationState _applicationState;

        private readonly ICommandDispatcher _commandDispatcher;
        private readonly IUsersFacade _userFacade;

        public ClientPingJob()
        {

            // While the application is shutting down, no services are resolved and all three
            // fields stay null.
            if (Locator.IsStopping || Locator.IsStopped)
            {
                return;
            }
            _userFacade = (IUsersFacade)ServiceLocator.Current.GetInstance(typeof(IUsersFacade));
            _commandDispatcher = (ICommandDispatcher)ServiceLocator.Current.GetInstance(typeof(ICommandDispatcher));
            _applicationState = (IApplicationState)ServiceLocator.Current.GetInstance(typeof(IApplicationState));
        }

        #region Implementation of IJob

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private ViewModelLocator Locator
        {
            get { return ViewModelLocator.Current; }
        }

        public Task Execute(IJobExecutionContext context)
        {
            // Nothing is synced until the device list is loaded; the run simply ends.
            if (!_applicationState.Domain.Devices.Loaded)
            {
                return Task.CompletedTask;
            }
            // A run that fires while another is still inside the try block returns at once instead
            // of waiting for it.
            if (_inProgress)
            {
                return Task.CompletedTask;
            }
            _inProgress = true;
            if (Locator.IsStopped)
            {
                return Task.CompletedTask;
            }

            try
            {
                // With a null or empty token, both the sync and the listener check are skipped.
                if (!string.IsNullOrEmpty(_userFacade.Token))
                {
                    var changes = _userFacade.SyncState();
                    if (changes != null && changes.Length > 0)
                    {
                        foreach (var change in changes)
                        {
                            NotifyAboutChanges(change);
                        }
                        // Sent once with the whole array after every change has been applied, and
                        // only when at least one change came back.
                        Messenger.Default.Send(new PingDoneEvent(changes));
                    }
                    // This happens on every run that has a token, even when no changes came back;
                    // the ?. operator skips it if the view model is absent.
                    Locator.DatabaseManagmentViewModel?.CheckAllListeners();
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, $"{nameof(ClientPingJob)}.{nameof(Execute)}, unhandled exception");
                // The error is logged and rethrown so the scheduler sees the failure, and the
                // finally block still clears the flag so later runs are not blocked.
                throw;
            }
            finally
            {
                _inProgress = false;
            }
            return Task.CompletedTask;
        }

        private void NotifyAboutChanges(ChangesPackage package)
        {
            if (Locator.IsStopping || Locator.IsStopped)
            {
                return;
            }
            if (package==null)
                return;

            var changeType = package.ChangeType;
            // The type is looked up by full name in the assembly that defines IdentifyableDomain;
            // a name that is not found gives null, and MakeGenericType then throws.
            var type = typeof(IdentifyableDomain).Assembly.GetType(package.EntityTypeName);
            var resultType = typeof (System.Collections.Generic.List<>).MakeGenericType(type);
            // A package for entity type T is read as List<T>; a JSON null yields null, and that
            // package is ignored.
            var result = JsonConvert.DeserializeObject(package.JsonChanges, resultType) as System.Collections.IEnumerable;
            if (result != null)
            {
                var typec = _commandDispatcher.GetType();
                var methodName = string.Empty;
                // Example: DeviceState.Updated gives "Update" and then "UpdateEntity". Any other
                // state leaves the name empty, so no method matches and the package is dropped.
                switch (changeType)
                {
                    case DeviceState.New:
                        methodName = "Insert";
                        break;
                    case DeviceState.Updated:
                        methodName = "Update";
                        break;
                    case DeviceState.Deleted:
                        methodName = "Delete";
                        break;
                }
                if (!string.IsNullOrEmpty(methodName))
                {
                    methodName += "Entity";
                }
                // The method is matched by its name and by having exactly three parameters on the
                // dispatcher's runtime type, so an overload with a different parameter count is
                // never picked.
                var method = typec.GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 3);
                if (method != null)
                {
                    var genericMethod = method.MakeGenericMethod(type);

                    foreach (var entity in result)
                    {
                        // Each entity is applied on its own call, with this job, the entity and
                        // false passed as the three arguments.
                        genericMethod.Invoke(_commandDispatcher, new[] {this, entity, (object) false});
                    }
                }
            }
        }

        #endregion
    }
}
