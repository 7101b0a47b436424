/*
 * Shows the network switches found by layer-2 discovery and lets the user copy them into the
 * switch database and the current device list. Discovery either runs a local listener or asks a
 * discovery service, and a Quartz job is resumed and paused around it. Each DiscoverLayer2Message
 * pulls the current batch into DiscoveredSwitches, and CheckDiscoveryState classifies every
 * touched entry. Domain change events keep ids and states in step with the database. A second
 * workflow takes an address range or CSV mapping from IPAddressRange4AutoconfigurationMessage and
 * runs a background task that writes addresses to unconfigured switches over UDP, logging each
 * step; GetIPRange must have filled _autoConfigIPRangeList before StartAutoBasicConfig runs.
 */
using AutoMapper;
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.Tasks;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Listeners;
using RalreTra.Common.Managers;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using NLog;
using Quartz;
using System.Net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Linq;
using System.Windows;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System;
using System.Threading.Tasks;
using System.Threading;
using System.ComponentModel;
using System.Windows.Media;
using System.Globalization;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The lifetime hooks drive discovery: Initialize subscribes and may start it, OnShow reloads
    /// the mode and restarts it, and OnHide and OnClosed stop both discovery and the
    /// auto-configuration task.
    /// </summary>
    public class DiscoverLifePaketsViewModel : ClosableViewModelBase<DiscoverLifePaketsViewModel>
    {
        private CommonServicesBundle _commonServices;
        /// <summary>
        /// Starts true, so by default switches that already have a database id are removed from the
        /// list instead of being shown as InDatabase.
        /// </summary>
        private bool _showOnlyNewSwitches = true;
        private bool _discoverOnlyMyNetwork;
        private ObservableCollection<SwitchModel> _discoveredSwitches;

        /// <summary>
        /// Server-side discovery. It is used instead of _layer2DeviceListener whenever
        /// DiscoverLocally is false.
        /// </summary>
        private readonly IDiscoveryFacade _discoveryService;
        /// <summary>
        /// Quartz scheduler holding the job named JobNames.ScheduleLayer2Discovery. Discovery is
        /// started by resuming that job and stopped by pausing it.
        /// </summary>
        private readonly IScheduler _scheduler;
        /// <summary>
        /// Local listener used when DiscoverLocally is true. GrabFoundDevices reads its results.
        /// </summary>
        private readonly ILayer2DeviceListener _layer2DeviceListener;
        private readonly IApplicationState _applicationState;
        private bool _isMoveAllDevicesButtonEnabled = true;
        /// <summary>
        /// False while discovery runs. The property setter mirrors it into IsStopped and IsRunning,
        /// and several commands use it as their CanExecute gate.
        /// </summary>
        private bool _canChangeDiscoverySettings;
        private bool _isRunning;
        /// <summary>
        /// Starts true to match the stopped state that exists before Initialize runs.
        /// </summary>
        private bool _isStopped = true;
        private bool _discoverLocally;
        private bool _canOpenBasicConfiguration;
        private string _discoverStatusText;
        private string _discoverStoppedText;
        private string _usedInterfacesText;
        private Brush _discoverStatusColor;
        private readonly ILogger _logger;
        /// <summary>
        /// Incremented by WriteBasicConfigToDevice. A device counts as a success when its write
        /// response matches the request.
        /// </summary>
        private int _autoConfigSuccessCounter;
        private int _autoConfigFailedCounter;
        /// <summary>
        /// Targets for auto-configuration, ordered by string key. Keys are MAC strings when loaded
        /// from CSV, or address strings when generated from a range. Entries are removed as they
        /// are written.
        /// </summary>
        private SortedList<string, SwitchlistObject> _autoConfigIPRangeList;
        /// <summary>
        /// Stored by GetIPRange from the dialog message. WriteBasicConfigToDevice compares it with
        /// the port count the device reports.
        /// </summary>
        private UInt32 _trunkPort;
        private UInt16 _vlan_ID;
        /// <summary>
        /// Used only in range mode. In CSV mode the mask and gateway come from each row.
        /// </summary>
        private string _subnetMask;
        private string _gateway;
        private Byte _prefixLength;
        /// <summary>
        /// Chooses the IPv4 or IPv6 path in the writer and in compareResponseToRequest. Both flags
        /// come from the dialog message.
        /// </summary>
        private bool _ipv4;
        private bool _ipv6;
        /// <summary>
        /// Sends the UDP read and write requests. NetWorkInterfaceToUse is reassigned before each
        /// write so it goes out on the interface that answered the read.
        /// </summary>
        private BasicConfigurator _basicConfigurator;
        private string _autoBasicConfigStatusText;
        private string _logFileName = Controller.Resources.Resources.LogFileNameAutoConfig;
        private Visibility _autoBasicConfigVisibility;
        private bool _autoBasicConfigIsRunning;
        private bool _autoBasicConfigCanStart;
        /// <summary>
        /// A new instance is created on each start. StopAutoBasicConfig disposes it and sets it to
        /// null together with _autoBasicConfigTask.
        /// </summary>
        private CancellationTokenSource _autoBasicConfigCancellationTokenSource;
        private Task _autoBasicConfigTask;
        private const string _cLoggerID = "[AutoBasicConfigurationManager] ";
        /// <summary>
        /// Null means listen on all interfaces. It is handed to the listener or the service when
        /// discovery starts.
        /// </summary>
        private NetworkDevice _interfaceToListen;

        /// <summary>
        /// Only stores dependencies and creates the empty list and configurator. Subscriptions and
        /// the first discovery start happen later, in Initialize.
        /// </summary>
        public DiscoverLifePaketsViewModel(CommonServicesBundle commonServices,
            IDiscoveryFacade discoveryService,
            IScheduler scheduler,
            ILayer2DeviceListener layer2DeviceListener,
            IApplicationState applicationState)
            : base(commonServices)
        {
            _discoveryService = discoveryService;
            _scheduler = scheduler;
            _discoveredSwitches = new ObservableCollection<SwitchModel>();
            _layer2DeviceListener = layer2DeviceListener;
            _applicationState = applicationState;
            _basicConfigurator = new BasicConfigurator();
            _commonServices = commonServices;
            _logger = LogManager.GetCurrentClassLogger();
            // Stays empty until setting DiscoverLocally or InterfaceToListen calls
            // RefreshInterfaceText.
            UsedInterfacesText = String.Empty;
        }

        public override void OnShow()
        {
            base.OnShow();
            // Goes through the property setter, which also rebuilds UsedInterfacesText for the
            // loaded mode.
            DiscoverLocally = _applicationState.DiscoverLocally;
            base.OnShow();
            // Clears the list before a possible restart so entries from the previous display do
            // not linger.
            DiscoveredSwitches.Clear();
            // CanDiscover is true only when discovery is stopped and the job is paused, so a
            // discovery that is still running is not started twice.
            if (CanDiscover())
                StartLayer2Discovery();
            // Auto basic configuration sends UDP requests from this machine, so its panel is shown
            // only in local mode.
            if (DiscoverLocally)
                AutoBasicConfigVisibility = Visibility.Visible;
            else
                AutoBasicConfigVisibility = Visibility.Hidden;
            // The setter forces false when DiscoverLocally is false, so this line needs
            // DiscoverLocally to be set first, as it is above.
            CanOpenBasicConfiguration = DiscoverLocally;
            AutoBasicConfigIsRunning = false;
            // Stays false until GetIPRange receives a non-empty target list.
            AutoBasicConfigCanStart = false;
            AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigRunningStatus;
            DiscoverStoppedText = ResourcesGlobal.TextAutodiscoverStoppedStatus;
            DiscoverStatusText = ResourcesGlobal.TextAutodiscoverSending;
            DiscoverStatusColor = Brushes.Green;
        }

        public override void OnClosed()
        {
            base.OnClosed();
            // StopAutoBasicConfig waits for the configuration task, so closing can block until the
            // task's current pass ends.
            StopLayer2Discovery();
            StopAutoBasicConfig();
        }

        public override void OnHide()
        {
            base.OnHide();
            // Hiding stops the same things as closing; OnShow restarts discovery when CanDiscover
            // allows.
            StopLayer2Discovery();
            StopAutoBasicConfig();
        }

        public override void Initialize()
        {
            base.Initialize();
            // Marks discovery as stopped (IsStopped true, IsRunning false) before CanDiscover is
            // checked below.
            CanChangeDiscoverySettings = true;
            InitializeSubscriptions();

            if (CanDiscover())
                StartLayer2Discovery();
        }

        #region Eventing

        /// <summary>
        /// Registers five handlers. New batches are merged, domain changes update shown entries,
        /// range messages load auto-config targets, sort messages reorder the list, and state
        /// messages update the status text.
        /// </summary>
        private void InitializeSubscriptions()
        {
            MessengerInstance.Register<DiscoverLayer2Message>(this, m =>
            {
                GrabDiscoveredSwitches();
            });

            // Routes switch insert, update and delete events from the domain into the Do* methods.
            MessengerInstance.Register<DomainChangedEvent<SwitchlistObject>>(this, OnSwitchChanged);

            // Sent when the auto-configuration dialog is confirmed. It carries the addresses or
            // CSV path and the settings for the writer.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<IPAddressRange4AutoconfigurationMessage>(this, e =>
            {
                GetIPRange(e);
            });

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<GridViewCustomSortMessage>(this, e =>
            {
                SortSwitches(e);
            });

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<DiscoveryManagerStateChangedMessage>(this, m =>
            {
                OnDiscoveryStateChanged(m.State);
            });
        }

        /// <summary>
        /// DiscoveredSwitches is bound to the view, so changes are marshalled to the dispatcher
        /// thread. The method calls itself there with Invoke, which blocks the caller until it
        /// finishes, and then returns.
        /// </summary>
        private void OnSwitchChanged(DomainChangedEvent<SwitchlistObject> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() =>
                {
                    OnSwitchChanged(e);
                });
                return;
            }

            // Other change types are ignored.
            switch (e.ChangeType)
            {
                case DeviceState.New:
                    DoSwitchAdded(e.Entities);
                    break;
                case DeviceState.Modified:
                    DoSwitchChanged(e.Entities);
                    break;
                case DeviceState.Deleted:
                    DoSwitchDeleted(e.Entities);
                    break;
            }
        }

        /// <summary>
        /// Matches shown entries by active MAC. Resetting Id to 0 lets CheckDiscoveryState
        /// reclassify the entry as New and makes it movable to the database again.
        /// </summary>
        private void DoSwitchDeleted(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject entity in entities)
            {
                SwitchModel sw = DiscoveredSwitches.FirstOrDefault(s => s.ActiveMacAddress.MACAdressesIdentical(entity.MacAddress));
                if (sw != null)
                {
                    sw.Id = default(int);
                    CheckDiscoveryState(sw);
                }
            }
        }

        /// <summary>
        /// Copies the changed database values into the matching shown entry with AutoMapper, then
        /// reclassifies it. Switches not shown are ignored.
        /// </summary>
        private void DoSwitchChanged(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject entity in entities)
            {
                SwitchModel sw = DiscoveredSwitches.FirstOrDefault(s => s.ActiveMacAddress.MACAdressesIdentical(entity.MacAddress));
                if (sw != null)
                {
                    Mapper.Map(entity, sw);
                    CheckDiscoveryState(sw);
                }
            }
        }

        /// <summary>
        /// Reacts when a shown switch has just been saved. With the only-new filter on, the entry
        /// disappears from the list. Otherwise the mapped values, including its new Id, turn it
        /// into InDatabase.
        /// </summary>
        private void DoSwitchAdded(SwitchlistObject[] entities)
        {
            foreach (SwitchlistObject entity in entities)
            {
                SwitchModel sw = DiscoveredSwitches.FirstOrDefault(s => s.ActiveMacAddress.MACAdressesIdentical(entity.MacAddress));
                if (sw != null)
                {
                    if (ShowOnlyNewSwitches) DiscoveredSwitches.Remove(sw);
                    else
                    {
                        Mapper.Map(entity, sw);
                        CheckDiscoveryState(sw);
                    }
                }
            }
        }

        /// <summary>
        /// Looks for an existing switch whose device MAC or active MAC equals the new one, ignoring
        /// fields that are not valid MACs. A Cancel result, or an Update with no match, falls
        /// through to a plain insert. Callers read switchObj.Id afterwards to decide whether to
        /// create a Device.
        /// </summary>
        private void DoMoveToDatabase(SwitchlistObject switchlistObject, AddDeviceQuestionResult result)
        {
            SwitchlistObject existing = ApplicationState.Domain.Switches.FirstOrDefault(s => (switchlistObject.DeviceMacAdress.IsMacAddress() && s.DeviceMacAdress.MACAdressesIdentical(switchlistObject.DeviceMacAdress)) || (switchlistObject.MacAddress.IsMacAddress() && s.MacAddress.MACAdressesIdentical(switchlistObject.MacAddress)));
            if (result == AddDeviceQuestionResult.Update && existing != null)
            {
                // Reusing the existing id makes UpdateEntity overwrite that database row instead
                // of creating a second one with the same MAC.
                switchlistObject.Id = existing.Id;
                CommandDispatcher.UpdateEntity(switchlistObject, true);
            }
            else if (result == AddDeviceQuestionResult.UpdateAndRemove)
            {
                // The existing switch is deleted through the database management view model before
                // the new one is inserted.
                List<SwitchlistObject> lstToRemove = new List<SwitchlistObject>();
                lstToRemove.Add(existing);
                Locator.DatabaseManagmentViewModel.DoDeleteSelectedSwitches(lstToRemove);
                CommandDispatcher.InsertEntity(switchlistObject, true);
            }
            else
                CommandDispatcher.InsertEntity(switchlistObject, true);
        }

        /// <summary>
        /// Sets the calling thread's cultures to English before switching on the state. Finished
        /// and Sending show green, Stopped and Cancelling red, and Waiting black. Any other state
        /// leaves the text and colour unchanged.
        /// </summary>
        private void OnDiscoveryStateChanged(DiscoveryManagerState discoveryState)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");

            switch (discoveryState)
            {
                case DiscoveryManagerState.Finished:
                    DiscoverStatusText = ResourcesGlobal.TextAutodiscoverFinished;
                    DiscoverStatusColor = Brushes.Green;
                    break;
                case DiscoveryManagerState.Sending:
                    DiscoverStatusText = ResourcesGlobal.TextAutodiscoverSending;
                    DiscoverStatusColor = Brushes.Green;
                    break;
                case DiscoveryManagerState.Stopped:
                    DiscoverStatusText = ResourcesGlobal.TextAutodiscoverStoppedStatus;
                    DiscoverStatusColor = Brushes.Red;
                    break;
                case DiscoveryManagerState.Cancelling:
                    DiscoverStatusText = ResourcesGlobal.TextAutodiscoverCancelling;
                    DiscoverStatusColor = Brushes.Red;
                    break;
                case DiscoveryManagerState.Waiting:
                    DiscoverStatusText = ResourcesGlobal.TextAutodiscoverWaiting;
                    DiscoverStatusColor = Brushes.Black;
                    break;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read by GrabDiscoveredSwitches, DoSwitchAdded and FilterNewDevices, and also sent to the
        /// server as OnlyNewDevices.
        /// </summary>
        public bool ShowOnlyNewSwitches
        {
            get { return _showOnlyNewSwitches; }
            set { Set(() => ShowOnlyNewSwitches, ref _showOnlyNewSwitches, value); }
        }

        /// <summary>
        /// The setter rebuilds UsedInterfacesText. StopListener also reads this flag to decide
        /// which side to stop, so it must not change between starting and stopping discovery.
        /// </summary>
        public bool DiscoverLocally
        {
            get { return _discoverLocally; }
            set
            {
                Set(() => DiscoverLocally, ref _discoverLocally, value);
                RefreshInterfaceText();
            }
        }

        /// <summary>
        /// When true, GrabDiscoveredSwitches sends this machine's local network addresses with the
        /// server request. Local discovery does not use it.
        /// </summary>
        public bool DiscoverOnlyMyNetwork
        {
            get { return _discoverOnlyMyNetwork; }
            set { Set(() => DiscoverOnlyMyNetwork, ref _discoverOnlyMyNetwork, value); }
        }

        /// <summary>
        /// Changing it updates UsedInterfacesText right away, but the listener only receives the
        /// new value on the next StartListener.
        /// </summary>
        public NetworkDevice InterfaceToListen
        {
            get { return _interfaceToListen; }
            set
            {
                Set(() => InterfaceToListen, ref _interfaceToListen, value);
                RefreshInterfaceText();
            }
        }

        /// <summary>
        /// Whatever value is assigned, the stored value stays false unless DiscoverLocally is true.
        /// </summary>
        public bool CanOpenBasicConfiguration
        {
            get { return _canOpenBasicConfiguration; }
            set
            {
                if (DiscoverLocally)
                    Set(() => CanOpenBasicConfiguration, ref _canOpenBasicConfiguration, value);
                else
                    Set(() => CanOpenBasicConfiguration, ref _canOpenBasicConfiguration, false);
            }
        }

        /// <summary>
        /// Returns true only when all of these hold: not busy; a device list is selected and
        /// editable; no device in that list shares the switch's valid IPv4 or IPv6 address; the
        /// switch has an address in the configured protocol; and it is neither Doubled nor
        /// FixedIPAddress.
        /// </summary>
        public bool CanMoveToDatabaseAndDeviceList(SwitchModel o)
        {
            if (o == null)
                return false;

            if (!IsBusy)
            {
                if (ApplicationState.CurrentDeviceListId != null && ApplicationState.Domain.SwitchLists.First(s => s.Id == ApplicationState.CurrentDeviceListId).Editable)
                {
                    if (!ApplicationState.Domain.Devices.Any(d => d.SwitchListId == ApplicationState.CurrentDeviceListId && (((!o.IPv6Address.IsEmptyOrInvalidIPAddress() && d.SwitchlistObject.ActiveIPv6Address == o.IPv6Address) || (!o.IPv4Address.IsEmptyOrInvalidIPAddress() && d.SwitchlistObject.IpAddress == o.IPv4Address)))))
                    {
                        if (!o.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).IsEmptyIPAddress() && o.DiscoveryState != DiscoverySwitchState.Doubled && o.DiscoveryState != DiscoverySwitchState.FixedIPAddress)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only for unsaved switches (Id of 0 or less) that have an address in the
        /// configured protocol and are in state New. For example, an unsaved switch marked Doubled
        /// returns false.
        /// </summary>
        public bool CanMoveToDatabase(SwitchModel sw)
        {
            if (sw == null)
                return false;

            return sw.Id <= 0 && !sw.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).IsEmptyIPAddress() && sw.DiscoveryState == DiscoverySwitchState.New;
        }

        /// <summary>
        /// A single assignment keeps three bound flags consistent. True means stopped (IsStopped
        /// true, IsRunning false), and false means running.
        /// </summary>
        public bool CanChangeDiscoverySettings
        {
            get { return _canChangeDiscoverySettings; }
            set
            {
                Set(() => CanChangeDiscoverySettings, ref _canChangeDiscoverySettings, value);
                IsStopped = value;
                IsRunning = !value;
            }
        }

        public bool IsStopped
        {
            get { return _isStopped; }
            set { Set(() => IsStopped, ref _isStopped, value); }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set { Set(() => IsRunning, ref _isRunning, value); }
        }

        /// <summary>
        /// SortSwitches replaces the whole collection through this setter. The change notification
        /// makes bindings switch to the new instance.
        /// </summary>
        public ObservableCollection<SwitchModel> DiscoveredSwitches
        {
            get { return _discoveredSwitches; }
            set { Set(() => DiscoveredSwitches, ref _discoveredSwitches, value); }
        }

        public Visibility AutoBasicConfigVisibility
        {
            get { return _autoBasicConfigVisibility; }
            set { Set(() => AutoBasicConfigVisibility, ref _autoBasicConfigVisibility, value); }
        }

        public bool AutoBasicConfigIsRunning
        {
            get { return _autoBasicConfigIsRunning; }
            set { Set(() => AutoBasicConfigIsRunning, ref _autoBasicConfigIsRunning, value); }
        }

        public bool AutoBasicConfigCanStart
        {
            get { return _autoBasicConfigCanStart; }
            set { Set(() => AutoBasicConfigCanStart, ref _autoBasicConfigCanStart, value); }
        }

        public string AutoBasicConfigStatusText
        {
            get { return _autoBasicConfigStatusText; }
            set { Set(() => AutoBasicConfigStatusText, ref _autoBasicConfigStatusText, value); }
        }
        
        public string DiscoverStatusText
        {
            get { return _discoverStatusText; }
            set { Set(() => DiscoverStatusText, ref _discoverStatusText, value); }
        }

        public string DiscoverStoppedText
        {
            get { return _discoverStoppedText; }
            set { Set(() => DiscoverStoppedText, ref _discoverStoppedText, value); }
        }

        public string UsedInterfacesText
        {
            get { return _usedInterfacesText; }
            set { Set(() => UsedInterfacesText, ref _usedInterfacesText, value); }
        }

        public Brush DiscoverStatusColor
        {
            get { return _discoverStatusColor; }
            set { Set(() => DiscoverStatusColor, ref _discoverStatusColor, value); }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Every get creates a new command. It is enabled by CanMoveToDatabaseAndDeviceList for the
        /// row's SwitchModel.
        /// </summary>
        public ICommand MoveToDatabaseAndDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchModel>(
                    (o) =>
                    {
                        if (o == null)
                            return;

                        // Copy Switch and DeviceData
                        ApplicationState.CheckDeviceListSelected();

                        // Unregistered installations cap the number of devices per list. With
                        // MaxNumberOfDevices 10 and 10 devices already in the current list, 10 -
                        // 10 = 0, so the error is shown and nothing is added.
                        if (!ApplicationState.RegisteredVersion)
                        {
                            int devCounter = ApplicationState.Domain.Devices.Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).Count();
                            if (ApplicationState.MaxNumberOfDevices - devCounter <= 0)
                            {
                                WPFMessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, 0));
                                return;
                            }
                        }

                        // An Id of 0 or less means the switch is not in the database yet, so it is
                        // saved first and then linked.
                        if (o.Id <= 0)
                        {
                            SwitchlistObject switchObj = Mapper.Map<SwitchlistObject>(o);
                            SwitchlistObject existing = ApplicationState.Domain.Switches.FirstOrDefault(s => (switchObj.DeviceMacAdress.IsMacAddress() && s.DeviceMacAdress.MACAdressesIdentical(switchObj.DeviceMacAdress)) || (switchObj.MacAddress.IsMacAddress() && s.MacAddress.MACAdressesIdentical(switchObj.MacAddress)));
                            AddDeviceQuestionResult result = AddDeviceQuestionResult.Cancel;

                            if (existing != null)
                            {
                                // The dialog shows the MAC that matched: the existing active MAC
                                // if it is equal, otherwise the device MAC.
                                string macToUse = existing.MacAddress.MACAdressesIdentical(switchObj.MacAddress) ? existing.MacAddress : existing.DeviceMacAdress;
                                Locator.AddDeviceQuestionViewModel.Content = string.Format(ResourcesMessageBox.mbtQuestionAddDeviceWithDoubleMAC, existing.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString(), macToUse, switchObj.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString());
                                ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<AddDeviceQuestionView>();
                                // The result is read right after the dialog call. If no duplicate
                                // exists, result stays Cancel, and DoMoveToDatabase then takes the
                                // plain insert branch.
                                result = Locator.AddDeviceQuestionViewModel.Result;
                                if (result == AddDeviceQuestionResult.Cancel)
                                    return;
                            }

                            DoMoveToDatabase(switchObj, result);

                            // A Device row links a switch id to the current list, so it is created
                            // only once the switch has a positive id.
                            if (switchObj.Id > 0)
                            {
                                Device dev = new Device(switchObj.Id, ApplicationState.CurrentDeviceListId.Value);
                                CommandDispatcher.InsertEntity(dev, true);
                            }
                        }
                        else if (ApplicationState.Domain.Devices.Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).All(d => d.SwitchId != o.Id))
                        {
                            // An already saved switch is linked only if no device in the current
                            // list already refers to its id.
                            Device dev = new Device(o.Id, ApplicationState.CurrentDeviceListId.Value);
                            CommandDispatcher.InsertEntity(dev, true);
                        }
                    }, CanMoveToDatabaseAndDeviceList);
            }
        }

        /// <summary>
        /// Enabled only while CanDiscover holds.
        /// </summary>
        public ICommand StartDiscoveryCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    StartLayer2Discovery();
                }, (e) =>
                {
                    return CanDiscover();
                });
            }
        }

        /// <summary>
        /// Starting needs both conditions: settings are editable (discovery stopped), and the
        /// Quartz job is reported as paused.
        /// </summary>
        private bool CanDiscover()
        {
            if (CanChangeDiscoverySettings)
                return _scheduler.IsJobPaused(JobNames.ScheduleLayer2Discovery) == true;
            else
                return false;
        }

        /// <summary>
        /// Pausing the job and stopping the listener run on a BackgroundWorker so the UI stays
        /// responsive. IsBusy stays true until the worker finishes. The command is enabled only
        /// while discovery runs.
        /// </summary>
        public ICommand StopDiscoveryCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    BackgroundWorker bw1 = new BackgroundWorker();
                    bw1.DoWork += (sender, args) =>
                    {
                        StopLayer2Discovery();
                    };
                    bw1.RunWorkerCompleted += (sender, args) =>
                    {
                        IsBusy = false;
                    };
                    bw1.RunWorkerAsync();
                    IsBusy = true;
                }, (e) =>
                {
                    return !CanChangeDiscoverySettings;
                });
            }
        }

        /// <summary>
        /// Removes shown switches that already have a database id. The ToList snapshot is needed
        /// because removing from the collection while it is being enumerated would throw.
        /// </summary>
        public ICommand FilterNewDevices
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    if (ShowOnlyNewSwitches)
                    {
                        DiscoveredSwitches.Where<SwitchModel>(x => x.Id > 0).ToList<SwitchModel>().ForEach(x =>
                        {
                            DiscoveredSwitches.Remove(x);
                        });
                    }
                }, (e) =>
                {
                    return CanChangeDiscoverySettings;
                });
            }
        }

        /// <summary>
        /// Saves and links every discovered switch to the current list in one batch on a
        /// BackgroundWorker. The duplicate-MAC question is asked once for the whole batch, before
        /// the worker starts.
        /// </summary>
        public ICommand MoveAllToDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // Copy Switch and DeviceData

                    List<SwitchModel> lstToAdd;

                    ApplicationState.CheckDeviceListSelected();

                    if (!ApplicationState.RegisteredVersion)
                    {
                        // Unregistered limit. With MaxNumberOfDevices 10 and 7 devices present,
                        // devToAdd is 3, so a warning is shown and only the first 3 shown switches
                        // are taken, including ones the loop may later skip.
                        int devCounter = ApplicationState.Domain.Devices.Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).Count();
                        int devToAdd = ApplicationState.MaxNumberOfDevices - devCounter;
                        if (devToAdd > 0)
                        {
                            WPFMessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, devToAdd));
                            lstToAdd = DiscoveredSwitches.Take(devToAdd).ToList<SwitchModel>();
                        }
                        else
                        {
                            WPFMessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, 0));
                            return;
                        }
                    }
                    else
                        lstToAdd = DiscoveredSwitches.ToList<SwitchModel>();

                    BackgroundWorker bwAddDevice = new BackgroundWorker();
                    // True if any database switch shares a valid device MAC or active MAC with any
                    // switch in the batch.
                    bool existDoubleMAC = ApplicationState.Domain.Switches.Any(s => lstToAdd.Any(l => (l.DeviceMACAddress.IsMacAddress() && s.DeviceMacAdress.MACAdressesIdentical(l.DeviceMACAddress)) || (l.ActiveMacAddress.IsMacAddress() && s.MacAddress.MACAdressesIdentical(l.ActiveMacAddress))));
                    AddDeviceQuestionResult result = AddDeviceQuestionResult.Cancel;
                    if (existDoubleMAC)
                    {
                        Locator.AddDeviceQuestionViewModel.Content = ResourcesMessageBox.mbtQuestionAddAllDevicesWithDoubleMAC;
                        ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<AddDeviceQuestionView>();
                        // The single answer is applied to every switch in the batch, whichever
                        // switch caused the duplicate.
                        result = Locator.AddDeviceQuestionViewModel.Result;
                        if (result == AddDeviceQuestionResult.Cancel)
                            return;
                    }

                    bwAddDevice.DoWork += (sender, args) =>
                    {
                        // Unsaved New switches are saved and then linked. Otherwise a switch is
                        // linked by its current id, if it is not yet in the list, has an address
                        // and is neither Doubled nor FixedIPAddress.
                        foreach (SwitchModel item in lstToAdd)
                        {
                            if (CanMoveToDatabase(item))
                            {
                                SwitchlistObject switchObj = Mapper.Map<SwitchlistObject>(item);
                                DoMoveToDatabase(switchObj, result);

                                if (switchObj.Id > 0)
                                {
                                    Device dev = new Device(switchObj.Id, ApplicationState.CurrentDeviceListId.Value);
                                    CommandDispatcher.InsertEntity(dev, true);
                                }
                            }
                            else if (ApplicationState.Domain.Devices.Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).All(d => d.SwitchId != item.Id) && !item.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).IsEmptyIPAddress() && item.DiscoveryState != DiscoverySwitchState.Doubled && item.DiscoveryState != DiscoverySwitchState.FixedIPAddress)
                            {
                                Device dev = new Device(item.Id, ApplicationState.CurrentDeviceListId.Value);
                                CommandDispatcher.InsertEntity(dev, true);
                            }
                        }
                    };

                    bwAddDevice.RunWorkerCompleted += (sender, args) =>
                    {
                        IsBusy = false;
                        IsMoveAllDevicesButtonEnabled = true;
                        // Sent with false after the batch, matching the true sent before the
                        // worker starts, so listeners can tell when the bulk insert begins and
                        // ends.
                        MessengerInstance.Send(new BulkCommandEvent(false));
                    };
                    MessengerInstance.Send(new BulkCommandEvent(true));
                    IsMoveAllDevicesButtonEnabled = false;
                    bwAddDevice.RunWorkerAsync();
                    IsBusy = true;
                }, (e) =>
                {
                    // Enabled only when discovery is stopped, the list is not empty, and the
                    // selected device list is editable.
                    if (CanChangeDiscoverySettings && DiscoveredSwitches.Any())
                    {
                        if (ApplicationState.CurrentDeviceListId != null)
                            return ApplicationState.Domain.SwitchLists.First(s => s.Id == ApplicationState.CurrentDeviceListId).Editable;
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// Saves the whole list to the database without linking devices, so it needs no device list
        /// and has no unregistered limit. CanMoveToDatabase filters the items inside the worker.
        /// </summary>
        public ICommand MoveAllToDatabaseCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    BackgroundWorker bwAddDevice = new BackgroundWorker();
                    List<SwitchModel> lstToAdd = DiscoveredSwitches.ToList<SwitchModel>();
                    bool existDoubleMAC = ApplicationState.Domain.Switches.Any(s => lstToAdd.Any(l => (l.DeviceMACAddress.IsMacAddress() && s.DeviceMacAdress.MACAdressesIdentical(l.DeviceMACAddress)) || (l.ActiveMacAddress.IsMacAddress() && s.MacAddress.MACAdressesIdentical(l.ActiveMacAddress))));
                    AddDeviceQuestionResult result = AddDeviceQuestionResult.Cancel;
                    if (existDoubleMAC)
                    {
                        Locator.AddDeviceQuestionViewModel.Content = ResourcesMessageBox.mbtQuestionAddAllDevicesWithDoubleMAC;
                        ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<AddDeviceQuestionView>();
                        result = Locator.AddDeviceQuestionViewModel.Result;
                        if (result == AddDeviceQuestionResult.Cancel)
                            return;
                    }

                    bwAddDevice.DoWork += (sender, args) =>
                    {
                        foreach (SwitchModel item in lstToAdd)
                        {
                            if (CanMoveToDatabase(item))
                            {
                                SwitchlistObject switchObj = Mapper.Map<SwitchlistObject>(item);
                                DoMoveToDatabase(switchObj, result);
                            }
                        }
                    };

                    bwAddDevice.RunWorkerCompleted += (sender, args) =>
                    {
                        IsMoveAllDevicesButtonEnabled = true;
                        IsBusy = false;
                    };
                    IsMoveAllDevicesButtonEnabled = false;
                    bwAddDevice.RunWorkerAsync();
                    IsBusy = true;
                }, (e) =>
                {
                    return CanChangeDiscoverySettings && DiscoveredSwitches.Any();
                });
            }
        }

        /// <summary>
        /// Passes the row's active MAC to whatever handles CallBasicConfiguratorMessage. There is
        /// no CanExecute.
        /// </summary>
        public ICommand BasicConfiguratorCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchModel>(o =>
                {
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new CallBasicConfiguratorMessage(this, o.ActiveMacAddress));
                });
            }
        }

        /// <summary>
        /// Clears the list when the discovery method changes, so local and server results do not
        /// mix. This is allowed only while discovery is stopped.
        /// </summary>
        public ICommand ChangeDiscoverMethodCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchlistObject>(o =>
                {
                    DiscoveredSwitches.Clear();
                }, (o) =>
                {
                    return CanChangeDiscoverySettings;
                });
            }
        }

        /// <summary>
        /// Saves a single row to the database, asking about a duplicate MAC the same way as
        /// MoveToDatabaseAndDeviceListCommand. No Device row is created.
        /// </summary>
        public ICommand MoveSwitchToDatabase
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchModel>(o =>
                {
                    SwitchlistObject switchObj = Mapper.Map<SwitchlistObject>(o);
                    SwitchlistObject existing = ApplicationState.Domain.Switches.FirstOrDefault(s => (switchObj.DeviceMacAdress.IsMacAddress() && s.DeviceMacAdress.MACAdressesIdentical(switchObj.DeviceMacAdress)) || (switchObj.MacAddress.IsMacAddress() && s.MacAddress.MACAdressesIdentical(switchObj.MacAddress)));
                    AddDeviceQuestionResult result = AddDeviceQuestionResult.Cancel;
                    if (existing != null)
                    {
                        string macToUse = existing.MacAddress.MACAdressesIdentical(switchObj.MacAddress) ? existing.MacAddress : existing.DeviceMacAdress;
                        Locator.AddDeviceQuestionViewModel.Content = string.Format(ResourcesMessageBox.mbtQuestionAddDeviceWithDoubleMAC, existing.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString(), macToUse, switchObj.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString());
                        ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<AddDeviceQuestionView>();
                        result = Locator.AddDeviceQuestionViewModel.Result;
                        if (result == AddDeviceQuestionResult.Cancel)
                            return;
                    }
                    DoMoveToDatabase(switchObj, result);
                }, (sw) =>
                {
                    return CanMoveToDatabase(sw) && !IsBusy;
                });
            }
        }

        public bool IsMoveAllDevicesButtonEnabled
        {
            get { return _isMoveAllDevicesButtonEnabled; }
            set { Set(() => IsMoveAllDevicesButtonEnabled, ref _isMoveAllDevicesButtonEnabled, value); }
        }
        /// <summary>
        /// Clears the list at any time, even while discovery runs. New batches then refill it.
        /// </summary>
        public ICommand ClearDiscoverySwithCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<SwitchlistObject>(o =>
                {
                    DiscoveredSwitches.Clear();
                });
            }
        }

        /// <summary>
        /// Opens the range or CSV dialog. Its result arrives later as
        /// IPAddressRange4AutoconfigurationMessage and is handled by GetIPRange.
        /// </summary>
        public ICommand SetupAutoBasicConfigCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    SetupAutoBasicConfig();
                });
            }
        }

        /// <summary>
        /// Enabled only after GetIPRange has loaded a non-empty target list, and again after a run
        /// ends.
        /// </summary>
        public ICommand StartAutoBasicConfigCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    StartAutoBasicConfig();
                }, (e) =>
                {
                    return AutoBasicConfigCanStart;
                });
            }
        }

        public ICommand StopAutoBasicConfigCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    StopAutoBasicConfig();
                });
            }
        }

        public ICommand OpenLogAutoBasicConfigCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    OpenAutoConfigLogFile();
                });
            }
        }
        #endregion

        #region Methods
        private void RefreshInterfaceText()
        {
            if (InterfaceToListen == null)
                UsedInterfacesText = "Using all interfaces " + (DiscoverLocally ? "locally" : "on server side");
            else
                UsedInterfacesText = "Using interface " + InterfaceToListen.IPAddress + ((DiscoverLocally) ? " locally" : " on server side");
        }

        private void StartLayer2Discovery()
        {
            // The list is cleared first so results from a previous run or a different mode are not
            // merged in.
            DiscoveredSwitches.Clear();
            // Blocks until Quartz has resumed the job before the UI is marked as running.
            _scheduler.ResumeJob(JobNames.ScheduleLayer2Discovery).GetAwaiter().GetResult();
            CanChangeDiscoverySettings = false;
            StartListener();
            // Makes WPF re-query CanExecute, because the start and stop commands depend on
            // CanChangeDiscoverySettings.
            CommandManager.InvalidateRequerySuggested();
        }

        //Grab found switches locally or from server
        private void GrabDiscoveredSwitches()
        {
            // Runs once per DiscoverLayer2Message. It fetches the batch, copies database ids by
            // IP, refreshes shown entries matched by MAC, drops saved switches when only-new is
            // on, and appends switches not yet shown.
            List<SwitchlistObject> switches;
            // Filters out null entries from the local listener's results.
            Func<SwitchlistObject, bool> pred = ((s) => s != null);
            RequestStartDiscoverSwitchesL2Message messagePara = new RequestStartDiscoverSwitchesL2Message()
            {
                OnlyNewDevices = ShowOnlyNewSwitches,
                InterfaceToListen = _interfaceToListen,
            };

            if (DiscoverOnlyMyNetwork)
                messagePara.MyIpAddresses = NetUtils.GetMyLocalNetworkDevices().Keys.ToArray<string>();

            if (DiscoverLocally)
                switches = _layer2DeviceListener.GrabFoundDevices(pred).ToList<SwitchlistObject>();
            else
            {
                // The server reply carries both the switches and the manager state. The state goes
                // straight into the status text and colour.
                ResponseSwitchesMessage result = _discoveryService.GetSwitchesLevel2(messagePara);
                switches = result.NewSwitches;
                OnDiscoveryStateChanged(result.ManagerState);
            }
            IEnumerable<SwitchlistObject> inDatabase = ApplicationState.Domain.Switches;

            // Database ids are matched by IP address (SameIPAddress), while shown entries below
            // are matched by active MAC.
            foreach (var switchlistObject in switches)
            {
                SwitchlistObject devInDb = inDatabase.FirstOrDefault<SwitchlistObject>((Func<SwitchlistObject, bool>)(x => x.SameIPAddress(switchlistObject)));

                if (devInDb != null)
                    switchlistObject.Id = devInDb.Id;
            }

            foreach (SwitchlistObject i in switches)
            {
                // A switch that is already shown is updated in place instead of being added again.
                SwitchModel dev = DiscoveredSwitches.FirstOrDefault<SwitchModel>((Func<SwitchModel, bool>)(s => s.ActiveMacAddress.MACAdressesIdentical(i.MacAddress)));
                if (dev != null)
                {
                    CheckDiscoveryState(dev);
                    Mapper.Map<SwitchlistObject, SwitchModel>(i, dev);
                }
            }

            // The saved switches are collected into a separate list because removing from switches
            // while enumerating it would throw.
            List<SwitchlistObject> inBlackList = switches.Where(x => x.Id > 0).ToList<SwitchlistObject>();

            if (ShowOnlyNewSwitches)
            {
                inBlackList.ForEach(x =>
                {
                    switches.Remove(x);
                });
            }

            // New models are added only after the loop, so each one is classified against entries
            // already shown, not against others in the same batch.
            List<SwitchModel> lstToAdd = new List<SwitchModel>();
            foreach (SwitchlistObject newSwitch in switches)
            {
                if (!DiscoveredSwitches.Any(sw => sw.ActiveMacAddress.MACAdressesIdentical(newSwitch.MacAddress)))
                {
                    SwitchModel switchModel = Mapper.Map<SwitchModel>(newSwitch);
                    CheckDiscoveryState(switchModel);
                    lstToAdd.Add(switchModel);
                }
            }

            lstToAdd.ForEach(DiscoveredSwitches.Add);
        }

        /// <summary>
        /// Checks run in a fixed order. The fixed-address marker comes first. Next, an empty
        /// address in the configured protocol means New. Then a shared address means Doubled. Then
        /// an Id above 0 means InDatabase, and anything else is New.
        /// </summary>
        private void CheckDiscoveryState(SwitchModel switchModel)
        {
            // Other entries that share a valid IPv4 or IPv6 address with this one. Comparing
            // active MACs excludes the entry itself.
            List<SwitchModel> doublesIP = DiscoveredSwitches.Where<SwitchModel>((Func<SwitchModel, bool>)(x => (!x.IPv4Address.IsEmptyOrInvalidIPAddress() && x.IPv4Address == switchModel.IPv4Address || !x.IPv6Address.IsEmptyOrInvalidIPAddress() && x.IPv6Address == switchModel.IPv6Address) && x.ActiveMacAddress != switchModel.ActiveMacAddress)).ToList<SwitchModel>();
            if (switchModel.IPv4Address == RalreTra.Controller.Resources.Resources.FixedIPAddress)
                switchModel.DiscoveryState = DiscoverySwitchState.FixedIPAddress;
            else if (switchModel.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).IsEmptyIPAddress())
                switchModel.DiscoveryState = DiscoverySwitchState.New;
            else if (doublesIP != null && doublesIP.Count<SwitchModel>() > 0)
            {
                doublesIP.ForEach((Action<SwitchModel>)(x => x.DiscoveryState = DiscoverySwitchState.Doubled));
                switchModel.DiscoveryState = DiscoverySwitchState.Doubled;
            }
            else if (switchModel.Id > 0)
                switchModel.DiscoveryState = DiscoverySwitchState.InDatabase;
            else
                switchModel.DiscoveryState = DiscoverySwitchState.New;
        }

        /// <summary>
        /// Pausing is skipped once the scheduler has shut down. The UI flags and the listener are
        /// still reset.
        /// </summary>
        private void StopLayer2Discovery()
        {
            if (!_scheduler.IsShutdown)
                _scheduler.PauseJob(JobNames.ScheduleLayer2Discovery).GetAwaiter().GetResult();
            CanChangeDiscoverySettings = true;
            StopListener();
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Local mode starts the in-process listener and allows basic configuration. Server mode
        /// asks the service to start and blocks basic configuration.
        /// </summary>
        private void StartListener()
        {
            if (DiscoverLocally)
            {
                _layer2DeviceListener.Start(_interfaceToListen);
                CanOpenBasicConfiguration = true;
            }
            else
            {
                _discoveryService.SetLayer2DiscoveryState(true, _interfaceToListen);
                CanOpenBasicConfiguration = false;
            }
        }

        private void StopListener()
        {
            if (DiscoverLocally)
                _layer2DeviceListener.Stop();
            else
                _discoveryService.SetLayer2DiscoveryState(false);
        }

        /// <summary>
        /// Guards against a second task while one is running. The task re-scans a snapshot of the
        /// list every pass and writes an address to each switch that lacks one in the selected
        /// protocol. It runs until cancelled or until WriteBasicConfigToDevice returns false.
        /// </summary>
        private void StartAutoBasicConfig()
        {
            if (_autoBasicConfigTask == null || _autoBasicConfigTask.Status != TaskStatus.Running)
            {
                CanOpenBasicConfiguration = false;
                _autoBasicConfigCancellationTokenSource = new CancellationTokenSource();
                AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigRunningStatus;
                AutoBasicConfigIsRunning = true;
                AutoBasicConfigCanStart = false;
                StartAutoConfigLogging();
                _autoBasicConfigTask = Task.Factory.StartNew(() =>
                {
                    // Sets English culture on the task's thread, which is the thread where the
                    // configuration's status and log text are built.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                    try
                    {
                        List<SwitchModel> lstToWriteToDevice;
                        while ((!_autoBasicConfigTask.IsCanceled) && !_autoBasicConfigCancellationTokenSource.IsCancellationRequested)
                        {
                            // A fresh copy on each pass lets the list change on the UI side
                            // without breaking this enumeration.
                            lstToWriteToDevice = DiscoveredSwitches.ToList();
                            foreach (var o in lstToWriteToDevice)
                            {
                                if ((_ipv4 && o.IPAddressVX(AddressFamily.InterNetwork).IsEmptyIPAddress()) || (_ipv6 && o.IPAddressVX(AddressFamily.InterNetworkV6).IsEmptyIPAddress()))
                                {
                                    var switchObj = Mapper.Map<SwitchlistObject>(o);
                                    if (!WriteBasicConfigToDevice(switchObj))
                                    {
                                        // A false result means a port error or an exhausted target
                                        // list. Cancelling ends the outer loop after the pass's
                                        // 5-second sleep.
                                        _autoBasicConfigCancellationTokenSource.Cancel();
                                        break;
                                    }
                                }
                            }
                            // The token is not checked during the sleep, so a stop request waits
                            // out the remaining time.
                            Thread.Sleep(5000);
                            AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigRunningStatus;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception ends the run. It is reported in a message box, and the
                        // finally block then re-enables starting.
                        WPFMessageBoxes.ShowError(ex.Message);
                    }
                    finally
                    {
                        AutoBasicConfigIsRunning = false;
                        AutoBasicConfigCanStart = true;
                        AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigStoppedStatus;
                    }
                });
            }
        }

        /// <summary>
        /// Cancel and then Wait block the calling thread until the task's loop exits, which can
        /// include the 5-second sleep. Disposing and clearing both fields lets the next
        /// StartAutoBasicConfig create fresh ones. Without a task, only the flags and text change.
        /// </summary>
        private void StopAutoBasicConfig()
        {
            // Goes through the setter, so it stays false outside local mode.
            CanOpenBasicConfiguration = true;
            AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigStoppingStatus;
            if (_autoBasicConfigTask != null)
            {
                _autoBasicConfigCancellationTokenSource.Cancel();
                _autoBasicConfigTask.Wait();
                _autoBasicConfigCancellationTokenSource.Dispose();
                _autoBasicConfigTask.Dispose();
                _autoBasicConfigCancellationTokenSource = null;
                _autoBasicConfigTask = null;
            }
        }

        private void SortSwitches(GridViewCustomSortMessage message)
        {
            // Sort requests from other views are ignored. The sorted collection replaces
            // DiscoveredSwitches through its setter.
            if (message.Sender is DiscoverLifePaketsView)
            {
                var customIPAddressComparer = new CustomIPAddressComparer();
                DiscoveredSwitches = customIPAddressComparer.CustomSortingSwitches(message.ColumnToSort, message.SortingState, this.DiscoveredSwitches);
            }
        }

        /// <summary>
        /// Configures one switch and returns whether the run should continue. It reads the device
        /// on every interface, rejects a trunk port beyond the port count, and skips a device that
        /// already has an address. Otherwise it takes the next target from _autoConfigIPRangeList,
        /// writes it through the interface that answered, and checks the echo.
        /// </summary>
        private bool WriteBasicConfigToDevice(SwitchlistObject switchListObject)
        {
            // The stripped MAC string keys both the read responses and the CSV entries, so both
            // must use this form.
            string macAddrWithoutColon = switchListObject.MacAddress.Replace(":MC", string.Empty);
            bool searchForNextDevice = true;
            LogAutoConfigMessage(new string[] { new string('-', 30), string.Format("Configurating device {0}:", macAddrWithoutColon) });

            UDP_Request_Config_Read_MAC udpRequestConfigReadMac = new UDP_Request_Config_Read_MAC();
            AutoBasicConfigStatusText = string.Format(ResourcesGlobal.TextAutoConfigReadDeviceStatus, macAddrWithoutColon);
            udpRequestConfigReadMac.request_type = (byte)32;
            udpRequestConfigReadMac.MAC_Addr_ASCII = Converter.MacAddrWithoutColon(macAddrWithoutColon);

            IDictionary<string, BasicConfiguratorResponseObject> readResponses = _basicConfigurator.SendReadRequest(udpRequestConfigReadMac);
            // Continues only if some interface answered for this exact MAC.
            if (readResponses.Count > 0 && readResponses.ContainsKey(macAddrWithoutColon))
            {
                foreach (var readResponse in readResponses)
                {
                    LogAutoConfigMessage(new string[] { string.Format("Reading device using interface {0}", readResponse.Value.NetworkDeviceIpAdress) });
                    // A trunk port beyond the device's port count stops the whole run. For
                    // example, a trunk port of 10 on a switch reporting 8 ports shows the error,
                    // counts a failure and returns false.
                    if (_trunkPort > readResponse.Value.UDPResponseConfig.number_of_ports)
                    {
                        WPFMessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorAutoConfigWrongPortNumber, macAddrWithoutColon, readResponse.Value.UDPResponseConfig.number_of_ports));
                        LogAutoConfigMessage(new string[] { "ERROR", String.Format(ResourcesMessageBox.mbtErrorAutoConfigWrongPortNumber, macAddrWithoutColon, readResponse.Value.UDPResponseConfig.number_of_ports), " ==> Stop Autoconfiguration!" });
                        _autoConfigFailedCounter++;
                        return false;
                    }

                    // A device that already reports a non-zero IPv4 address, or an IPv6 address
                    // other than "::", is skipped. It returns true and uses up no target.
                    if ((_ipv4 && (readResponse.Value.UDPResponseConfig.ip_adress != "0.0.0.0")) || (_ipv6 && (readResponse.Value.UDPResponseConfig.IPv6IPAddress != (IPAddress.IPv6Any.ToString()))))
                    {
                        LogAutoConfigMessage(new string[] { string.Format("--> Device already configurated.") }); return true;
                    }
                    else
                    {
                        LogAutoConfigMessage(new string[] { String.Format("--> Reading OK.", readResponse.Value.NetworkDeviceIpAdress) });
                        UDP_Request_Config_Write udpRequestConfigWriteAdress = new UDP_Request_Config_Write();
                        udpRequestConfigWriteAdress.request_type = (byte)31;
                        udpRequestConfigWriteAdress.protocol_version = (ushort)65524;
                        udpRequestConfigWriteAdress.MAC_Addr_ASCII = Converter.MacAddrWithoutColon(macAddrWithoutColon);
                        udpRequestConfigWriteAdress.trunk_port_number = (byte)_trunkPort;
                        udpRequestConfigWriteAdress.mgmt_vlan_id = _vlan_ID;
                        udpRequestConfigWriteAdress.dhcp_enable = 0;

                        if (_ipv6)
                            udpRequestConfigWriteAdress.ipv6_address_mode = 2;

                        int index;
                        // The first key decides the mode. MAC keys mean CSV mode, with a fixed
                        // entry per device. Address keys mean range mode, which takes the next
                        // free address.
                        if (_autoConfigIPRangeList.Keys[0].IsMacAddress())
                        {
                            // IndexOfKey needs an exact string match between the CSV MAC and the
                            // stripped MAC.
                            index = _autoConfigIPRangeList.IndexOfKey(macAddrWithoutColon);
                            if (index >= 0)
                            {
                                AutoBasicConfigStatusText = string.Format(ResourcesGlobal.TextAutoConfigWriteIpToDeviceStatus, _autoConfigIPRangeList.Values[index].IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString(), macAddrWithoutColon);
                                if (_ipv4)
                                {
                                    udpRequestConfigWriteAdress.ip_adress = Converter.IPAddress2Number(_autoConfigIPRangeList.Values[index].IpAddress);
                                    udpRequestConfigWriteAdress.ip_netmask = Converter.IPAddress2Number(_autoConfigIPRangeList.Values[index].SubnetMask);
                                    udpRequestConfigWriteAdress.ip_gateway = Converter.IPAddress2Number(_autoConfigIPRangeList.Values[index].Gateway);
                                }
                                else
                                {
                                    udpRequestConfigWriteAdress.IPv6IPAddress = _autoConfigIPRangeList.Values[index].ActiveIPv6Address;
                                    udpRequestConfigWriteAdress.ipv6_prefix_length = _autoConfigIPRangeList.Values[index].IPv6_Support;
                                    udpRequestConfigWriteAdress.IPv6GatewayIP = _autoConfigIPRangeList.Values[index].Gateway;
                                }
                            }
                            else
                            {
                                // A device missing from the CSV is logged and skipped. It returns
                                // true so the run goes on with other devices.
                                LogAutoConfigMessage(new string[] { string.Format("--> MAC address {0} not found in csv file!", macAddrWithoutColon) });
                                AutoBasicConfigStatusText = ResourcesGlobal.TextAutoConfigDeviceNotFound;
                                return searchForNextDevice;
                            }
                        }
                        else
                        {
                            index = 0;
                            AutoBasicConfigStatusText = string.Format(ResourcesGlobal.TextAutoConfigWriteIpToDeviceStatus, _autoConfigIPRangeList.Keys[index], macAddrWithoutColon);
                            if (_ipv4)
                            {
                                udpRequestConfigWriteAdress.ip_adress = Converter.IPAddress2Number(_autoConfigIPRangeList.Keys[index]);
                                // Range mode uses the single mask and gateway from the dialog. CSV
                                // mode uses the values from each row.
                                udpRequestConfigWriteAdress.ip_netmask = Converter.IPAddress2Number(_subnetMask);
                                udpRequestConfigWriteAdress.ip_gateway = Converter.IPAddress2Number(_gateway);
                            }
                            else
                            {
                                udpRequestConfigWriteAdress.IPv6IPAddress = _autoConfigIPRangeList.Keys[index];
                                udpRequestConfigWriteAdress.ipv6_prefix_length = _prefixLength;
                                udpRequestConfigWriteAdress.IPv6GatewayIP = _gateway;
                            }
                        }

                        // An empty name, location or contact in the target entry keeps the value
                        // the device reported, so those fields are left unchanged on the device.
                        if (string.IsNullOrEmpty(_autoConfigIPRangeList.Values[index].SwitchName))
                            udpRequestConfigWriteAdress.switch_name = readResponse.Value.UDPResponseConfig.switch_name;
                        else
                            udpRequestConfigWriteAdress.switch_name = _autoConfigIPRangeList.Values[index].SwitchName;

                        if (string.IsNullOrEmpty(_autoConfigIPRangeList.Values[index].SwitchLocation))
                            udpRequestConfigWriteAdress.switch_location = readResponse.Value.UDPResponseConfig.switch_location;
                        else
                            udpRequestConfigWriteAdress.switch_location = _autoConfigIPRangeList.Values[index].SwitchLocation;

                        if (string.IsNullOrEmpty(_autoConfigIPRangeList.Values[index].Contact))
                            udpRequestConfigWriteAdress.switch_contact = readResponse.Value.UDPResponseConfig.switch_contact;
                        else
                            udpRequestConfigWriteAdress.switch_contact = _autoConfigIPRangeList.Values[index].Contact;

                        IDictionary<string, BasicConfiguratorResponseObject> writeResponse = null;
                        if (index >= 0)
                        {
                            // The target is removed before the write is sent, so it is used up
                            // whether or not the write succeeds. Removing the last one makes the
                            // method return false, which ends the run.
                            _autoConfigIPRangeList.RemoveAt(index);
                            if (_autoConfigIPRangeList.Count == 0)
                                searchForNextDevice = false;

                            LogAutoConfigMessage(CreateAutoConfigLogMessage(udpRequestConfigWriteAdress, string.Format("Writing information to device:")));
                            // The write goes out through the interface recorded in this read
                            // response, which is the one that reached the device.
                            _basicConfigurator.NetWorkInterfaceToUse = new NetworkDevice() { IPAddress = readResponse.Value.NetworkDeviceIpAdress, Description = readResponse.Value.NetworkDeviceDescription };
                            writeResponse = _basicConfigurator.SendWriteRequest(udpRequestConfigWriteAdress);
                        }

                        if (writeResponse != null && writeResponse.Count > 0)
                        {
                            // The write response is looked up under the request's MAC_Addr_ASCII
                            // key and logged before it is compared.
                            LogAutoConfigMessage(CreateAutoConfigLogMessage(writeResponse[udpRequestConfigWriteAdress.MAC_Addr_ASCII].UDPResponseConfig, "Switch response:"));
                            // A matching echo counts a success and leaves the interface loop. A
                            // mismatch counts a failure and lets the next response's interface be
                            // tried.
                            if (compareResponseToRequest(udpRequestConfigWriteAdress, writeResponse[udpRequestConfigWriteAdress.MAC_Addr_ASCII].UDPResponseConfig))
                            {
                                LogAutoConfigMessage(new string[] { string.Format("--> Configuration of device successful.") });
                                _autoConfigSuccessCounter++;
                                break;
                            }
                            else
                            {
                                LogAutoConfigMessage(new string[] { string.Format("--> Configuration of device failed.") });
                                _autoConfigFailedCounter++;
                            }
                        }
                        else
                        {
                            LogAutoConfigMessage(new string[] { string.Format("--> Configuration of device failed.") });
                            _autoConfigFailedCounter++;
                        }

                    }
                }
            }
            else
            {
                // No interface answered for this MAC. Nothing is counted, and the method returns
                // true so the run continues.
                LogAutoConfigMessage(new string[] { "--> Reading device via available interfaces failed!" });
            }
            return searchForNextDevice;
        }

        /// <summary>
        /// Confirms the device kept what was written by comparing the request with the device's
        /// response. _ipv4 alone picks the field set. IPv4 addresses are compared as numbers after
        /// Converter.IPAddress2Number, while IPv6 addresses are compared as strings, so the device
        /// must echo the same text form.
        /// </summary>
        private bool compareResponseToRequest(UDP_Request_Config_Write requestWrite, UDP_Response_Config response)
        {
            if (_ipv4)
            {
                return
                    requestWrite.dhcp_enable == response.dhcp_enable
                    &&
                    requestWrite.ip_adress == Converter.IPAddress2Number(response.ip_adress)
                    &&
                    requestWrite.ip_gateway == Converter.IPAddress2Number(response.ip_gateway)
                    &&
                    requestWrite.ip_netmask == Converter.IPAddress2Number(response.ip_netmask)
                    &&
                    requestWrite.MAC_Addr_ASCII == Converter.MacAddrChar2String(response.eeprom.MacAdr)
                    &&
                    requestWrite.switch_contact == response.switch_contact
                    &&
                    requestWrite.switch_location == response.switch_location
                    &&
                    requestWrite.switch_name == response.switch_name
                    &&
                    requestWrite.trunk_port_number == response.trunk_port_number;
            }
            else
            {
                return
                    requestWrite.ipv6_address_mode == response.ipv6_address_mode
                    &&
                    requestWrite.IPv6IPAddress == response.IPv6IPAddress
                    &&
                    requestWrite.IPv6GatewayIP == response.IPv6GatewayIP
                    &&
                    requestWrite.ipv6_prefix_length == response.ipv6_prefix_length
                    &&
                    requestWrite.MAC_Addr_ASCII == Converter.MacAddrChar2String(response.eeprom.MacAdr)
                    &&
                    requestWrite.switch_contact == response.switch_contact
                    &&
                    requestWrite.switch_location == response.switch_location
                    &&
                    requestWrite.switch_name == response.switch_name
                    &&
                    requestWrite.trunk_port_number == response.trunk_port_number;
            }
        }

        private void SetupAutoBasicConfig()
        {
            ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<IPAddress_Range4AutoConfigurationView>();
        }
        
        /// <summary>
        /// Copies the dialog settings into fields and then builds the target list. Range mode
        /// generates one entry per address, keyed by the address string. CSV mode keys rows by MAC.
        /// Start is enabled only when the list has at least one entry.
        /// </summary>
        private void GetIPRange(IPAddressRange4AutoconfigurationMessage ipAddressRange4AutoconfigurationMessage)
        {
            _vlan_ID = ipAddressRange4AutoconfigurationMessage.VLAN_ID;
            _subnetMask = ipAddressRange4AutoconfigurationMessage.Subnetmask;
            _trunkPort = ipAddressRange4AutoconfigurationMessage.TrunkPort;
            _gateway = ipAddressRange4AutoconfigurationMessage.Gateway;
            _prefixLength = (byte)ipAddressRange4AutoconfigurationMessage.PrefixLength;
            _ipv4 = ipAddressRange4AutoconfigurationMessage.IPv4;
            _ipv6 = ipAddressRange4AutoconfigurationMessage.IPv6;
            SortedList<string, SwitchlistObject> rangeList;
            if (ipAddressRange4AutoconfigurationMessage.IPAddressRange)
            {
                List<String> ipList = IpAddressHelper.GenerateIpRange(IPAddress.Parse(ipAddressRange4AutoconfigurationMessage.StartIPAddress), IPAddress.Parse(ipAddressRange4AutoconfigurationMessage.StopIPAddress));
                rangeList = new SortedList<string, SwitchlistObject>();

                // Each generated address becomes both the key and the address of a new
                // SwitchlistObject.
                ipList.ForEach(o => rangeList.Add(o, new SwitchlistObject(IPAddress.Parse(o))));

                if (_ipv4)
                {
                    if (ipAddressRange4AutoconfigurationMessage.Exclude_IP_0)
                        RemoveIPsToExclude(".0", ref rangeList);
                    if (ipAddressRange4AutoconfigurationMessage.Exclude_IP_1)
                        RemoveIPsToExclude(".1", ref rangeList);
                    if (ipAddressRange4AutoconfigurationMessage.Exclude_IP_255)
                        RemoveIPsToExclude(".255", ref rangeList);
                }
            }
            else // GetIpRange from CSV-File
            {
                rangeList = new SortedList<string, SwitchlistObject>();
                // A missing file throws out of this handler before _autoConfigIPRangeList is
                // replaced. An invalid row stops reading, but rows read before it are kept.
                GetValuesFromCSV(ipAddressRange4AutoconfigurationMessage.CSVFileName, ref rangeList, _ipv4);
            }
            _autoConfigIPRangeList = rangeList;
            if (_autoConfigIPRangeList.Count > 0)
                AutoBasicConfigCanStart = true;
        }

        /// <summary>
        /// Removes one matching key per pass, searching from the start each time. When no key ends
        /// with the pattern, First throws InvalidOperationException, which is caught and ends the
        /// loop.
        /// </summary>
        private void RemoveIPsToExclude(string removePattern, ref SortedList<string, SwitchlistObject> rangeList)
        {
            try
            {
                do { }
                while (rangeList.Remove(rangeList.Keys.First(key => key.EndsWith(removePattern))));
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Each row is MAC;address;mask;gateway for IPv4, or MAC;address;prefix length (0 to
        /// 255);gateway for IPv6. Name, location and contact are optional fifth to seventh fields.
        /// A bad or short row, or a duplicate MAC, shows one error and stops reading.
        /// </summary>
        private void GetValuesFromCSV(string filename, ref SortedList<string, SwitchlistObject> rangeList, bool ipv4)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("File not found");

            foreach (var item in CSVMacFile.GetValuesFromFile(filename, ';'))
            {
                try
                {
                    byte ipv6Support = 0;

                    // The gateway column is checked first. A row with fewer than four fields
                    // throws there and ends up in the catch below.
                    if (ipv4 && item[3].IsIpAddress() && item[2].IsIpAddress() && item[1].IsIpAddress() && item[0].IsMacAddress())
                    {
                        SwitchlistObject sw = new SwitchlistObject(IPAddress.Parse(item[1]));
                        sw.MacAddress = item[0];
                        sw.SubnetMask = item[2];
                        sw.Gateway = item[3];

                        if (item.Count >= 5)
                            sw.SwitchName = item[4];
                        if (item.Count >= 6)
                            sw.SwitchLocation = item[5];
                        if (item.Count >= 7)
                            sw.Contact = item[6];

                        rangeList.Add(sw.MacAddress, sw);
                        sw = null;
                    }
                    else if (!ipv4 && item[3].IsIpAddress() && byte.TryParse(item[2], out ipv6Support) && item[1].IsIpAddress() && item[0].IsMacAddress())
                    {
                        SwitchlistObject sw = new SwitchlistObject(IPAddress.Parse(item[1]));
                        sw.MacAddress = item[0];
                        // The IPv6 prefix length is stored in IPv6_Support. The writer later
                        // copies it into ipv6_prefix_length.
                        sw.IPv6_Support = ipv6Support;
                        sw.Gateway = item[3];

                        if (item.Count >= 5)
                            sw.SwitchName = item[4];
                        if (item.Count >= 6)
                            sw.SwitchLocation = item[5];
                        if (item.Count >= 7)
                            sw.Contact = item[6];

                        rangeList.Add(sw.MacAddress, sw);
                        sw = null;
                    }
                    else
                    {
                        WPFMessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCSVFileNotValid);
                        return;
                    }
                }
                catch
                {
                    WPFMessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCSVFileNotValid);
                    return;
                }
            }
        }

        /// <summary>
        /// Writes a header block with separator lines and the local start time before the task's
        /// first pass.
        /// </summary>
        private void StartAutoConfigLogging()
        {
            List<string> fieldsWrite = new List<string>();
            fieldsWrite.Add(new string('#', 50));
            fieldsWrite.Add("Start AutoBasicConfiguration:");
            fieldsWrite.Add(new string('-', 30));
            fieldsWrite.Add("Starttime " + DateTime.Now.ToString());
            LogAutoConfigMessage(fieldsWrite);
        }

        /// <summary>
        /// Returns the message, a timestamp and the fields of a write request or a response.
        /// Request addresses are turned back into text with IPAddress2String. Any other object type
        /// gives only the first two lines.
        /// </summary>
        private IEnumerable<string> CreateAutoConfigLogMessage(object udpObject, string additionalMessage)
        {
            List<string> fieldsWrite = new List<string>();
            fieldsWrite.Add(additionalMessage);
            fieldsWrite.Add(DateTime.Now.ToString());
            if (udpObject is UDP_Response_Config)
            {
                UDP_Response_Config udpResponse = (UDP_Response_Config)udpObject;
                fieldsWrite.Add("\tDHCP enable      : " + udpResponse.dhcp_enable.ToString());
                fieldsWrite.Add("\tIP address       : " + udpResponse.ip_adress);
                fieldsWrite.Add("\tIP gateway       : " + udpResponse.ip_gateway);
                fieldsWrite.Add("\tIP netmask       : " + udpResponse.ip_netmask);
                fieldsWrite.Add("\tMAC address      : " + Converter.MacAddrChar2String(udpResponse.eeprom.MacAdr));
                fieldsWrite.Add("\tMgmt VLAN ID     : " + udpResponse.mgmt_vlan_id.ToString());
                fieldsWrite.Add("\tProtocol version : " + udpResponse.protocol_version.ToString());
                fieldsWrite.Add("\tSwitch contact   : " + udpResponse.switch_contact);
                fieldsWrite.Add("\tSwitch location  : " + udpResponse.switch_location);
                fieldsWrite.Add("\tSwitch name      : " + udpResponse.switch_name);
                fieldsWrite.Add("\tTrunk port number: " + udpResponse.trunk_port_number.ToString());
            }
            else if (udpObject is UDP_Request_Config_Write)
            {
                UDP_Request_Config_Write udpRequest = (UDP_Request_Config_Write)udpObject;
                fieldsWrite.Add("\tDHCP enable      : " + udpRequest.dhcp_enable.ToString());
                fieldsWrite.Add("\tIP address       : " + Converter.IPAddress2String(udpRequest.ip_adress));
                fieldsWrite.Add("\tIP gateway       : " + Converter.IPAddress2String(udpRequest.ip_gateway));
                fieldsWrite.Add("\tIP netmask       : " + Converter.IPAddress2String(udpRequest.ip_netmask));
                fieldsWrite.Add("\tMAC address      : " + udpRequest.MAC_Addr_ASCII);
                fieldsWrite.Add("\tMgmt VLAN ID     : " + udpRequest.mgmt_vlan_id.ToString());
                fieldsWrite.Add("\tProtocol version : " + udpRequest.protocol_version.ToString());
                fieldsWrite.Add("\tSwitch contact   : " + udpRequest.switch_contact);
                fieldsWrite.Add("\tSwitch location  : " + udpRequest.switch_location);
                fieldsWrite.Add("\tSwitch name      : " + udpRequest.switch_name);
                fieldsWrite.Add("\tTrunk port number: " + udpRequest.trunk_port_number.ToString());
            }
            return fieldsWrite;
        }

        /// <summary>
        /// Each line becomes its own NLog Info entry through the class logger.
        /// </summary>
        private void LogAutoConfigMessage(IEnumerable<string> fieldsToWrite)
        {
            foreach (var item in fieldsToWrite.ToArray<string>())
                _logger.Info(item);
        }

        /// <summary>
        /// Process.Start with a file path opens the log in the program associated with its file
        /// type. A missing file is reported with its name instead.
        /// </summary>
        private void OpenAutoConfigLogFile()
        {
            if (File.Exists(_logFileName))
                Process.Start(_logFileName);
            else
                WPFMessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorFileNotExist, _logFileName));
        }
        #endregion
    }
}
