/*
 * Periodic Quartz job that pulls switch status changes from the users facade and republishes each
 * one through the messenger as a DomainChangedEvent of kind Updated. It uses the same guards as
 * the ping job: it waits for the device list to load, skips a run while a previous one is still in
 * progress, and does nothing without a user token.
 */
using System;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using System.Threading.Tasks;
using Quartz;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using NLog;

namespace RalreTra.Application.Controls.Tasks.Jobs
{
    internal class SynchUsersListJob : IJob
    {
        /// <summary>
        /// Shared only by instances of this job and separate from ClientPingJob's flag, so the two
        /// jobs can run at the same time.
        /// </summary>
        private static bool _inProgress;
        private readonly IApplicationState _applicationState;

        private readonly ICommandDispatcher _commandDispatcher;
        private readonly IUsersFacade _userFacade;

        public SynchUsersListJob()
        {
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
            if (!_applicationState.Domain.Devices.Loaded)
            {
                return Task.CompletedTask;
            }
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
                if (!string.IsNullOrEmpty(_userFacade.Token))
                {
                    var changes = _userFacade.SyncSwitchStatus();
                    if (changes != null && changes.Length > 0)
                    {
                        foreach (var change in changes)
                        {
                            // Null entries in the returned array are skipped. Each non-null status
                            // is sent in its own one-element event, so listeners get one message
                            // per switch rather than one batch.
                            if (change != null)
                            {
                                Messenger.Default.Send(new DomainChangedEvent<SwitchStatus>(Domain.Enums.DeviceState.Updated, new[] { change }));
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, $"{nameof(SynchUsersListJob)}.{nameof(Execute)}, unhandled exception");
                // The error is logged and rethrown, and the finally block clears the flag so the
                // next run is not blocked.
                throw;
            }
            finally
            {
                _inProgress = false;
            }
            return Task.CompletedTask;
        }

        #endregion
    }
}
