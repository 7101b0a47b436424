/*
 * Keeps an observable list of switch models built from the domain's switches plus any models with
 * an Id of zero or less, and tracks which of them are selected. Init runs only when a user is
 * logged in; it registers message handlers and then calls Refresh, which rebuilds the list and
 * re-selects switches by IP address. Domain change events for switch objects and devices are moved
 * onto the dispatcher thread and applied by matching Id, while discovery messages append switches
 * whose MAC address is not yet listed. Two commands insert or delete Device entities that link
 * switches to the current device list through the command dispatcher.
 */
using AutoMapper;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Resources;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Input;

namespace RalreTra.Application.Controls.ViewModel
{
    public class DatabaseSwitchListViewModel : BaseViewModel
    {
        #region Locker

        /// <summary>
        /// Static, so it is shared by every instance; the discovery handler, the switch change
        /// handler and SortSwitches take it, while the device handlers and Refresh do not.
        /// </summary>
        private static object _switchesLocker = new object();

        #endregion Locker

        #region Fields

        private ObservableCollection<SwitchModel> _switches;
        private ObservableCollection<SwitchModel> _selectedSwitches;
        private readonly IDiscoveryFacade _discoveryFacade;

        #endregion Fields

        #region Constructors

        public DatabaseSwitchListViewModel(IDiscoveryFacade discoveryFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _discoveryFacade = discoveryFacade;
            _selectedSwitches = new ObservableCollection<SwitchModel>();
            _switches = new ObservableCollection<SwitchModel>();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Called only from Init. Domain change events go through MessengerInstance, while
        /// discovery and sort messages go through Messenger.Default, and every registration is
        /// keyed on this instance.
        /// </summary>
        private void InitSubscriptions()
        {
            MessengerInstance.Register<DomainChangedEvent<SwitchlistObject>>(this, OnSwitchlistObjectChanged);
            MessengerInstance.Register<DomainChangedEvent<Device>>(this, OnDeviceChanged);
            // A found switch is added only when no listed model has its MAC as ActiveMacAddress.
            // Each addition goes into tmp before the next check, so two entries with the same MAC
            // in one message add only one model. tmp is the same collection instance, so the
            // additions reach bindings as collection changes.
            Messenger.Default.Register<NewSwitchesFoundMessage>(this, (e) =>
            {
                lock (_switchesLocker)
                {
                    ObservableCollection<SwitchModel> tmp = Switches;
                    foreach (SwitchlistObject newSwitch in e.FoundSwitches)
                    {
                        if (tmp.All(x => x.ActiveMacAddress != newSwitch.MacAddress))
                        {
                            SwitchModel newSwitchModel = Mapper.Map<SwitchModel>(newSwitch);
                            tmp.Add(newSwitchModel);
                        }
                    }

                    Switches = tmp;
                }
            });

            Messenger.Default.Register<GridViewCustomSortMessage>(this, (e) => { SortSwitches(e); });
        }

        /// <summary>
        /// Re-enters itself on the UI thread with the synchronous Invoke, so the caller waits until
        /// the devices are applied. Change types other than Added and Deleted are ignored.
        /// </summary>
        private void OnDeviceChanged(DomainChangedEvent<Device> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => { OnDeviceChanged(e); });
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Added:
                    DoAddDevice(e.Entities);
                    break;
                case DeviceState.Deleted:
                    DoDeleteDevice(e.Entities);
                    break;
            }
        }

