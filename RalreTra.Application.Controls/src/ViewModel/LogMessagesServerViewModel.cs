/*
 * Shows the log messages collected by the server and keeps that view up to date. Prepare loads
 * every message through the discovery facade on a background worker, maps each one to a
 * LogMessageModel and fills AllLogMessages. It then rebuilds FilteredLogMessages, which is the
 * list the view is expected to bind to. Domain-change events for the four message kinds add or
 * remove single entries in both lists. For non-admin users, category and device events narrow
 * FilteredLogMessages to messages whose sender address matches a device in the selected category.
 * Admins see every message and are the only users allowed to run the delete commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AutoMapper;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using RalreTra.Application.Controls.Business.CommandModels.SyslogMessages;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Holds two lists that must stay in step: AllLogMessages is the full set, and
    /// FilteredLogMessages is a subset of the same model instances. Every handler that adds to
    /// FilteredLogMessages either takes items from AllLogMessages or adds the same new model to
    /// both lists.
    /// </summary>
    public class LogMessagesServerViewModel : ClosableViewModelBase<LogMessagesServerViewModel>
	{
		/// <summary>
		/// Source of the full message list that Prepare reads on its worker thread.
		/// </summary>
		private readonly IDiscoveryFacade _discoveryFacade;

		private ObservableCollection<LogMessageModel> _allLogMessages;
	    /// <summary>
	    /// Entries are shared references to items in _allLogMessages, not copies, so removing an
	    /// item here leaves the master list unchanged.
	    /// </summary>
	    private ObservableCollection<LogMessageModel> _filteredLogMessages;
	    /// <summary>
	    /// Kept in step with the grid selection by SelectionChangedCommand. It is the input to the
	    /// bulk delete command.
	    /// </summary>
	    private ObservableCollection<LogMessageModel> _selectedLogMessages;
        /// <summary>
        /// Set only from SelectedCategoryChangedMessage and left at 0 until then. The
        /// DeviceToCategory handlers treat the value -1 as a separate case.
        /// </summary>
        private int _selectedCategoryID;
        /// <summary>
        /// Switches of the selected category. AddSingleLogToFilteredList matches a message's sender
        /// address against both the IPv4 and the active IPv6 address of each switch.
        /// </summary>
        private List<SwitchlistObject> _switchesInSelectedCategory;
		private LogMessageModel _selectedLogMessage;

		private readonly ILogger _logger;

		private bool _isLoading;
		/// <summary>
		/// True while a background load or delete is running. Both remove commands check it, so
		/// they are disabled during that time.
		/// </summary>
		public bool IsLoading
		{
			get { return _isLoading; }
			set
			{
				Set(() => IsLoading, ref _isLoading, value);
			}
		}

        /// <summary>
        /// Together with _columnToSort, this holds the last sort request, with TimeStamp ascending
        /// as the starting state. Only SortMessages writes these values.
        /// </summary>
        private SortingState _sortingState = SortingState.Ascending;
        private string _columnToSort =  "TimeStamp";

		/// <summary>
		/// Creates all three collections here so that handlers and bindings never see null before
		/// Prepare has finished.
		/// </summary>
		public LogMessagesServerViewModel(IDiscoveryFacade discoveryFacade, CommonServicesBundle commonServices)
			: base(commonServices)
		{
			this._discoveryFacade = discoveryFacade;

			this.SelectedLogMessages = new ObservableCollection<LogMessageModel>();
			this.AllLogMessages = new ObservableCollection<LogMessageModel>();
            this.FilteredLogMessages = new ObservableCollection<LogMessageModel>();
            this._switchesInSelectedCategory = new List<SwitchlistObject>();
            _logger = LogManager.GetCurrentClassLogger();

		    this.IsLoading = false;
		}

		#region Bas Class Methods

		/// <summary>
		/// Prepare runs before the subscriptions are registered. Events that arrive during the
		/// background load can therefore change AllLogMessages, and the load's completion handler
		/// then clears and refills it.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();

			this.Prepare();

            this.InitializeSubscriptions();
		}

	    /// <summary>
	    /// Every user gets the four message-change subscriptions through MessengerInstance. The
	    /// category and device subscriptions go to Messenger.Default and are registered only for
	    /// non-admin users, because admins are never filtered by category.
	    /// </summary>
	    private void InitializeSubscriptions()
	    {
	        // All four registrations use overloads of OnLogMessagesChanged that the compiler picks
	        // by event type. Each overload has the same body and differs only in the entity type.
	        MessengerInstance.Register<DomainChangedEvent<SyslogMessage>>(this, OnLogMessagesChanged);
            MessengerInstance.Register<DomainChangedEvent<SnmpTrapMessage>>(this, OnLogMessagesChanged);
            MessengerInstance.Register<DomainChangedEvent<ZeroTouchConfigMessage>>(this, OnLogMessagesChanged);
            MessengerInstance.Register<DomainChangedEvent<ControllerMessage>>(this, OnLogMessagesChanged);

	        if (!ApplicationState.CurrentUser.IsAdmin())
	        {
                // A category change replaces the switch list and the selected id, and then
                // rebuilds the whole filtered list from AllLogMessages.
                Messenger.Default.Register<SelectedCategoryChangedMessage>(this, e =>
                {
                    _switchesInSelectedCategory = e.SwitchesInCurrentlySelectedCategory.ToList();
                    _selectedCategoryID = e.SelectedCategoryId;
                    FilterAllLogMessagesBySwitchesInCategory();
                });

                Messenger.Default.Register<DomainChangedEvent<DeviceToCategory>>(this, OnDeviceToCategoryChanged);
                Messenger.Default.Register<DomainChangedEvent<Device>>(this, OnDeviceChanged);
	        }
	    }

	    /// <summary>
	    /// Acts only on requests whose sender is this view or this view model, so sort messages
	    /// from other grids are ignored. The sorted result replaces the FilteredLogMessages
	    /// instance, and the requested column and direction are remembered.
	    /// </summary>
	    private void SortMessages(GridViewCustomSortMessage message)
	    {
	        if (message.Sender is LogMessagesServerView || message.Sender is LogMessagesServerViewModel)
	        {
                CustomDateComparer sorter = new CustomDateComparer();
                FilteredLogMessages = sorter.CustomSortingDates(message.ColumnToSort, message.SortingState, this.FilteredLogMessages);
                _sortingState = message.SortingState;
                _columnToSort = message.ColumnToSort;
	        }
	    }

        /// <summary>
        /// Events may be raised on any thread. The method re-invokes itself synchronously on the UI
        /// dispatcher because the collections are bound to the view. Only Deleted and Created are
        /// handled; any other change type is ignored.
        /// </summary>
        private void OnLogMessagesChanged(DomainChangedEvent<SyslogMessage> e)
	    {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((() => OnLogMessagesChanged(e)));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Deleted:
                    // A message is identified by Id together with MessageType, because Ids from
                    // different sources can coincide. Each deleted entity is removed from both
                    // lists if it is present, and an entity that is absent from either list is
                    // skipped.
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            var exitingMessage = AllLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType);
                            if (exitingMessage)
                                AllLogMessages.Remove(AllLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));

                            if (FilteredLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType))
                                FilteredLogMessages.Remove(FilteredLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));
                        }
                    }
                    break;
                case DeviceState.Created:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            // True when no existing entry of the same MessageType has this Id.
                            // Example: if AllLogMessages holds syslog Ids 1 and 2, a created
                            // syslog Id 2 is skipped, while a created SNMP message with Id 2 is
                            // added.
                            var exitingMessage = AllLogMessages
                                .Where(x => x.MessageType == newMessage.MessageType)
                                .All(x => x.Id != newMessage.Id);

                            if (exitingMessage)
                            {
                                var newModel = new LogMessageModel();
                                // Maps the domain entity onto a fresh model. The new model is then
                                // added to the master list, and AddSingleLogToFilteredList decides
                                // whether it also appears in the filtered list.
                                Mapper.Map(newMessage, newModel);
                                AllLogMessages.Add(newModel);
                                this.AddSingleLogToFilteredList(newModel);
                            }

                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Same flow as the syslog overload: marshal to the UI thread, then remove deleted messages
        /// by Id and type, or add created messages that are not already present.
        /// </summary>
        private void OnLogMessagesChanged(DomainChangedEvent<ZeroTouchConfigMessage> e)
	    {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((() => OnLogMessagesChanged(e)));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Deleted:
                    // Removal matches on Id and MessageType in both lists, because the filtered
                    // list may lack an entry that the master list has.
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            var exitingMessage = AllLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType);
                            if (exitingMessage)
                                AllLogMessages.Remove(AllLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));

                            if (FilteredLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType))
                                FilteredLogMessages.Remove(FilteredLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));
                        }
                    }
                    break;
                case DeviceState.Created:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            // Deduplication is checked per MessageType, so the same Id under
                            // another type is still added.
                            var exitingMessage = AllLogMessages
                                .Where(x => x.MessageType == newMessage.MessageType)
                                .All(x => x.Id != newMessage.Id);

                            if (exitingMessage)
                            {
                                var newModel = new LogMessageModel();
                                Mapper.Map(newMessage, newModel);
                                AllLogMessages.Add(newModel);
                                this.AddSingleLogToFilteredList(newModel);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles SNMP trap changes in the same way as the other message overloads: UI-thread
        /// marshalling, removal by Id and type, and insertion of new Ids only.
        /// </summary>
        private void OnLogMessagesChanged(DomainChangedEvent<SnmpTrapMessage> e)
	    {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((() => OnLogMessagesChanged(e)));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Deleted:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            var exitingMessage = AllLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType);
                            if (exitingMessage)
                                AllLogMessages.Remove(AllLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));

                            if (FilteredLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType))
                                FilteredLogMessages.Remove(FilteredLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));
                        }
                    }
                    break;
                case DeviceState.Created:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            // True only when no SNMP entry of this MessageType already uses this
                            // Id.
                            var exitingMessage = AllLogMessages
                                .Where(x => x.MessageType == newMessage.MessageType)
                                .All(x => x.Id != newMessage.Id);

                            if (exitingMessage)
                            {
                                var newModel = new LogMessageModel();
                                Mapper.Map(newMessage, newModel);
                                AllLogMessages.Add(newModel);
                                this.AddSingleLogToFilteredList(newModel);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles controller message changes with the same delete and create logic as the other
        /// three overloads.
        /// </summary>
        private void OnLogMessagesChanged(DomainChangedEvent<ControllerMessage> e)
	    {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((() => OnLogMessagesChanged(e)));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Deleted:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            var exitingMessage = AllLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType);
                            if (exitingMessage)
                                AllLogMessages.Remove(AllLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));

                            if (FilteredLogMessages.Any(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType))
                                FilteredLogMessages.Remove(FilteredLogMessages.First(x => x.Id == newMessage.Id && x.MessageType == newMessage.MessageType));
                        }
                    }
                    break;
                case DeviceState.Created:
                    lock (this)
                    {
                        foreach (var newMessage in e.Entities)
                        {
                            // True only when no existing entry of this MessageType already has
                            // this Id. A duplicate create event therefore adds nothing.
                            var exitingMessage = AllLogMessages
                                .Where(x => x.MessageType == newMessage.MessageType)
                                .All(x => x.Id != newMessage.Id);

                            if (exitingMessage)
                            {
                                var newModel = new LogMessageModel();
                                Mapper.Map(newMessage, newModel);
                                AllLogMessages.Add(newModel);
                                this.AddSingleLogToFilteredList(newModel);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Registered for non-admin users only. A created device adds its messages to the filtered
        /// view and a deleted device removes them; Existing and Updated leave the lists unchanged.
        /// Any exception is logged and not passed on to the messenger.
        /// </summary>
        private void OnDeviceChanged(DomainChangedEvent<Device> e)
        {
            try
            {
                switch (e.ChangeType)
                {
                    case DeviceState.Created:
                        DoAddLogMessagesToFilteredLogMessagesByDevice(e.Entities);
                        break;
                    case DeviceState.Existing:
                        break;
                    case DeviceState.Updated:
                        break;
                    case DeviceState.Deleted:
                        DoRemoveLogMessagesFromFilteredLogMessagesByDevice(e.Entities);
                        break;
                }
            }
            catch (Exception ex)
            {
                BaseViewModel.Logger.Error(ex);
            }
        }

        /// <summary>
        /// For each device, looks only at its category assignments whose CategoryId equals the
        /// selected category. For each such assignment, it removes from the filtered list every
        /// message whose sender address equals the linked device's IPv4 or active IPv6 address.
        /// AllLogMessages is not changed.
        /// </summary>
        private void DoRemoveLogMessagesFromFilteredLogMessagesByDevice(Device[] entities)
        {
            foreach (var device in entities)
            {
                // A device that is not assigned to the selected category produces an empty list
                // here, so none of its messages are touched.
                List<DeviceToCategory> devicesInCategory = device.AssignedToCategories.Where(d => d.CategoryId == _selectedCategoryID).ToList();
                if (devicesInCategory != null && devicesInCategory.Count > 0)
                {
                    foreach (var dev in devicesInCategory)
                    {
                        // log messages for device device
                        List<LogMessageModel> devLogs = FilteredLogMessages.Where(l => l.SenderIPAddress == dev.Device.SwitchlistObject.IpAddress
                                                                                || l.SenderIPAddress == dev.Device.SwitchlistObject.ActiveIPv6Address).ToList();
                        if (devLogs != null)
                        {
                            devLogs.ForEach(d => FilteredLogMessages.Remove(d));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the removal method. For each assignment to the selected category, it copies
        /// the matching messages from AllLogMessages into the filtered list and skips any message
        /// already shown with the same Id and type.
        /// </summary>
        private void DoAddLogMessagesToFilteredLogMessagesByDevice(Device[] entities)
        {
            foreach (var device in entities)
            {
                List<DeviceToCategory> devicesInCategory = device.AssignedToCategories.Where(d => d.CategoryId == _selectedCategoryID).ToList();
                if (devicesInCategory != null && devicesInCategory.Count > 0)
                {
                    foreach (var dev in devicesInCategory)
                    {
                        // add log messages for device device
                        List<LogMessageModel> devLogs = AllLogMessages.Where(l => l.SenderIPAddress == dev.Device.SwitchlistObject.IpAddress
                                                                                || l.SenderIPAddress == dev.Device.SwitchlistObject.ActiveIPv6Address).ToList();
                        if (devLogs != null)
                        {
                            foreach (var log in devLogs)
                            {
                                if(!FilteredLogMessages.Any(f => f.Id == log.Id && f.MessageType == log.MessageType))
                                    FilteredLogMessages.Add(log);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registered for non-admin users only. It reacts to a device being put into or taken out
        /// of a category. Created and Deleted call helpers that either add or remove messages,
        /// depending on whether the category is the selected one. Exceptions are logged.
        /// </summary>
        private void OnDeviceToCategoryChanged(DomainChangedEvent<DeviceToCategory> e)
        {
            try
            {
                switch (e.ChangeType)
                {
                    case DeviceState.Created:
                        DoAddLogMessagesToFilteredLogMessagesByDeviceToCategory(e.Entities);
                        break;
                    case DeviceState.Existing:
                        break;
                    case DeviceState.Updated:
                        break;
                    case DeviceState.Deleted:
                        DoRemoveLogMessageFromFilteredLogMessagesByDeviceToCategory(e.Entities);
                        break;
                }
            }
            catch (Exception ex)
            {
                BaseViewModel.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs when a device leaves a category. If that category is the selected one, the device's
        /// messages are removed from the filtered view. If the selected id is -1 instead, the
        /// device's messages are added from AllLogMessages without duplicates.
        /// </summary>
        private void DoRemoveLogMessageFromFilteredLogMessagesByDeviceToCategory(DeviceToCategory[] entities)
        {
            foreach (var dev in entities)
            {
                var device = dev.Device;
                // A link with no Device ends the whole method, so later entries in the same event
                // are not processed.
                if (device == null)
                    return;

                if (dev.CategoryId == _selectedCategoryID)
                {
                    // remove log messages of device
                    List<LogMessageModel> logs = FilteredLogMessages.Where(l => l.SenderIPAddress == device.SwitchlistObject.IpAddress
                        || l.SenderIPAddress == device.SwitchlistObject.ActiveIPv6Address).ToList();
                    if (logs != null)
                    {
                        logs.ForEach(d => FilteredLogMessages.Remove(d));
                    }
                }
                else
                {
                    // Any other selected category id leaves the filtered list unchanged for this
                    // link.
                    if (_selectedCategoryID == -1)
                    {
                        // add log messages of device
                        List<LogMessageModel> logs = AllLogMessages.Where(l => l.SenderIPAddress == device.SwitchlistObject.IpAddress
                                                                                || l.SenderIPAddress == device.SwitchlistObject.ActiveIPv6Address).ToList();
                        if (logs != null)
                        {
                            foreach (var log in logs)
                            {
                                if (!FilteredLogMessages.Any(f => f.Id == log.Id && f.MessageType == log.MessageType))
                                    FilteredLogMessages.Add(log);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a device joins a category and is the inverse of the deletion helper. If the
        /// link's category is the selected one, the device's messages are added. If the selected id
        /// is -1 instead, they are removed.
        /// </summary>
        private void DoAddLogMessagesToFilteredLogMessagesByDeviceToCategory(DeviceToCategory[] entities)
        {
            foreach (var dev in entities)
            {
                var device = dev.Device;
                // As in the deletion helper, a link without a Device stops processing of the
                // remaining links.
                if (device == null)
                    return;

                if (dev.CategoryId == _selectedCategoryID)
                {
                    // add log messages of device
                    List<LogMessageModel> logs = AllLogMessages.Where(l => l.SenderIPAddress == device.SwitchlistObject.IpAddress
                                                                                || l.SenderIPAddress == device.SwitchlistObject.ActiveIPv6Address).ToList();
                    if (logs != null)
                    {
                        foreach (var log in logs)
                        {
                            // Prevents duplicates by Id and MessageType, because the message may
                            // already be shown through another category link.
                            if (!FilteredLogMessages.Any(f => f.Id == log.Id && f.MessageType == log.MessageType))
                                FilteredLogMessages.Add(log);
                        }
                    }

                }
                else
                {
                    if (_selectedCategoryID == -1)
                    {
                        // remove log messages of device
                        List<LogMessageModel> logs = FilteredLogMessages.Where(l => l.SenderIPAddress == device.SwitchlistObject.IpAddress
                            || l.SenderIPAddress == device.SwitchlistObject.ActiveIPv6Address).ToList();
                        if (logs != null)
                        {
                            logs.ForEach(d => FilteredLogMessages.Remove(d));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether one model that is already in AllLogMessages also appears in the filtered
        /// view. Admins see it always. For other users, it is shown only if its sender address
        /// equals the IPv4 or active IPv6 address of a switch in the selected category; with an
        /// empty switch list, nothing is added.
        /// </summary>
        private void AddSingleLogToFilteredList(LogMessageModel newModel)
	    {
            if (!ApplicationState.CurrentUser.IsAdmin())
            {
                if (_switchesInSelectedCategory.Any(s => s.IpAddress == newModel.SenderIPAddress || s.ActiveIPv6Address == newModel.SenderIPAddress))
                FilteredLogMessages.Add(newModel);
            }
            else
            {
                FilteredLogMessages.Add(newModel);
            }
        }

        /// <summary>
        /// Rebuilds the filtered list from scratch in AllLogMessages order. Prepare calls it after
        /// a load, and it also runs on each category change.
        /// </summary>
        private void FilterAllLogMessagesBySwitchesInCategory()
        {
            FilteredLogMessages.Clear();

            if (!ApplicationState.CurrentUser.IsAdmin())
            {
                // A non-admin user with no category switches ends up with an empty filtered list.
                if (_switchesInSelectedCategory != null && _switchesInSelectedCategory.Count > 0)
                {
                    foreach (var model in AllLogMessages)
                    {
                        this.AddSingleLogToFilteredList(model);
                    }
                }
            }
            else
            {
                // ToList takes a snapshot before copying, so the loop is not enumerating the
                // collection it reads from while items are added.
                AllLogMessages.ToList().ForEach(m => FilteredLogMessages.Add(m));
            }
        }

        /// <summary>
        /// Each time the view is shown, all messages are reloaded from the facade, replacing
        /// anything collected through events since the last load.
        /// </summary>
        public override void OnShow()
		{
			base.OnShow();
			this.Prepare();
		}

		#endregion

		#region Getter/Setter

	    /// <summary>
	    /// The collection instance is created once in the constructor. Code elsewhere in this class
	    /// changes its contents in place rather than replacing it.
	    /// </summary>
	    public ObservableCollection<LogMessageModel> AllLogMessages
		{
			get { return _allLogMessages; }
			set { this.Set(() => AllLogMessages, ref _allLogMessages, value); }
		}

        /// <summary>
        /// Replaced as a whole only by SortMessages. Setting it through Set raises a property
        /// change so that the grid rebinds to the new instance.
        /// </summary>
        public ObservableCollection<LogMessageModel> FilteredLogMessages
        {
            get { return _filteredLogMessages; }
            set { this.Set(() => FilteredLogMessages, ref _filteredLogMessages, value); }
        }

	    public ObservableCollection<LogMessageModel> SelectedLogMessages
	    {
            get { return _selectedLogMessages; }
            set { this.Set(() => SelectedLogMessages, ref _selectedLogMessages, value); }
	    }

		public LogMessageModel SelectedLogMessage
		{
			get { return _selectedLogMessage; }
			set { this.Set(() => SelectedLogMessage, ref _selectedLogMessage, value); }
		}

		#endregion

		#region Commands

        /// <summary>
        /// Keeps SelectedLogMessages in step with the grid's added and removed items. The Contains
        /// checks make repeated notifications harmless. A new command object is built on each
        /// property read.
        /// </summary>
        public ICommand SelectionChangedCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SelectionChangeEventArgs>(e =>
                {
                    foreach (LogMessageModel item in e.AddedItems)
                    {
                        if (!SelectedLogMessages.Contains(item))
                            SelectedLogMessages.Add(item);
                    }

                    foreach (LogMessageModel item in e.RemovedItems)
                    {
                        if (SelectedLogMessages.Contains(item))
                            SelectedLogMessages.Remove(item);
                    }
                });
            }
        }

        /// <summary>
        /// Asks for confirmation, then starts the background bulk delete. The command can run only
        /// for an admin, with at least one selected row, and when neither IsBusy nor IsLoading is
        /// set.
        /// </summary>
        public ICommand RemoveSelectedLogMessagesCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    var answer = MessageBox.Show("Are you sure that you want to delete selected messages from database?", "Delete selected messages",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (answer == MessageBoxResult.Yes)
                    {
                        DoDeleteSelectedLogMessages(SelectedLogMessages);
                    }
                }, e => ApplicationState.CurrentUser.IsAdmin() &&
                    this.SelectedLogMessages.Any() &&
                    !this.IsBusy &&
                    !this.IsLoading);
            }
        }

        /// <summary>
        /// Deletes the single SelectedLogMessage by mapping it back to the domain type that matches
        /// its MessageType and dispatching a delete for that entity. A message type outside the
        /// listed cases does nothing.
        /// </summary>
        public ICommand RemoveLogMessageCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    if (SelectedLogMessage == null)
                        return;

                    // The Snmp, Dhcp and Controller types each have Error, Warning and Information
                    // values that map to one entity type. Dhcp types map to
                    // ZeroTouchConfigMessage.
                    switch (SelectedLogMessage.MessageType)
                    {
                        case LogMessageType.Syslog:

                            SyslogMessage syslogMessage = new SyslogMessage();
                            Mapper.Map(SelectedLogMessage, syslogMessage);
                            CommandDispatcher.DeleteEntity(syslogMessage, true);

                            break;
                        case LogMessageType.SnmpError:
                        case LogMessageType.SnmpWarning:
                        case LogMessageType.SnmpInformation:

                            SnmpTrapMessage snmpMessage = new SnmpTrapMessage();
                            Mapper.Map(SelectedLogMessage, snmpMessage);
                            CommandDispatcher.DeleteEntity(snmpMessage, true);

                            break;
                        case LogMessageType.DhcpError:
                        case LogMessageType.DhcpWarning:
                        case LogMessageType.DhcpInformation:

                            ZeroTouchConfigMessage ztcMessage = new ZeroTouchConfigMessage();
                            Mapper.Map(SelectedLogMessage, ztcMessage);
                            CommandDispatcher.DeleteEntity(ztcMessage, true);

                            break;
                        case LogMessageType.ControllerError:
                        case LogMessageType.ControllerWarning:
                        case LogMessageType.ControllerInformation:

                            // ControllerMessage is built with the message type passed to its
                            // constructor, unlike the other entity types, and then the remaining
                            // fields are mapped onto it.
                            ControllerMessage ctMessage = new ControllerMessage(SelectedLogMessage.MessageType);
                            Mapper.Map(SelectedLogMessage, ctMessage);
                            CommandDispatcher.DeleteEntity(ctMessage, true);

                            break;
                    }
                }, e => ApplicationState.CurrentUser.IsAdmin() &&
                    SelectedLogMessage != null &&
                    !this.IsBusy &&
                    !this.IsLoading);
            }
        }


        /// <summary>
        /// Runs the delete on a background worker and sets IsLoading to true until the worker
        /// finishes. Neither local list is changed here; only the dispatched delete command acts on
        /// the data.
        /// </summary>
        public void DoDeleteSelectedLogMessages(IEnumerable<LogMessageModel> selectedItems)
        {
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (sender, args) =>
            {
                // Splits the selection into four groups by MessageType, so that each group can be
                // mapped to its own domain entity type.
                var syslog = (from m in selectedItems where m.MessageType == LogMessageType.Syslog select m).ToList();
                var snmp = (from m in selectedItems where m.MessageType == LogMessageType.SnmpError || m.MessageType == LogMessageType.SnmpWarning || m.MessageType == LogMessageType.SnmpInformation select m).ToList();
                var dhcp = (from m in selectedItems where m.MessageType == LogMessageType.DhcpError || m.MessageType == LogMessageType.DhcpWarning || m.MessageType == LogMessageType.DhcpInformation select m).ToList();
                var controller = (from m in selectedItems where m.MessageType == LogMessageType.ControllerError || m.MessageType == LogMessageType.ControllerWarning || m.MessageType == LogMessageType.ControllerInformation select m).ToList();

                List<SyslogMessage> newSyslog = new List<SyslogMessage>();
                List<SnmpTrapMessage> newSnmp = new List<SnmpTrapMessage>();
                List<ZeroTouchConfigMessage> newDhcp = new List<ZeroTouchConfigMessage>();
                List<ControllerMessage> newController = new List<ControllerMessage>();

                List<ILogMessage> logNewMesssage = new List<ILogMessage>();


                // Maps each model list onto its typed entity list. Entries of any MessageType
                // outside the four groups are left out of the delete.
                Mapper.Map(syslog, newSyslog);
                Mapper.Map(snmp, newSnmp);
                Mapper.Map(dhcp, newDhcp);
                Mapper.Map(controller, newController);

                // Merges the four typed lists into one ILogMessage list, in the order syslog,
                // SNMP, DHCP, controller, so that a single command can delete all of them.
                foreach (var newLog in newSyslog)
                {
                    logNewMesssage.Add(newLog);
                }
                foreach (var newLog in newSnmp)
                {
                    logNewMesssage.Add(newLog);
                }
                foreach (var newLog in newDhcp)
                {
                    logNewMesssage.Add(newLog);
                }
                foreach (var newLog in newController)
                {
                    logNewMesssage.Add(newLog);
                }

                // With an empty selection after grouping, no command is dispatched.
                if (logNewMesssage.Count > 0)
                {
                    CommandDispatcher.Dispatch<DeleteILogMessagesCommandModel, int>(
                        new DeleteILogMessagesCommandModel(logNewMesssage));
                }

            };
            bgWorker.RunWorkerCompleted += (sender, args) =>
            {
                // RunWorkerCompleted is raised on the thread that started the worker, here the UI
                // thread, so setting the bound flag is done on that thread.
                this.IsLoading = false;
            };
            bgWorker.RunWorkerAsync();

            // Set after RunWorkerAsync, but on the UI thread, so the completion handler cannot run
            // before this assignment.
            this.IsLoading = true;
        }

	    #endregion

        /// <summary>
        /// Loads all messages off the UI thread and then replaces AllLogMessages and rebuilds the
        /// filtered list. Called from Initialize and OnShow. IsLoading stays true from start to
        /// completion, even if the completion step throws.
        /// </summary>
        public void Prepare()
        {
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (sender, args) =>
            {
                // Stays empty until the final Concat, so a failure at any step before that
                // delivers an empty list to the completion handler.
                var returnListMessageLog = new List<LogMessageModel>();

                try
                {
                    var logMessagesSyslog = new List<LogMessageModel>();
                    var logMessagesController = new List<LogMessageModel>();
                    var logMessagesZeroTouchConfig = new List<LogMessageModel>();
                    var logMessagesSnmp = new List<LogMessageModel>();

                    // The facade returns mixed entity types. They are partitioned by runtime type,
                    // and each group is cast back and mapped to LogMessageModel.
                    var models = _discoveryFacade.GetAllLogMessages();

                    var tmpControllerMessages = models.Where(l => l is ControllerMessage).ToList();
                    var tmpSyslogMessages = models.Where(l => l is SyslogMessage).ToList();
                    var tmpZeroTouchConfigMessages = models.Where(l => l is ZeroTouchConfigMessage).ToList();
                    var tmpSnmpTrapMessages = models.Where(l => l is SnmpTrapMessage).ToList();
                    
                    // Controller Logs
                    foreach (var tmpControllerMessage in tmpControllerMessages)
                    {
                        logMessagesController.Add(Mapper.Map<LogMessageModel>((ControllerMessage)tmpControllerMessage));
                    }
                    // Syslog Logs
                    foreach (var tmpSyslogMessage in tmpSyslogMessages)
                    {
                        logMessagesSyslog.Add(Mapper.Map<LogMessageModel>((SyslogMessage)tmpSyslogMessage));
                    }
                    // ZeroTouchConfig logs
                    foreach (var tmpZeroTouchConfigMessage in tmpZeroTouchConfigMessages)
                    {
                        logMessagesZeroTouchConfig.Add(Mapper.Map<LogMessageModel>((ZeroTouchConfigMessage)tmpZeroTouchConfigMessage));
                    }
                    // SNMP
                    foreach (var tmpSnmpTrapMessage in tmpSnmpTrapMessages)
                    {
                        logMessagesSnmp.Add(Mapper.Map<LogMessageModel>((SnmpTrapMessage)tmpSnmpTrapMessage));
                    }
                    
                    // The result order is syslog, then SNMP, then zero-touch config, then
                    // controller, and this order carries into the filtered list.
                    returnListMessageLog = returnListMessageLog
                                            .Concat(logMessagesSyslog)
                                            .Concat(logMessagesSnmp)
                                            .Concat(logMessagesZeroTouchConfig)
                                            .Concat(logMessagesController)
                                            .ToList();


                    args.Result = returnListMessageLog;
                    
                }
                catch
                {
                    args.Result = returnListMessageLog;
                }
            };
            bgWorker.RunWorkerCompleted += (sender, args) =>
            {
                try
                {
                    // Runs on the UI thread. Clearing and refilling the same collection instance
                    // keeps existing bindings attached.
                    var resListMessage = (List<LogMessageModel>) args.Result;
               
                    this.AllLogMessages.Clear();
                    resListMessage.ForEach(l => this.AllLogMessages.Add(l));
                    // Filtering must come after AllLogMessages is filled, because it copies from
                    // that list.
                    this.FilterAllLogMessagesBySwitchesInCategory();

                    // The selection is cleared because rows selected before the reload refer to
                    // model instances that are no longer shown.
                    this.SelectedLogMessages.Clear();
                }
                finally
                {
                    // The finally block makes sure IsLoading is reset even when the result cast or
                    // the filtering throws.
                    this.IsLoading = false;
                }
            };
            bgWorker.RunWorkerAsync();

            this.IsLoading = true;
        }
    }
}
