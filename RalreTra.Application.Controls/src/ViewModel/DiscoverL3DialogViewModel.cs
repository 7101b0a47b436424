/*
 * View model for a dialog that scans user-entered IP address ranges for switches. In setting mode
 * the user edits ranges in a grid, and they are revalidated on each add and edit. Apply (admins
 * only, valid ranges) switches to discovery mode and starts a background run. That run walks each
 * range with a pool of worker tasks that claim successive addresses from a shared counter, check
 * the domain and then the device through the discovery facade, and add a result row on the UI
 * dispatcher. A single summary row with counts ends the run, and cancel, hide and close all
 * release it through FreeResources.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using Telerik.Windows.Controls.GridView;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Utils;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Domain.Domain.UserDomain;


namespace RalreTra.Application.Controls.ViewModel
{
    public class DiscoverL3DialogViewModel : ClosableViewModelBase<DiscoverL3DialogViewModel>
    {
        #region Members

        /// <summary>
        /// Guards the claim of the next address in DiscoverFunc. Being static, it is shared by
        /// every instance of this view model.
        /// </summary>
        private static readonly object _ipLocker = new object();
        private ObservableCollection<IpAddressRange> _addressRanges;
        private bool _newDevicesChecked;
        private bool _skipDevicesChecked;

        /// <summary>
        /// Setting mode is active while ranges are edited and discovery mode once Apply starts. The
        /// finished and can-cancel flags decide which commands are available.
        /// </summary>
        private bool _isSettingMode;
        private bool _isDiscoveryMode;
        private bool _isDiscoveryFinished;
        private bool _canCancel;

        private ObservableCollection<DiscoveryResultModel> _discoveryResults;

        private readonly IDiscoveryFacade _discoverFacade;

        /// <summary>
        /// Created by Apply and disposed and nulled by FreeResources. A null token source means
        /// there is no run to release.
        /// </summary>
        private Task _discoveryTask;
        private CancellationTokenSource _discoveryCancellationTokenSource;
        private string _timeStarted;
        private string _timeFinished;

        private int _devicesSuccessCount;
        private int _devicesFailedCount;
        private int _devicesSkippedCount;
        private int _numberOfTasks;

        /// <summary>
        /// Bounds of the range being scanned, with an inclusive end. _currentIpValue is the next
        /// address a worker will claim, so a range whose end equals its start yields exactly one
        /// address.
        /// </summary>
        private uint _endIpValue;
        private uint _currentIpValue;

        /// <summary>
        /// Starts true so the view shows no error before any range has been validated.
        /// </summary>
        private bool _isValid = true;

        #endregion // Members

        #region Ctor

        public DiscoverL3DialogViewModel(CommonServicesBundle commonServices, IDiscoveryFacade discoverFacade) 
            : base(commonServices)
        {
            if (discoverFacade == null)
            {
                throw new Exception("[DiscoverL3DialogViewModel] creation failed. IDiscoveryFacade not initialized");
            }

            _discoverFacade = discoverFacade;
            _addressRanges = new ObservableCollection<IpAddressRange>();
            _discoveryResults = new ObservableCollection<DiscoveryResultModel>();
            // Default pool size. DoDiscover sizes its task array from this value and starts that
            // many workers per range.
            NumberOfTasks = 10;

        }

        #endregion // Ctor

        #region Properties

        /// <summary>
        /// The number of thread for running
        /// </summary>
        public int NumberOfTasks 
        { 
            get { return _numberOfTasks; }
            set { 
                Set(() => NumberOfTasks, ref _numberOfTasks, value);
            }
        }

        /// <summary>
        /// Set on the discovery thread when a run starts, as day.month.year with 24-hour time. It
        /// is copied into the summary row.
        /// </summary>
        public string TimeStarted
        {
            get { return _timeStarted; }
            set { 
                Set(() => TimeStarted, ref _timeStarted, value);
            }
        }

        public string TimeFinished
        {
            get { return _timeFinished; }
            set { 
                Set(() => TimeFinished, ref _timeFinished, value);
            }
        }

        /// <summary>
        /// Success, failed and skipped counts are computed only in AddSummaryBlock, at the end of a
        /// run.
        /// </summary>
        public int DevicesSuccessCount
        {
            get { return _devicesSuccessCount; }
            set { 
                Set(() => DevicesSuccessCount, ref _devicesSuccessCount, value);
            }
        }

        public int DevicesFailedCount
        {
            get { return _devicesFailedCount; }
            set { 
                Set(() => DevicesFailedCount, ref _devicesFailedCount, value);
            }
        }

        public int DevicesSkippedCount
        {
            get { return _devicesSkippedCount; }
            set { 
                Set(() => DevicesSkippedCount, ref _devicesSkippedCount, value);
            }
        }

        public ObservableCollection<IpAddressRange> AddressRanges 
        { 
            get { return _addressRanges; }
            set
            {
                Set(() => AddressRanges, ref _addressRanges, value);
            }
        }

        public bool NewDevicesChecked 
        { 
            get { return _newDevicesChecked; }
            set 
            {
                Set(() => NewDevicesChecked, ref _newDevicesChecked, value);
            }
        }

        public bool SkipDevicesChecked 
        {
            get { return _skipDevicesChecked; }
            set 
            {
                Set(() => SkipDevicesChecked, ref _skipDevicesChecked, value);
            }
        }

        /// <summary>
        /// Set true by DoDiscover when it exits and by CancelCommand. It gates
        /// MoveAllToDeviceListCommand.
        /// </summary>
        public bool IsDiscoveryFinished 
        {
            get { return _isDiscoveryFinished; }
            set 
            {
                Set(() => IsDiscoveryFinished, ref _isDiscoveryFinished, value);
           }
        }

        public bool IsSettingMode 
        {
            get { return _isSettingMode; }
            set 
            { 
                Set(() => IsSettingMode, ref _isSettingMode, value);
            }
        }

        public bool IsDiscoveryMode
        {
            get { return _isDiscoveryMode; }
            set
            { 
                Set(() => IsDiscoveryMode, ref _isDiscoveryMode, value);
            }
        }

        public bool CanCancel 
        {
            get { return _canCancel; }
            set { 
                Set(() => CanCancel, ref _canCancel, value);
            }
        }


        /// <summary>
        /// Updated as a side effect of ValidateRanges.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                Set(() => IsValid, ref _isValid, value);
            }
        }

        /// <summary>
        /// OBS grid
        /// </summary>
        public ObservableCollection<DiscoveryResultModel> DiscoveryResults
        {
            get { return _discoveryResults; }
            set
            {
                Set(() => DiscoveryResults, ref _discoveryResults, value);
            }
        }
        #endregion // Properties

        #region Commands

        /// <summary>
        /// Each getter access builds a new command instance. The new range is validated at once so
        /// its empty fields show errors, and focus moves to the first column.
        /// </summary>
        public ICommand AddingNewDataItemCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<GridViewAddingNewEventArgs>((e) =>
                {
                    var newItem = new IpAddressRange();
                    newItem.ValidateAllProperties();

                    e.NewObject = newItem;
                    var gridView = e.OwnerGridViewItemsControl;
                    gridView.CurrentColumn = gridView.Columns[0];

                    // Refreshes IsValid over the ranges already in AddressRanges.
                    ValidateRanges();
                    gridView.UpdateLayout();
                });
            }
        }

        public ICommand ValidateCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<Telerik.Windows.Controls.GridViewRowValidatingEventArgs>((e) =>
                {
                    ValidateRanges();
                });
            }
        }

        /// <summary>
        /// Runs when a row edit ends and revalidates all ranges.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<Telerik.Windows.Controls.GridViewRowEditEndedEventArgs>((e) =>
                {
                    ValidateRanges();
                    // A cancelled edit has its user-defined errors cleared so that no errors
                    // remain on the reverted row.
                    if (e.EditAction == GridViewEditAction.Cancel)
                    {
                        e.UserDefinedErrors.Clear();
                    }
                });
            }
        }

        /// <summary>
        /// Links each successfully discovered switch to the current device list and then closes the
        /// dialog. It can run only after discovery has finished, while a device list is selected
        /// and that list is editable.
        /// </summary>
        public ICommand MoveAllToDeviceListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    ApplicationState.CheckDeviceListSelected();
                    if (DiscoveryResults.Any())
                    {
                        // Put it in database
                        foreach (var result in DiscoveryResults.Where(r => r.IsSuccess && r.Switch != null)
                            .Select(r => r.Switch)
                            .ToList())
                        {
                            // A switch whose Devices already contain the current list is skipped,
                            // so repeated use inserts no duplicate link. For example, a switch
                            // already in list 5 with list 5 selected gets no new Device.
                            if (result.Devices.FirstOrDefault(d => ApplicationState.CurrentDeviceListId.HasValue && d.SwitchListId == ApplicationState.CurrentDeviceListId.Value) == null)
                            {
                                ApplicationState.CheckDeviceListSelected();
                                var newDevice = new Device(result.Id, ApplicationState.CurrentDeviceListId.Value);
                                CommandDispatcher.InsertEntity(newDevice, true);
                            }
                        }
                    }

                    this.Cancel();
                }, (e) => { return IsDiscoveryFinished && ApplicationState.CurrentDeviceListId.HasValue && ApplicationState.Domain.SwitchLists.First(s => s.Id == ApplicationState.CurrentDeviceListId).Editable; });
            }
        }

        /// <summary>
        /// Mode flags are flipped before the task starts so that Cancel is available at once. Each
        /// run gets a fresh token source.
        /// </summary>
        public ICommand ApplyCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    IsDiscoveryMode = true;
                    IsSettingMode = false;
                    IsDiscoveryFinished = false;
                    CanCancel = true;
                    _discoveryCancellationTokenSource = new CancellationTokenSource();
                    _discoveryTask = Task.Factory.StartNew(
                        () =>
                        {
                            TimeStarted = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                            DoDiscover();
                        },
                        TaskCreationOptions.None);
                    // Notifies messenger listeners that discovery has started.
                    MessengerInstance.Send(new GalaSoft.MvvmLight.Messaging.NotificationMessage(this, typeof(DiscoverL3DialogViewModel), "Apply"));
                }, 
                
                (e) => { return ApplicationState.CurrentUser.IsAdmin() && IsSettingMode && AddressRanges.Any() && ValidateRanges(); });
            }
        }

        /// <summary>
        /// Ranges are processed one after another. For each range, up to NumberOfTasks workers are
        /// started, and each worker claims and probes one address; whenever one finishes, another
        /// is started until the counter passes the end. For example, 25 addresses with 10 tasks
        /// gives 10 initial workers plus replacements until all 25 are claimed.
        /// </summary>
        private void DoDiscover()
        {
            try
            {
                // The same slot array is reused for every range, so slots can still hold tasks
                // from the previous range.
                var tasks = new Task[NumberOfTasks];

                foreach (var ipRange in AddressRanges)
                {
                    var startIpValue = ipRange.StartIpAddress.ToUint();
                    // Written for each range and read by the workers under the shared lock.
                    _endIpValue = ipRange.EndIpAddress.ToUint();
                    _currentIpValue = startIpValue;

                    // start, say, NumberOfTasks threads
                    for (var i = 0; i < NumberOfTasks; i++)
                    {
                        // Stops starting workers early once the range is exhausted or a cancel was
                        // requested.
                        if (_currentIpValue > _endIpValue || _discoveryCancellationTokenSource.IsCancellationRequested) break;

                        tasks[i] = Task.Factory.StartNew(() => DiscoverFunc(),
                                               _discoveryCancellationTokenSource.Token,
                                               TaskCreationOptions.PreferFairness,
                                               TaskScheduler.Default
                                              );
                    }

                    while (_currentIpValue <= _endIpValue && !_discoveryCancellationTokenSource.IsCancellationRequested)
                    {
                        // then whenever one finishes, start another
                        int signalledTask = Task.WaitAny(tasks, _discoveryCancellationTokenSource.Token);
                        tasks[signalledTask] = Task.Factory.StartNew(() => DiscoverFunc(),
                                                        _discoveryCancellationTokenSource.Token,
                                                        TaskCreationOptions.PreferFairness,
                                                        TaskScheduler.Default
                                                       );
                    }
                    // Slots left null when the start loop broke early are filtered out before
                    // waiting.
                    Task.WaitAll(tasks.Where(t => t != null).ToArray()); // some tasks may still be running
                }
                // Only a completed run adds its summary here. A cancelled run gets its summary
                // from FreeResources.
                if (!_discoveryCancellationTokenSource.IsCancellationRequested)
                {
                    lock (_discoveryCancellationTokenSource)
                    {
                        AddSummaryBlock();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions caused by a requested cancel end the run quietly. Any other error is
                // shown to the user and logged.
                if (_discoveryCancellationTokenSource.IsCancellationRequested && (ex is OperationCanceledException || ex is AggregateException))
                {
                    // The run was cancelled by the user; FreeResources adds the summary.
                    return;
                }
                WPFMessageBoxes.ShowError(ex.ToString());
                Logger.Error(ex);
            }
            finally
            {
                // Runs on every exit path, so the dialog always leaves the running state.
                CanCancel = false;
                IsDiscoveryFinished = true;
            }
        }

        /// <summary>
        /// Claims one address and probes it. The domain is checked first and the device second, and
        /// the outcome is written into the result row.
        /// </summary>
        private void DiscoverFunc()
        {
            IPAddress ip;
            lock (_ipLocker)
            {
                // A worker that finds the range exhausted or cancelled returns without adding a
                // row, so surplus workers add nothing.
                if (_currentIpValue > _endIpValue || _discoveryCancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                // Reading and incrementing inside one lock ensures no two workers get the same
                // address.
                ip = _currentIpValue.FromUint();
                _currentIpValue += 1;
            }
            
            var result = new DiscoveryResultModel { DiscoveredIpAddress = ip.ToString() };

            // The row is queued at Background priority on the UI thread before its status is
            // filled in, because DiscoveryResults is bound to the grid.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                                  {
                                      DiscoveryResults.Add(result);
                                  }));
            try
            {
                // try DB first
                var foundInDbSwitch = ApplicationState.Domain.Switches.FirstOrDefault(s => s.IPAddressVX(ApplicationState.GeneralSettings.InternetProtocolVersion).ToString() == ip.ToString());
                if (foundInDbSwitch != null)
                {
                    result.Switch = foundInDbSwitch;
                    result.IsSuccess = true;
                    // AddSummaryBlock matches the exact text " Skipped", leading space included,
                    // so change both places together.
                    result.StatusText = " Skipped";
                    result.StatusMessage = " Device already in database.";
                }
                else
                {
                    // try the device if not found
                    var switchOnDevice = _discoverFacade.TryGetSwitchByIp(ip.ToString());
                    if (switchOnDevice != null)
                    {
                        // update model
                        result.IsSuccess = true;
                        result.Switch = switchOnDevice;
                        result.StatusText = " Success";
                        result.StatusMessage = " OK";

                        // add to database
                        CommandDispatcher.InsertEntity(switchOnDevice, false);
                    }
                    else
                    {
                        result.IsSuccess = false;
                        result.StatusText = " FAILED";
                        result.StatusMessage = " FAILED - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)";
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception during lookup or insertion turns the row into a failure that
                // carries the exception message.
                result.IsSuccess = false;
                result.StatusText = " FAILED";
                result.StatusMessage = " " + e.Message;
            }
        }

        /// <summary>
        /// Builds the final summary row from the result rows collected so far.
        /// </summary>
        private void AddSummaryBlock()
        {
            // When called from a worker thread, it re-enters itself synchronously on the UI
            // thread, so the grid is changed only there.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => AddSummaryBlock());
                return;
            }

            // Adds a summary only if none exists yet, so calls from both DoDiscover and
            // FreeResources produce one row. SetupDialogState clears it for the next run.
            if (DiscoveryResults.All(r => !r.IsSummaryBlock))
            {
                TimeFinished = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                // For example, two rows found in the database, one new switch and two failures
                // give success 1, failed 2 and skipped 2. The summary row itself is not yet in the
                // list, so it is not counted.
                DevicesSuccessCount = DiscoveryResults.Count(r => r.IsSuccess && r.Switch != null && r.StatusText != " Skipped");
                DevicesFailedCount = DiscoveryResults.Count(r => !r.IsSuccess);
                DevicesSkippedCount = DiscoveryResults.Count(r => r.IsSuccess && r.StatusText == " Skipped");

                var summaryBlock = new DiscoveryResultModel() { IsSummaryBlock = true,
                                                               TimeStarted = this.TimeStarted,
                                                               TimeFinished = this.TimeFinished,
                                                               DevicesSuccessCount = this.DevicesSuccessCount,
                                                               DevicesFailedCount = this.DevicesFailedCount,
                                                               DevicesSkippedCount = this.DevicesSkippedCount};
                DiscoveryResults.Add(summaryBlock);
            }
        }

        /// <summary>
        /// Available only during discovery while a cancel is still possible.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    FreeResources();
                    CanCancel = false;
                    IsDiscoveryFinished = true;
                }, (e) => IsDiscoveryMode && CanCancel);
            }
        }
        #endregion // Commands

        #region Methods
        /// <summary>
        /// Every range is validated before the flag is combined, so all invalid rows show their
        /// errors and not only the first one. An empty list yields true.
        /// </summary>
        private bool ValidateRanges()
        {
            var validationErr = false;
            foreach (var range in AddressRanges)
            {
                range.ValidateAllProperties();
                validationErr = validationErr || range.HasErrors;
            }
            return IsValid = !validationErr;
        }

        /// <summary>
        /// Releases the current run and does nothing when no run exists. A running task is
        /// cancelled and waited for before its resources are disposed.
        /// </summary>
        void FreeResources()
        {
            if (_discoveryCancellationTokenSource != null)
            {
                // A task that is not in the running state at this moment is released without
                // waiting.
                if (_discoveryTask.Status == TaskStatus.Running)
                {
                    _discoveryCancellationTokenSource.Cancel(); 
                    // Keeps the UI dispatcher processing while waiting, so calls the discovery
                    // thread marshals onto it can complete.
                    var frame = new DispatcherFrame();
                    // The continuation ends the nested frame however the task finishes.
                    _discoveryTask.ContinueWith(t => frame.Continue = false);
                    System.Windows.Threading.Dispatcher.PushFrame(frame);
                    // A call that came in while the frame ran (cancel again, hide, close) has
                    // already released the run.
                    if (_discoveryCancellationTokenSource == null)
                    {
                        return;
                    }
                }
                _discoveryCancellationTokenSource.Dispose();
                _discoveryTask.Dispose();
                _discoveryCancellationTokenSource = null;
                _discoveryTask = null;
                // Adds the summary for a cancelled run. It does nothing if DoDiscover already
                // added one.
                AddSummaryBlock();
            }
        }
        #endregion // Methods
        #region ClosableViewModelBase Impl.

        public override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Returns to setting mode and clears the previous results, including the old summary row,
        /// while keeping the ranges the user entered.
        /// </summary>
        private void SetupDialogState()
        {
            IsDiscoveryMode = false;
            IsSettingMode = true;
            IsDiscoveryFinished = false;
            CanCancel = false;

            DiscoveryResults.Clear();
        }

        public override void OnShow()
        {
            base.OnShow();

            SetupDialogState();
        }

        /// <summary>
        /// Closing and hiding both release any running discovery.
        /// </summary>
        public override void OnClosed()
        {
            base.OnClosed();

            FreeResources();
        }

        public override void OnHide()
        {
            base.OnHide();

            FreeResources();
        }
        #endregion // ClosableViewModelBase Impl.
    }
}