        /// <summary>
        /// For each deleted device, finds the owning switch by SwitchId and removes the device with
        /// the same Id. A switch or device that is not present is skipped without error. Locking on
        /// the model serializes this with DoAddDevice for the same switch.
        /// </summary>
        private void DoDeleteDevice(Device[] entities)
        {
            foreach (Device device in entities)
            {
                SwitchModel switchModel = Switches.FirstOrDefault(s => s.Id == device.SwitchId);
                if (switchModel != null)
                {
                    lock (switchModel)
                    {
                        Device existingDevice = switchModel.Devices.FirstOrDefault(d => d.Id == device.Id);
                        if (existingDevice != null)
                        {
                            switchModel.RemoveDevice(existingDevice);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Id check makes a repeated Added event for the same device a no-op, so a switch never
        /// lists the same device twice.
        /// </summary>
        private void DoAddDevice(Device[] entities)
        {
            foreach (Device device in entities)
            {
                SwitchModel switchModel = Switches.FirstOrDefault(s => s.Id == device.SwitchId);
                if (switchModel != null)
                {
                    lock (switchModel)
                    {
                        if (switchModel.Devices.FirstOrDefault(d => d.Id == device.Id) == null)
                        {
                            switchModel.AddDevice(device);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike OnDeviceChanged, this queues the work with BeginInvoke and returns at once, so
        /// the change is applied later on the UI thread.
        /// </summary>
        private void OnSwitchlistObjectChanged(DomainChangedEvent<SwitchlistObject> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((System.Action)(() => { OnSwitchlistObjectChanged(e); }));
                return;
            }

            lock (_switchesLocker)
            {
                switch (e.ChangeType)
                {
                    case DeviceState.Added:
                        DoSwitchlistObjectAdded(e.Entities);
                        break;

                    case DeviceState.Updated:
                        DoSwitchlistObjectUpdated(e.Entities);
                        break;

                        case DeviceState.Deleted:
                        DoSwitchlistObjectDeleted(e.Entities);

                        break;
                }
            }
        }

        /// <summary>
        /// Removes models by Id; Ids that are not in the list are ignored.
        /// </summary>
        private void DoSwitchlistObjectDeleted(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject @switch in entities)
            {
                SwitchModel existingSwitch = Switches.FirstOrDefault(sw => sw.Id == @switch.Id);
                if (existingSwitch != null)
                {
                    Switches.Remove(existingSwitch);
                }
            }
        }

        /// <summary>
        /// Maps onto the existing model instead of replacing it, so the same object stays in
        /// SelectedSwitches and bindings keep pointing at it. A mapping failure is logged with its
        /// whole inner-exception chain, and the loop goes on with the remaining entities.
        /// </summary>
        private void DoSwitchlistObjectUpdated(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject @switch in entities)
            {
                SwitchModel existingSwitch = Switches.FirstOrDefault(sw => sw.Id == @switch.Id);
                if (existingSwitch != null)
                {
                    try
                    {
                        Mapper.Map(@switch, existingSwitch);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("[DatabaseSwitchListViewModel] Map SwitchlistObject to SwitchModel failed!");
                        for (Exception inner = ex; inner != null; inner = inner.InnerException)
                        {
                            Logger.Error(inner);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Despite its name, found is true when the switch is not yet in the list, and only then is
        /// a model added.
        /// </summary>
        private void DoSwitchlistObjectAdded(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject @switch in entities)
            {
                var found = false;
                // Without a usable MAC (empty or "?"), duplicates are detected by IP instead. A
                // switch with MAC "?" is skipped if SameIPAddress matches it against any listed
                // model's IPv4Address or IPv6Address.
                if (string.IsNullOrEmpty(@switch.MacAddress) || @switch.MacAddress == "?")
                {
                    found = Switches.All(sw => !@switch.SameIPAddress(sw.IPv4Address) && !@switch.SameIPAddress(sw.IPv6Address));
                }
                else
                {
                    found = Switches.All(sw => sw.ActiveMacAddress != @switch.MacAddress);
                }

                if (found)
                {
                    SwitchModel newSwitch = Mapper.Map<SwitchModel>(@switch);
                    Switches.Add(newSwitch);
                }
            }
        }

        /// <summary>
        /// Each string is parsed, and unparsable or empty addresses are skipped. The address family
        /// picks the model's IPv4 or IPv6 address through IPAddressVX, and the two addresses are
        /// compared as strings. Existing selection entries are kept; the Any check only prevents
        /// adding a second entry for the same address.
        /// </summary>
        private void RestoreSelection(params string[] ipAddresses)
        {
            AddressFamily addressFamily;
            IPAddress ipTemp;

            if (ipAddresses != null && ipAddresses.Length > 0)
            {
                foreach (var ip in ipAddresses)
                {
                    if (IPAddress.TryParse(ip, out ipTemp))
                    {
                        if (!Checks.IsEmptyIPAddress(ipTemp))
                        {
                            addressFamily = ipTemp.AddressFamily;

                            SwitchModel newSelectedSwitch = Switches.FirstOrDefault(s => s.IPAddressVX(addressFamily).ToString() == ipTemp.ToString());
                            if (newSelectedSwitch != null)
                            {
                                if (!SelectedSwitches.Any(s => s.IPAddressVX(addressFamily).ToString() == ipTemp.ToString()))
                                {
                                    SelectedSwitches.Add(newSelectedSwitch);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// With no current user nothing is subscribed or loaded, and Switches stays empty.
        /// </summary>
        public void Init()
        {
            if (ApplicationState.CurrentUser == null)
            {
                return;
            }

            InitSubscriptions();
            Refresh();
        }

        #endregion Public Methods

        #region Properties

        public ObservableCollection<SwitchModel> Switches
        {
            get
            {
                return _switches;
            }

            set
            {
                Set(() => Switches, ref _switches, value);
            }
        }

        public ObservableCollection<SwitchModel> SelectedSwitches
        {
            get
            {
                return _selectedSwitches;
            }

            set
            {
                Set(() => SelectedSwitches, ref _selectedSwitches, value);
            }
        }

        #endregion Properties

        #region Methods

        public void Refresh()
        {
            // Captures the selection as addresses in the configured protocol version before the
            // list is replaced, because the rebuilt list holds new model instances that can only
            // be matched back by address.
            string[] ipAddresses = SelectedSwitches.Select(s => s.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString()).ToArray();

            // This query is lazy and is evaluated in the loop below against the old collection,
            // before Switches is reassigned. Models with Id of zero or less are carried over
            // unless a domain switch has the same ActiveMacAddress, so one with a MAC already
            // present in the domain is dropped.
            IEnumerable<SwitchModel> list = Switches.Where(sw => sw != null && sw.Id <= 0);
            List<SwitchModel> dbSwitchlistObjects = Mapper.Map<List<SwitchModel>>(ApplicationState.Domain.Switches.ToList());
            foreach (SwitchModel newSwitch in list)
            {
                if (dbSwitchlistObjects.All(x => x.ActiveMacAddress != newSwitch.ActiveMacAddress))
                {
                    dbSwitchlistObjects.Add(newSwitch);
                }
            }
            Switches = new ObservableCollection<SwitchModel>(dbSwitchlistObjects);

            RestoreSelection(ipAddresses);
        }

        /// <summary>
        /// False for null or for Id of zero or less. Otherwise a device list must be selected and
        /// editable; First throws if the current list Id matches no list. The command is then
        /// enabled only when not busy and no device in that list already points at the same
        /// non-empty, valid IPv4 or IPv6 address.
        /// </summary>
        internal bool CanAddToDeviceList(SwitchModel o)
        {
            if (o == null || o.Id <= 0)
            {
                return false;
            }

            if (ApplicationState.CurrentDeviceListId.HasValue
                && ApplicationState.Domain.SwitchLists.First(s => s.Id == ApplicationState.CurrentDeviceListId).Editable)
            {
                return !IsBusy && !ApplicationState.Domain.Devices.Any(d => d.SwitchListId == ApplicationState.CurrentDeviceListId
                    && ((!Checks.IsEmptyOrInvalidIPAddress(d.SwitchlistObject.IpAddress)
                            && d.SwitchlistObject.IpAddress == o.IPv4Address) ||
                        (!Checks.IsEmptyOrInvalidIPAddress(d.SwitchlistObject.ActiveIPv6Address)
                            && d.SwitchlistObject.ActiveIPv6Address == o.IPv6Address)));
            }

            return false;
        }

        /// <summary>
        /// Enabled when not busy and at least one selected switch has a device in the current
        /// device list.
        /// </summary>
        private bool CanRemoveFromDeviceList(RoutedEventArgs e)
        {
            return !IsBusy && SelectedSwitches.Any(s => s.Devices.Any(d => ApplicationState.CurrentDeviceListId.HasValue && d.SwitchListId == ApplicationState.CurrentDeviceListId.Value));
        }

        /// <summary>
        /// Acts only on sort messages sent by DatabaseSwitchListView, so other grids using the same
        /// message type do not reorder this list. The sorted result replaces Switches under the
        /// lock.
        /// </summary>
        private void SortSwitches(GridViewCustomSortMessage message)
        {
            if (message.Sender is DatabaseSwitchListView)
            {
                lock (_switchesLocker)
                {
                    var IpAddressComparer = new CustomIPAddressComparer();
                    Switches = IpAddressComparer.CustomSortingSwitches(message.ColumnToSort, message.SortingState, Switches);
                }
            }
        }

        #endregion Methods

        #region Commands

        /// <summary>
        /// Builds a new command object on every get. CheckDeviceListSelected runs first, because
        /// CurrentDeviceListId.Value is read afterwards.
        /// </summary>
        public ICommand MoveToDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchModel>((o) =>
                {
                    ApplicationState.CheckDeviceListSelected();

                    if (!ApplicationState.RegisteredVersion)
                    {
                        // Limit for unregistered versions: with MaxNumberOfDevices 10 and 10
                        // devices already in the list, 10 - 10 = 0, so an error is shown and
                        // nothing is inserted.
                        int alreadyInListCount = ApplicationState.Domain.Devices.Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).Count();
                        if (ApplicationState.MaxNumberOfDevices - alreadyInListCount <= 0)
                        {
                            WPFMessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, 0));
                            return;
                        }
                    }

                    // Only inserts the Device entity for this switch and the current list; neither
                    // Switches nor the model's Devices collection is changed here.
                    var device = new Device(o.Id, ApplicationState.CurrentDeviceListId.Value);
                    CommandDispatcher.InsertEntity(device, true);
                }, CanAddToDeviceList);
            }
        }

        public ICommand RemoveFromDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    ApplicationState.CheckDeviceListSelected();

                    // Takes at most the first device in the current list for each selected switch,
                    // drops switches that have none, and sends all of them in one
                    // DeleteDevicesCommandModel.
                    var devices = SelectedSwitches
                        .Select(s => s.Devices.FirstOrDefault(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value))
                        .Where(d => d != null)
                        .ToList();
                    CommandDispatcher.Dispatch<DeleteDevicesCommandModel, int>(new DeleteDevicesCommandModel(devices));
                }, CanRemoveFromDeviceList);
            }
        }

        #endregion Commands
    }
}
