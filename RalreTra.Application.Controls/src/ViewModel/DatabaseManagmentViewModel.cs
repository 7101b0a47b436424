/*
 * Backs the database management view with admin-gated commands that open dialogs, start discovery,
 * delete stored switches, and add or remove the selected switches to or from the current device
 * list. It also exposes two bound flags for automatic discovery and log message listening. Each
 * long operation runs on a BackgroundWorker: IsBusy is set to true right after the worker starts
 * and back to false in its completion handler. Every command's can-execute check includes !IsBusy,
 * so all of them are disabled while an operation runs. Bulk operations send BulkCommandEvent(true)
 * before their dispatched command and BulkCommandEvent(false) after it. The two flags are re-read
 * from the application state manager on show and after each toggle, and are also set directly from
 * messenger messages registered in Initialize.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using CommonServiceLocator;
using RalreTra.Domain.Domain.UserDomain;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;
using RalreTra.Application.Controls.Business;
using Quartz;
using Action = System.Action;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Business.Events;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    ///     Die ViewModel-Klasse der Datenbankverwaltung
    /// </summary>
    public class DatabaseManagmentViewModel :
        ClosableViewModelBase<DatabaseManagmentViewModel>
    {
        #region fields

        /// <summary>
        /// Source of the current autodiscovery and log listening states; the two Check... methods
        /// read them through its Update... methods.
        /// </summary>
        private readonly IApplicationStateManager _applicationStateManager;

        #region services

        /// <summary>
        /// Used only for the DiscoverLocally flag, which the two L2 commands set before
        /// DiscoverLifePaketsView reads it; the rest of the class goes through the ApplicationState
        /// member instead.
        /// </summary>
        private readonly IApplicationState _applicationState;
        /// <summary>
        /// Lists interfaces for network-wide L2 discovery and carries the requests that switch
        /// automatic discovery and log message listening.
        /// </summary>
        private readonly IDiscoveryFacade _discoveryFacade;
        private readonly ISwitchListFacade _switchListFacade;
        private readonly IScheduler _scheduler;

        #endregion

        /// <summary>
        /// Backing fields for the bound flags. Their setters only store the value and raise change
        /// notification; changing the real state goes through ChangeAutodiscoveryState and
        /// ChangeLogMessagesListeningState.
        /// </summary>
        private bool _autodiscoveryEnabled;
        private bool _logMessagesListeningEnabled;

        #endregion

        #region ctor

        /// <summary>
        /// The constructor only stores its dependencies; messenger subscriptions are registered
        /// later, in Initialize.
        /// </summary>
        public DatabaseManagmentViewModel(
            IDiscoveryFacade discoveryFacade, ISwitchListFacade switchListFacade,
            IScheduler scheduler,
            IApplicationStateManager applicationStateManager,
            CommonServicesBundle commonServices,
            IApplicationState applicationState)
            : base(
                commonServices)
        {
            _applicationStateManager = applicationStateManager;
            _applicationState = applicationState;
            _discoveryFacade = discoveryFacade;
            _switchListFacade = switchListFacade;
            _scheduler = scheduler;
        }

        #endregion

        #region properties

        public bool AutodiscoveryEnabled
        {
            get { return _autodiscoveryEnabled; }
            set
            {
                // Set raises PropertyChanged only when the new value differs from the stored one.
                Set(() => AutodiscoveryEnabled, ref _autodiscoveryEnabled, value);
            }
        }

        public bool LogMessagesListeningEnabled
        {
            get { return _logMessagesListeningEnabled; }
            set { Set(() => LogMessagesListeningEnabled, ref _logMessagesListeningEnabled, value); }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, keeps the admin-only controls' layout space. The value is
        /// computed on every read, and nothing here raises change notification for it.
        /// </summary>
        public Visibility VisibleForAdmin
        {
            get
            {
                if (!ApplicationState.CurrentUser.IsAdmin())
                {
                    return Visibility.Hidden;
                }
                return Visibility.Visible;
            }
        }

        #region commands

        public ICommand AutoDiscoverL2Command
        {
            get
            {
                // Each read of a command property builds a new command instance. This one clears
                // DiscoverLocally, so DiscoverLifePaketsView asks the discovery facade for
                // interfaces instead of listing local adapters.
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    _applicationState.DiscoverLocally = false;

                    DiscoverLifePaketsView();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand AutoDiscoverL2LocalCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // Same flow as the L2 command, but with DiscoverLocally set, so the interface
                    // list comes from NetUtils.GetMyLocalNetworkDevices.
                    _applicationState.DiscoverLocally = true;
                    DiscoverLifePaketsView();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand AutoDiscoverL3Command
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                            .ShowRegisteredDialogForView<DiscoverL3DialogView>();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }


        public ICommand RemoveSelectedSwitchesCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // Maps the grid's selected models back to domain switch objects by Id; a
                    // selected model with no matching domain switch is dropped by the inner join.
                    var selectedItems = ApplicationState.Domain.Switches
                                            .Join(ViewModelLocator.Current.DatabaseSwitchListViewModel.SelectedSwitches,
                                                  s => s.Id,
                                                  switchModel => switchModel.Id,
                                                  (s, switchModel) => s)
                                            .ToList();

                    // A duration warning is appended above 1000 items. For example, 1001 selected
                    // switches show the extra sentence, and exactly 1000 do not.
                    if (MessageBox.Show("Are you sure that you want to delete selected devices from database?" +
                                        (selectedItems.Count > 1000 ? " This might take several minutes." : string.Empty),
                                        "Delete selected devices",
                                        MessageBoxButton.YesNo,
                                        MessageBoxImage.Question) ==
                        MessageBoxResult.Yes)
                    {
                        // The handler returns as soon as the background worker has started; IsBusy
                        // then blocks the other commands.
                        DoDeleteSelectedSwitches(selectedItems);
                    }
                },
                                                            e =>
                                                            ApplicationState.CurrentUser.IsAdmin() &&
                                                            ViewModelLocator.Current.DatabaseSwitchListViewModel.SelectedSwitches
                                                                            .Any() && !IsBusy);
            }
        }

        public ICommand ManualAddCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                            .ShowRegisteredDialogForView<AddSwitchToDatabaseView>();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand ToggleAutodiscoveryStateCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // The new value is the negation of ApplicationState.AutodiscoveryEnabled, not
                    // of this view model's bound AutodiscoveryEnabled flag.
                    ChangeAutodiscoveryState(!ApplicationState.AutodiscoveryEnabled); 
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand ToggleLogMessagesListeningStateCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ChangeLogMessagesListeningState(!ApplicationState.LogMessagesListeningEnabled);
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand OpenControllerSettings
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                            .ShowRegisteredDialogForView<ServerSettingsView>();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand OpenPredefinedDevicesList
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                            .ShowRegisteredDialogForView<PredefinedDevicesListView>();
                }, e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand MoveToDeviceListCommand
        {
            get
            {
                // Whether the command can run is decided by CanAddToDeviceList.
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e => { DoMoveToDeviceList(); },
                    CanAddToDeviceList);
            }
        }

        void DoMoveToDeviceList()
        {
            var bw = new BackgroundWorker();

            bw.DoWork += (sender, args) =>
            {
                MessengerInstance.Send(new BulkCommandEvent(true));

                // Keeps only switches with no device in the current device list, then intersects
                // them with the grid selection by Id. The query is lazy and runs at the Take or
                // ToList below, on the worker thread.
                var selectedItems = ApplicationState.Domain.Switches
                    .Where(s => s.Devices.All(d => d.SwitchListId != ApplicationState.CurrentDeviceListId.Value))
                    .Join(Locator.DatabaseSwitchListViewModel.SelectedSwitches,
                        s => s.Id,
                        sm => sm.Id,
                        (s, sm) => s);

                List<Domain.Domain.SwitchDomain.SwitchlistObject> switchesToInsert;
                // An unregistered version caps the devices per list at MaxNumberOfDevices.
                // Example: with a cap of 50, 45 devices already in the list and 10 selected,
                // available is 5, so a warning is shown and only the first 5 are inserted. With 50
                // already present, available is 0, an error is shown and nothing is inserted.
                if (!ApplicationState.RegisteredVersion)
                {
                    var devicesInDatabase = ApplicationState.Domain.Devices
                         .Where(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value).Count();

                    var available = ApplicationState.MaxNumberOfDevices - devicesInDatabase;
                    if (available > 0)
                    {
                        WPFMessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, available));
                        switchesToInsert = selectedItems.Take(available).ToList();
                    }
                    else
                    {
                        WPFMessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList, ApplicationState.MaxNumberOfDevices, 0));
                        // The end event is sent before the early return, so listeners also leave
                        // bulk mode on this path.
                        MessengerInstance.Send(new BulkCommandEvent(false));
                        return;
                    }
                }
                else
                {
                    switchesToInsert = selectedItems.ToList();
                }

                try
                {
                    CommandDispatcher.Dispatch<InsertDevicesCommandModel, int>(
                        new InsertDevicesCommandModel(ApplicationState.CurrentDeviceListId.Value, switchesToInsert));
                }
                catch
                {
                    // The end event is sent, then the exception is rethrown so that
                    // RunWorkerCompleted receives it in args.Error and shows its message.
                    MessengerInstance.Send(new BulkCommandEvent(false));
                    throw;
                }

                // DoWork runs on a thread-pool thread, so clearing the selection is posted to the
                // UI dispatcher. It may run after the end event below has been sent.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    Locator.DatabaseSwitchListViewModel.SelectedSwitches.Clear();
                }));

                MessengerInstance.Send(new BulkCommandEvent(false));
            };

            // When the worker was started from the UI thread, RunWorkerCompleted is raised on that
            // thread, so the message box and the IsBusy change happen there.
            bw.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Error != null)
                {
                    WPFMessageBoxes.ShowError(args.Error.Message);
                }
                IsBusy = false;
            };

            bw.RunWorkerAsync();

            // IsBusy is set after RunWorkerAsync returns. The completion handler is posted to this
            // same thread, so it cannot reset the flag before this line runs.
            IsBusy = true;
        }

        /// <summary>
        /// Conditions in order: something is selected, a device list is chosen, that list is
        /// editable, nothing is busy, and at least one selected switch is not yet in the list.
        /// Example: three selected switches that each already have a device in the current list
        /// give false.
        /// </summary>
        bool CanAddToDeviceList(RoutedEventArgs arg)
        {
            var switches = Locator.DatabaseSwitchListViewModel.SelectedSwitches;

            if (!switches.Any()) return false;
            if (!ApplicationState.CurrentDeviceListId.HasValue) return false;

            // Check if I selected a device list which is editable
            var currentSwitchList = ApplicationState.Domain.SwitchLists.First(s => s.Id == ApplicationState.CurrentDeviceListId.GetValueOrDefault() && ApplicationState.CurrentDeviceListId.HasValue);
            if (!currentSwitchList.Editable) return false;

            // Check if busy
            if (IsBusy) return false;

            // Check if we have already added the devices to the device list
            if (switches.All(i => i.Devices.Any(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value)))
            {
                return false;
            }

            return true;
        }

        public object RemoveFromDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // The join result is copied with ToList before the call, so clearing the grid
                    // selection right afterwards does not empty the items handed to the worker.
                    var selectedItems = ApplicationState.Domain.Switches
                        .Join(Locator.DatabaseSwitchListViewModel.SelectedSwitches,
                            s => s.Id,
                            switchModel => switchModel.Id,
                            (s, switchModel) => s);

                    DoRemoveFromDeviceList(selectedItems.ToList());

                    Locator.DatabaseSwitchListViewModel.SelectedSwitches.Clear();
                }, CanRemoveFromDeviceList);
            }
        }

        /// <summary>
        /// Requires a selection, no running operation, a chosen device list, and at least one
        /// selected switch with any device at all. DoRemoveFromDeviceList then skips switches that
        /// have no device in the current list.
        /// </summary>
        bool CanRemoveFromDeviceList(RoutedEventArgs arg)
        {
            var switches = Locator.DatabaseSwitchListViewModel.SelectedSwitches;

            if (!switches.Any()) return false;

            if (!IsBusy)
            {
                if (ApplicationState.CurrentDeviceListId.HasValue)
                {
                    return switches.Any(i => i.Devices.Any());
                }
            }

            return false;
        }

        private void DiscoverLifePaketsView()
        {
            // Fills the interface picker, shows it, reads the picker's result as soon as the
            // dialog call returns, and only then opens the packet discovery dialog with the chosen
            // interface.
            var dialogRegistrator = ServiceLocator.Current.GetInstance<DialogRegistrator>();

            // Load the available interfaces
            var selectInterfacesViewModel = ViewModelLocator.Current.SelectInterfacesViewModel;
            // Cleared first so that entries from an earlier run, or from the other source, do not
            // remain.
            selectInterfacesViewModel.AvailableInterfaces.Clear();

            if (_applicationState.DiscoverLocally)
            {
                // Load the local network devices
                var localNetworks = NetUtils.GetMyLocalNetworkDevices().Values.ToList();
                if (localNetworks != null)
                {
                    localNetworks.ForEach(d => selectInterfacesViewModel.AvailableInterfaces.Add(d));
                }
            }
            else
            {
                var availableInterfaces = _discoveryFacade.GetAvailableInterfaces();
                if (availableInterfaces != null)
                {
                    availableInterfaces.ForEach(
                        d => { selectInterfacesViewModel.AvailableInterfaces.Add(d); });
                }
            }

            dialogRegistrator.ShowRegisteredDialogForView<SelectInterfacesView>();

            NetworkDevice selectedInterface;
            // On cancel, the method returns before the discovery dialog opens and leaves
            // InterfaceToListen unchanged.
            if (selectInterfacesViewModel.IsCanceled)
            {
                return;
            }
            else
            {
                if (selectInterfacesViewModel.UseAllInterfaces)
                {
                    // Null is how the choice of all interfaces is passed on.
                    selectedInterface = null;
                }
                else
                {
                    selectedInterface = selectInterfacesViewModel.SelectedInterface;
                }
            }

            ViewModelLocator.Current.DiscoverLifePaketsViewModel.InterfaceToListen = selectedInterface;

            // Prepare the data and show dialog
            ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                        .ShowRegisteredDialogForView<DiscoverLifePaketsView>();
        }

        public ICommand UncheckAllCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // Selection changes are requested from the grid through the default messenger,
                    // with this as sender, instead of editing SelectedSwitches here.
                    Messenger.Default.Send(new GridViewDeselectAllItemsMessage(this));
                }, e => !IsBusy);
            }
        }

        public ICommand CheckAllCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    Messenger.Default.Send(new GridViewSelectAllItemsMessage(this));
                }, e => !IsBusy);
            }
        }

        public ICommand ShowConfigFilesOnServerCommand
        {
            get
            {
                return
                    new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(
                        e =>
                        {
                            ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                                    .ShowRegisteredDialogForView<PredefinedDevicesConfigFilesView>();
                        },
                        e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        public ICommand TimeScheduledConfigurationCommand
        {
            get
            {
                return
                    new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(
                        e =>
                        {
                            ServiceLocator.Current.GetInstance<DialogRegistrator>()
                                                    .ShowRegisteredDialogForView<TimeScheduledConfigurationView>();
                        },
                        e => ApplicationState.CurrentUser.IsAdmin() && !IsBusy);
            }
        }

        #endregion

        #endregion

        #region methods

        #region misc

        /// <summary>
        /// Manual checking -  read switch state from db and set properties in viewmodel
        /// </summary>
        public void CheckAllListeners()
        {
            // Both flags are re-read synchronously on the calling thread.
            CheckAutodiscoveryIsOn();
            CheckLogMessagesListeningIsOn();
        }

        /// <summary>
        ///     Autodiscovery Status lesen und Viewmodel aktualisieren
        /// </summary>
        private void CheckAutodiscoveryIsOn()
        {
            // The state returned by the manager becomes the bound flag; setting the property
            // notifies the view.
            var autodiscoveryState = _applicationStateManager.UpdateAutodiscoveryState();
            AutodiscoveryEnabled = autodiscoveryState;
        }

        /// <summary>
        /// read LogMessagesListening Status and update ViewModel
        /// </summary>
        private void CheckLogMessagesListeningIsOn()
        {
            var listeningState = _applicationStateManager.UpdateLogMessagesListeningState();
            LogMessagesListeningEnabled = listeningState;
        }

        /// <summary>
        ///     Autodiscovery Status ändern
        /// </summary>
        /// <param name="enabled"></param>
        public void ChangeAutodiscoveryState(bool enabled)
        {
            // The request runs off the UI thread. The flag is not set from the enabled argument;
            // the completion handler re-reads the state, so the view shows what the manager
            // reports after the request.
            var bw = new BackgroundWorker();

            bw.DoWork += (sender, args) =>
            {
                var request = new RequestSetAutomaticDiscoveryStateMessage
                {
                    EnableAutomaticDiscovery = enabled
                };

                _discoveryFacade.SetAutomaticDiscoveryState(request);
            };

            bw.RunWorkerCompleted += (sender, args) =>
            {
                CheckAutodiscoveryIsOn();
                IsBusy = false;
            };

            bw.RunWorkerAsync();

            IsBusy = true;
        }

        /// <summary>
        /// change the enabled Status of LogMessages Listening
        /// </summary>
        public void ChangeLogMessagesListeningState(bool enabled)
        {
            var bw = new BackgroundWorker();

            bw.DoWork += (sender, args) =>
            {
                // Same pattern as ChangeAutodiscoveryState: the facade call runs on the worker,
                // and the completion handler re-reads the listening state before clearing IsBusy.
                _discoveryFacade.SetLogMessagesListeningState(enabled);
            };

            bw.RunWorkerCompleted += (sender, args) =>
            {
                CheckLogMessagesListeningIsOn();
                IsBusy = false;
            };

            bw.RunWorkerAsync();

            IsBusy = true;
        }

        public override void Initialize()
        {
            base.Initialize();

            // The subscriptions exist only once Initialize has run, not right after construction.
            InitializeSubscriptions();
        }

        /// <summary>
        /// required to forward Receivers messages to the ViewModel (because Receivers are not certain about their writing Thread)
        /// </summary>
        private void InitializeSubscriptions()
        {
            // Both registrations use this as recipient on Messenger.Default, and they set the
            // flags straight from the message values without asking _applicationStateManager.
            Messenger.Default.Register<AutodiscoveryStateChangedMessage>(this, m =>
            {
                AutodiscoveryEnabled = m.IsAutodiscoveryEnabled;
            });

            Messenger.Default.Register<LogMessagesListeningStateChangedMessage>(this, m =>
            {
                LogMessagesListeningEnabled = m.IsLogMessagesListeningEnabled;
            });
        }

        public override void OnShow()
        {
            base.OnShow();

            // Each time the view is shown, the switch list is initialized and both flags are
            // re-read, so they reflect changes made while the view was hidden.
            Locator.DatabaseSwitchListViewModel.Init();
            CheckAutodiscoveryIsOn();
            CheckLogMessagesListeningIsOn();
        }

        #endregion

        #region delete

        public void DoDeleteSelectedSwitches(IEnumerable<Domain.Domain.SwitchDomain.SwitchlistObject> selectedItems)
        {
            var bw = new BackgroundWorker();

            // The incoming sequence is materialized inside DoWork, so a lazy query passed in is
            // evaluated on the worker thread. Here the bulk events carry this as sender, unlike
            // the events in DoMoveToDeviceList.
            bw.DoWork += (sender, args) =>
            {
                // collect selected items in a list
                var savedSelection = selectedItems.ToList();

                // Send task as message - bulk task
                MessengerInstance.Send(new BulkCommandEvent(true, this));

                try
                {
                    CommandDispatcher.Dispatch<DeleteSwitchesCommandModel, int>(new DeleteSwitchesCommandModel(savedSelection));
                }
                finally
                {
                    // The finally block sends the end event even when the dispatch throws; the
                    // exception then reaches args.Error and is shown by the completion handler.
                    MessengerInstance.Send(new BulkCommandEvent(false, this));
                }
            };

            bw.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Error != null)
                {
                    WPFMessageBoxes.ShowError(args.Error.Message);
                }
                IsBusy = false;
            };

            bw.RunWorkerAsync();

            IsBusy = true;
        }

        public void DoRemoveFromDeviceList(IEnumerable<Domain.Domain.SwitchDomain.SwitchlistObject> selectedItems)
        {
            var bw = new BackgroundWorker();

            bw.DoWork += (sender, args) =>
            {
                ApplicationState.CheckDeviceListSelected();

                // Send task as message - bulk task
                MessengerInstance.Send(new BulkCommandEvent(true, this));

                // For each switch, takes its first device that belongs to the current list;
                // switches with no such device yield null and are filtered out. Example: of three
                // switches, one present only in other lists, two devices are deleted.
                var devicesToRemove = selectedItems.Select(s => s.Devices.FirstOrDefault(d => d.SwitchListId == ApplicationState.CurrentDeviceListId.Value)).Where(d => d != null).ToList();
                CommandDispatcher.Dispatch<DeleteDevicesCommandModel, int>(
                    new DeleteDevicesCommandModel(devicesToRemove));
                
                MessengerInstance.Send(new BulkCommandEvent(false, this));
            };

            bw.RunWorkerCompleted += (sender, args) =>
            {
                // This completion handler only clears IsBusy.
                IsBusy = false;
            };

            bw.RunWorkerAsync();

            IsBusy = true;
        }

        #endregion

        #endregion
    }
}
