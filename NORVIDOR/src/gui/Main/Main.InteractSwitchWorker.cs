/*
 * Runs batch device actions on a BackgroundWorker and feeds each result back into the device grid
 * and its view-model collection. DoWork takes the device list from its arguments or from the
 * checked grid rows. It enforces the evaluation-mode cap and dispatches on InteractSwitchType to
 * reset, copy-from-master, discovery or put/get routines. It then tallies outcomes and reports
 * each item through ReportProgress, which ProgressChanged applies to the grid by the item's type.
 * It writes a summary to the log dialog and blocks until the user dismisses it; RunWorkerCompleted
 * then re-enables grid actions, clears the scheduler flags and, for a single successful device,
 * opens the file the action produced. AddOrUpdateSwitch and RemoveSwitch marshal onto the form's
 * thread before touching _switchListViewModels, and the rest covers grid tooltips, debounced check
 * counting and checkbox commits.
 */
namespace NORVIDOR.gui.Main
{
    using System;
    using System.Threading;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Globalization;
    using System.Windows.Forms;

    using System.Threading.Tasks;
    using System.ComponentModel;

    using Telerik.WinControls.UI;
    using Telerik.WinControls;
    using Telerik.WinControls.UI.Docking;
    using Telerik.WinControls.UI.Localization;

    using SourceGrid;
    using SourceGrid.Cells;
    using SourceGrid.Cells.Editors;
    using GalaSoft.MvvmLight.Messaging;
    using System.Timers;


    using RalreTra.Controller.Enums;
    using RalreTra.Controller.Globals;
    using RalreTra.Controller.Resources;
    using RalreTra.Controller.Utils;
    using RalreTra.Domain.Domain.Base;
    using RalreTra.Domain.Domain.SwitchDomain;

    using NORVIDOR.common;
    using NORVIDOR.gui;
    using NORVIDOR.gui.common;
    using NORVIDOR.gui.Logdialogs;
    using NORVIDOR.IO;
    using NORVIDOR.net;
    using NORVIDOR.utils;

    using RalreTra.Application.Controls.Communication.MvvmMessages;


    /// <summary>
    /// NORVIDOR main window.
    /// </summary>
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region Class Enum

        /// <summary>
        /// Result of AddOrUpdateSwitch. None means nothing changed, Insert means a new view model
        /// was appended, and Update means an existing one was refreshed. Add and NotAdded are
        /// aliases with equal values, so Add == Insert and NotAdded == None compare true.
        /// </summary>
        public enum AddOrUpdateSwitchState
        {
            None = 0,
            Insert = 1,
            Update = 2,
            // The names other callers use for the same results.
            Add = Insert,
            NotAdded = None,
        };

        #endregion

        #region Class Constants

        /// <summary>
        /// Cap for an unregistered copy: a batch with more devices than this is refused as a whole
        /// with an info box. A batch of exactly five still runs.
        /// </summary>
        private const int MaxDevicesInEvaluationMode = 5;

        /// <summary>
        /// Day-first, 24-hour timestamp format used for the start and finish lines of the summary
        /// written to the log.
        /// </summary>
        private const string LogTimeFormat = "dd.MM.yyyy HH:mm:ss";

        #endregion

        #region Class Methods

        #region InteractSwitchBackgroundWorker

        #region InteractSwitchBackgroundWorkerOnDoWork

        /// <summary>
        /// DoWork-Event-Handler for Background-Worker
        /// </summary>
        /// <param name="sender">sender-object of the Event</param>
        /// <param name="e">arguments of the Event</param>
        private void InteractSwitchBackgroundWorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception is traced and rethrown, so the BackgroundWorker hands it to
            // RunWorkerCompleted as e.Error, which takes that handler's cancel/error branch.
            try
            {
                // Without an arguments object the handler returns with e.Result left null, and
                // RunWorkerCompleted stops at its own null check.
                InteractSwitchBackgroundWorkerArguments args = e.Argument as InteractSwitchBackgroundWorkerArguments;
                BackgroundWorker bgw = (BackgroundWorker)sender;

                if (args == null)
                {
                    // Early returns up to the evaluation check all happen before grid actions are
                    // disabled, so there is nothing for the completion handler to re-enable.
                    return;
                }

                // Both cultures are set on this worker thread so resource lookups (message texts)
                // and number formatting follow the configured GUI language rather than the
                // thread's default.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

                BackgroundThreadLogDialog logDialog = null;

                // Starts from the caller's flag; when the list comes from the grid,
                // GetCheckSwitchFromGrid replaces it through its out parameter.
                bool uncheckSuccessful = args.UncheckSuccessful;

                SortedList<string, SwitchlistObject> list;

                // A null ActionList means act on the devices currently checked in the grid.
                if (args.ActionList == null)
                {
                    list = GetCheckSwitchFromGrid(out uncheckSuccessful);
                }
                else
                {
                    list = args.ActionList;
                }

                // Stored back so the result loop below and RunWorkerCompleted both see the
                // effective flag, whichever source supplied it.
                args.UncheckSuccessful = uncheckSuccessful;

                // Nothing to do...
                if (list == null || list.Count == 0)
                {
                    return;
                }

                // If not registered, limit list size

                if (_isRegisteredVersion == false && list.Count > MaxDevicesInEvaluationMode)
                {
                    // The refusal text differs for firmware updates; both messages receive the cap
                    // as their format argument.
                    if (args.InteractSwitchType == InteractSwitchType.UpdateFirmware)
                    {
                        MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceUpdateFirmware, MaxDevicesInEvaluationMode));
                    }
                    else
                    {
                        MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceConfigRead, MaxDevicesInEvaluationMode));
                    }

                    // Refuses the whole batch instead of truncating it.
                    return;
                }

                // Disable some context menus and buttons
                EnableSingleGridActions(false);
                // Grid actions stay disabled until RunWorkerCompleted re-enables them, which it
                // does on both its error/cancel path and its normal path.
                EnableSimultaneousGridActions(false, false, false, false);

                string timeStarted;

                // In scheduled runs the summary reports the scheduled time as the start, not the
                // moment the worker actually began.
                if (_useScheduler)
                {
                    timeStarted = _dateTimeSchedule.ToString(LogTimeFormat);
                }
                else
                {
                    timeStarted = DateTime.Now.ToString(LogTimeFormat);
                }

                // Reset branch: a single InteractSwitch is reused for every device, with its id,
                // address and name overwritten each iteration, so its one LogDialog collects the
                // output of the whole batch.
                if (args.InteractSwitchType == InteractSwitchType.ResetCounterAndClearEvents)
                {
                    // -----------------------------------------------------------------------------------
                    // ResetCounterAndClearEvents
                    // -----------------------------------------------------------------------------------
                    InteractSwitch interactSwitch = new InteractSwitch(this);
                    interactSwitch.NorvoNia = NorvoNia;
                    foreach (var switchlistObjectKeyValuePair in list)
                    {
                        interactSwitch.SwitchId = switchlistObjectKeyValuePair.Value.Id;
                        interactSwitch.IPAddress = switchlistObjectKeyValuePair.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion);
                        interactSwitch.DeviceName = switchlistObjectKeyValuePair.Value.SwitchName;

                        // The outcome is stored on the list item itself, which the tally loop
                        // below reads.
                        switchlistObjectKeyValuePair.Value.ActionSuccess = interactSwitch.ResetCounterOrClearEvents(true, InteractSwitchType.ResetCounterAndClearEvents);

                        // Cancellation is checked after each device, from either the worker or the
                        // log dialog. IsCanceled is reset to false so the summary wait loop
                        // further down does not end at once and instead waits for the user to
                        // dismiss the dialog again.
                        if (bgw.CancellationPending || interactSwitch.LogDialog.IsCanceled)
                        {
                            interactSwitch.LogDialog.IsCanceled = false;
                            interactSwitch.LogDialog.AppendLogText("User Abort", true, true, true);
                            interactSwitch.LogDialog.EnableCancelButton = false;
                            break;
                        }

                        // A second attempt over IPv4 happens only when all four conditions hold:
                        // the first attempt failed, the manager mode is IPv6 with IPv4 fallback,
                        // the address just used was IPv6, and the device has a non-empty IPv4
                        // address. The retry's result replaces the first one.
                        if (switchlistObjectKeyValuePair.Value.ActionSuccess == false && NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_with_IPv4_fallback && interactSwitch.IPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && Checks.IsEmptyIPAddress(switchlistObjectKeyValuePair.Value.IPAddressVX(System.Net.Sockets.AddressFamily.InterNetwork)) == false)
                        {
                            // IPv6 fallback to IPv4
                            interactSwitch.IPAddress = switchlistObjectKeyValuePair.Value.IPAddressVX(System.Net.Sockets.AddressFamily.InterNetwork);

                            switchlistObjectKeyValuePair.Value.ActionSuccess = interactSwitch.ResetCounterOrClearEvents(true, InteractSwitchType.ResetCounterAndClearEvents);
                        }
                    }
                    // Only this branch builds its dialog here; the other branches receive theirs
                    // from the routine they call.
                    logDialog = interactSwitch.LogDialog;

                }
                else if (args.InteractSwitchType == InteractSwitchType.CopyDeviceConfigFromMaster)
                {
                    // -----------------------------------------------------------------------------------
                    // Copy to all switches
                    // -----------------------------------------------------------------------------------
                    logDialog = CopyMaster2Switches(list, uncheckSuccessful);
                }
                else if (args.InteractSwitchType == InteractSwitchType.DiscoverDevices)
                {
                    // -----------------------------------------------------------------------------------
                    // IP range scan
                    // -----------------------------------------------------------------------------------
                    logDialog = Layer3IPDiscovery(args.NumberOfTasks, ref list);
                }
                else
                {
                    // -----------------------------------------------------------------------------------
                    // Get/put switches
                    // -----------------------------------------------------------------------------------
                    logDialog = PutGetSwitch(args.InteractSwitchType, ref list);
                }

                // Discovery and put/get receive the list by ref, so the tally below runs over
                // whatever list those routines leave behind. That list can differ from the one
                // passed in.
                int numberOfSuccessfulDevices = 0;
                int numberOfFailedDevices = 0;

                foreach (var actionItem in list)
                {
                    // Successful devices are unchecked on request. For discovery, the assignment
                    // from IPDiscoverCheckNewDevices further down overrides this.
                    if (args.UncheckSuccessful && actionItem.Value.ActionSuccess)
                    {
                        actionItem.Value.Check = false;
                    }

                    if (actionItem.Value.ActionSuccess)
                    {
                        // Discovered devices go into the list either through the messenger
                        // (client-server mode) or directly. In both cases the last argument
                        // updates existing grid rows unless the user chose to skip devices already
                        // in the list.
                        if (args.InteractSwitchType == InteractSwitchType.DiscoverDevices)
                        {
                            if (Globals.ClientServer)
                            {
                                Messenger.Default.Send(new MoveToDeviceListMessage(actionItem.Value, actionItem.Value.ActionSuccess, true, !args.IPDiscoverSkipDevicesInList));
                            }
                            else
                            {
                                AddOrUpdateSwitch(actionItem.Value, actionItem.Value.ActionSuccess, true, !args.IPDiscoverSkipDevicesInList);
                            }

                            actionItem.Value.Check = args.IPDiscoverCheckNewDevices;
                        }
                        else if (args.InteractSwitchType == InteractSwitchType.CopyDeviceConfigFromMaster)
                        {
                            // After a copy from master, the device is always added if missing and
                            // its grid row refreshed.
                            AddOrUpdateSwitch(actionItem.Value, true, true, true);
                        }

                        numberOfSuccessfulDevices++;
                    }
                    else
                    {
                        numberOfFailedDevices++;
                    }

                    // Set inside the loop, so the grid counts as changed from the first success
                    // onward, and the flag is never cleared here.
                    if (numberOfSuccessfulDevices > 0)
                    {
                        _gridHasChanges = true;
                    }

                    // For firmware updates, the matching grid view model is found by comparing
                    // address strings under the manager's IP version. It receives the new firmware
                    // version, is optionally unchecked, and is the object reported. Every other
                    // action reports the raw list item, and ProgressChanged dispatches on that
                    // type.
                    if (args.InteractSwitchType == InteractSwitchType.UpdateFirmware)
                    {
                        SwitchListViewModel viewModel = _switchListViewModels.FirstOrDefault(vm => vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString() == actionItem.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString());
                        if (viewModel != null)
                        {
                            viewModel.MgmtFirmwareVers = actionItem.Value.FirmwareVersion;
                            if (args.UncheckSuccessful)
                            {
                                viewModel.Check = false;
                            }

                            _interactSwitchBackgroundWorker.ReportProgress(0, viewModel);
                        }
                    }
                    else
                    {
                        _interactSwitchBackgroundWorker.ReportProgress(0, actionItem.Value);
                    }
                }

                if (logDialog != null)
                {
                    // Summary totals cover the whole final list; for five devices with two
                    // failures it reads 3 successes and 2 failures.
                    logDialog.AppendLogText("###########################################################################");
                    logDialog.AppendLogText("SUMMARY:");
                    logDialog.AppendLogText("Time started: " + timeStarted);
                    logDialog.AppendLogText("Time finished: " + DateTime.Now.ToString(LogTimeFormat));
                    logDialog.AppendLogText("Devices success: " + numberOfSuccessfulDevices.ToString(CultureInfo.CurrentCulture));
                    logDialog.AppendLogText("Devices failed: " + numberOfFailedDevices.ToString(CultureInfo.CurrentCulture));
                    logDialog.AppendLogText("###########################################################################");

                    logDialog.SaveLogMessage(NorvoNia.globalLogfile);
                    // After the log is saved and closing is enabled, the worker blocks in a 200 ms
                    // polling loop until the dialog's IsCanceled becomes true. RunWorkerCompleted
                    // therefore fires only once the user has dismissed the log.
                    logDialog.EnableCloseButton = true;

                    // wait until cancel button was pressed
                    while (logDialog.IsCanceled == false)
                    {
                        Thread.Sleep(200);
                    }

                    // The dialog is closed from this worker thread once the user has dismissed it.
                    logDialog.Close();
                    logDialog = null;
                }

                // get back the result to InteractSwitchBackgroundWorkerRunWorkerCompleted;
                args.ActionList = list;
                // The same arguments object goes back as the result, now carrying the final list
                // and the effective uncheck flag.
                e.Result = e.Argument;

                // When Cancel is true, the completed handler sees e.Cancelled and must not read
                // e.Result, which BackgroundWorker refuses to return after a cancellation; its
                // first branch handles this.
                if (bgw.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                throw;
            }
        }

        #endregion

        #region InteractSwitchBackgroundWorkerRunWorkerCompleted

        /// <summary>
        /// RunWorkerCompleted-Event-Handler for Background-Worker
        /// </summary>
        /// <param name="sender">sender-object of the Event</param>
        /// <param name="e">arguments of the Event</param>
        private void InteractSwitchBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation or an exception re-enables the grid actions and clears the read-all and
            // scheduler flags, but skips the count update and file opening.
            if (e.Cancelled || e.Error != null)
            {
                EnableSingleGridActions(true);
                EnableSimultaneousGridActions(true, false, false, false);
                _readcliall = false;
                _useScheduler = false;
                return;
            }

            InteractSwitchBackgroundWorkerArguments args = e.Result as InteractSwitchBackgroundWorkerArguments;
            if (args == null)
            {
                return;
            }

            // The checked-device count label only changes when successful devices were unchecked.
            if (args.UncheckSuccessful)
            {
                // Update the count of checked switches
                UpdateLabelNumCheckSwitches();
            }

            EnableSingleGridActions(true);
            EnableSimultaneousGridActions(true, false, false, false);
            ClearRadGridViewSelectionForCheckedColumnUpdate();

            // In client-server mode a firmware update is followed by a refresh of live device
            // information.
            if (Globals.ClientServer && args.InteractSwitchType == InteractSwitchType.UpdateFirmware)
            {
                GetLiveInformation();
            }

            // Result files are opened only for a run over exactly one device that succeeded. The
            // file name is derived from that device's address under the manager's IP version, and
            // the file is opened only if it exists.
            if (args.ActionList != null && args.ActionList.Count == 1 && args.ActionList.Values.First().ActionSuccess)
            {
                if (args.InteractSwitchType == InteractSwitchType.ReadLocalLog)
                {
                    if (File.Exists(FileUtils.GetLocalLogFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
                    {
                        Execute.StartNotepadOrLogwindowViaFilename(FileUtils.GetLocalLogFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia), ref _norvoNia, "Local Log");
                    }
                }
                else if (args.InteractSwitchType == InteractSwitchType.ShowCLIConfig)
                {
                    if (File.Exists(FileUtils.GetCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
                    {
                        Execute.StartNotepadOrLogwindowViaFilename(FileUtils.GetCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia), ref _norvoNia, "CLI Config");
                    }
                }
                else if (args.InteractSwitchType == InteractSwitchType.ShowDefaultCLIConfig)
                {
                    if (File.Exists(FileUtils.GetDefaultCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
                    {
                        Execute.StartNotepadOrLogwindowViaFilename(FileUtils.GetDefaultCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia), ref _norvoNia, "Default CLI Config");
                    }
                }
                else if (args.InteractSwitchType == InteractSwitchType.ShowRebootCLIConfig)
                {
                    if (File.Exists(FileUtils.GetRebootCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
                    {
                        Execute.StartNotepadOrLogwindowViaFilename(FileUtils.GetRebootCLIConfigFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia), ref _norvoNia, "Reboot CLI Config");
                    }
                }
                else if (args.InteractSwitchType == InteractSwitchType.ShowScriptFile && File.Exists(FileUtils.GetScriptFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
                {
                    FileInfo fileInfo = new FileInfo(FileUtils.GetScriptFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));
                    if (fileInfo.Length > 0)
                    {
                        Execute.StartNotepadOrLogwindowViaFilename(FileUtils.GetScriptFilename(args.ActionList.Values.First().IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia), ref _norvoNia, "Script File");
                    }
                }
            }

            // The flags are cleared on the normal path as well, so each run starts with read-all
            // and scheduling off.
            _readcliall = false;
            _useScheduler = false;
            Application.DoEvents();
        }

        #endregion

        #region InteractSwitchBackgroundWorkerProgressChanged

        /// <summary>
        /// ProgressChanged-Event-Handler for Background-Worker
        /// </summary>
        /// <param name="sender">sender-object of the Event</param>
        /// <param name="e">arguments of the Event</param>
        private void InteractSwitchBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The two type checks are independent: a list item only refreshes the check column for
            // that device, while a view model (sent by firmware updates) refreshes its whole row.
            if (e.UserState is SwitchlistObject)
            {
                var switchItem = e.UserState as SwitchlistObject;
                UpdateCheckColumnInGridFromSwitchListObjectKeyValuePair(switchItem);
            }
            if (e.UserState is SwitchListViewModel)
            {
                var switchItem = e.UserState as SwitchListViewModel;
                UpdateSwitchListViewModelInGrid(switchItem);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Lets code on other threads show a message box on the form's thread. Invoke blocks the
        /// caller until the delegate returns, and its DialogResult is handed back.
        /// </summary>
        public DialogResult InvokeMessageBox(Func<string, DialogResult> messageBox, string message)
        {
            return (DialogResult) Invoke(messageBox, message);
        }

        /// <summary>
        /// Starts a task and returns at once without waiting for it.
        /// </summary>
        private void StartDelayedGarbageCollectionTask()
        {
            Task.Factory.StartNew(DelayedGarbageCollection);
        }

        /// <summary>
        /// Waits one second on the task's thread, then forces a full collection and waits for
        /// pending finalizers.
        /// </summary>
        private void DelayedGarbageCollection()
        {
            Thread.Sleep(1000);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Second half of a debounce: the label is recounted once, after the timer's interval
        /// passes with no further check changes.
        /// </summary>
        private void CheckedChangedDelayTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _checkedChangedDelayTimer.Stop();
            UpdateLabelNumCheckSwitches();
        }

        /// <summary>
        /// Each check change restarts the timer, so a burst of changes leads to a single recount.
        /// </summary>
        private void SwitchListViewModelCheckedChanged(object sender, EventArgs e)
        {
            _checkedChangedDelayTimer.Stop();
            _checkedChangedDelayTimer.Start();
        }

        /// <summary>
        /// Returns None while the form is closing or disposed, and for a null object or an empty
        /// address. Called from another thread, it re-runs itself synchronously on the form's
        /// thread and returns the captured result. The update branch needs both a match and
        /// updateSwitchInGrid. Without both, addSwitchToList alone decides whether a new view model
        /// is appended.
        /// </summary>
        public Main.AddOrUpdateSwitchState AddOrUpdateSwitch(SwitchlistObject switchlistObject, bool isOnline, bool addSwitchToList, bool updateSwitchInGrid, bool updateByMAC = false)
        {
            if (IsDisposed || Disposing || _closing)
            {
                return AddOrUpdateSwitchState.None;
            }

            if (InvokeRequired)
            {
                AddOrUpdateSwitchState addOrUpdateSwitchResult = AddOrUpdateSwitchState.None;
                Invoke(new MethodInvoker(delegate () { addOrUpdateSwitchResult = AddOrUpdateSwitch(switchlistObject, isOnline, addSwitchToList, updateSwitchInGrid, updateByMAC); }));
                return addOrUpdateSwitchResult;
            }

            try
            {
                AddOrUpdateSwitchState result = AddOrUpdateSwitchState.None;
                // Emptiness is tested under IPv6-with-IPv4-fallback, not the manager's configured
                // mode.
                if (switchlistObject == null || Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(Internet_Protocol_Version_Values.IPv6_with_IPv4_fallback)))
                {
                    return AddOrUpdateSwitchState.None;
                }
                SwitchListViewModel switchModel;
                if (!updateByMAC)
                {
                    // Address matching: a model matches when its IPv4 equals the object's
                    // IpAddress or its IPv6 equals ActiveIPv6Address. Empty or invalid model
                    // addresses never count as a match.
                    switchModel = _switchListViewModels.FirstOrDefault(s => (!Checks.IsEmptyOrInvalidIPAddress(s.IPv4Address) && s.IPv4Address == switchlistObject.IpAddress)
                                                         || (!Checks.IsEmptyOrInvalidIPAddress(s.IPv6Address) && s.IPv6Address == switchlistObject.ActiveIPv6Address));
                }
                else
                {
                    // MAC matching: compares the active MAC or the device MAC, each only when the
                    // object's value is a well-formed MAC address.
                    switchModel = _switchListViewModels.FirstOrDefault(s => (Checks.IsMacAddress(switchlistObject.MacAddress) && Checks.MACAdressesIdentical(s.ActiveMacAddress, switchlistObject.MacAddress))
                                                         || (Checks.IsMacAddress(switchlistObject.DeviceMacAdress) && Checks.MACAdressesIdentical(s.DeviceMACAddress, switchlistObject.DeviceMacAdress)));
                }

                // The non-short-circuit & on two booleans gives the same result as &&.
                if (switchModel != null & updateSwitchInGrid == true)
                {
                    switchModel.UpdateFromSwitchListObject(switchlistObject, isOnline, _deviceListId);
                    UpdateViewModelInGrid(switchModel);

                    if (Globals.ClientServer)
                    {
                        // As a lambda this is a method of its own: standalone never loads the WPF category model (Mono has no WPF).
                        new Action(() => Messenger.Default.Send(new NotificationMessage(this, typeof(RalreTra.Application.Controls.Model.CategoryModel), "SwitchCollectionChanged")))();
                    }

                    result = AddOrUpdateSwitchState.Update;
                }
                else if (addSwitchToList == true)
                {
                    SwitchListViewModel newSwitch = SwitchListViewModel.CreateFromSwitchlistObject(switchlistObject, isOnline, _deviceListId);
                    // The append is done while holding a lock on the collection object.
                    lock (_switchListViewModels)
                    {
                        _switchListViewModels.Add(newSwitch);
                    }

                    if (Globals.ClientServer)
                    {
                        // As a lambda this is a method of its own: standalone never loads the WPF category model (Mono has no WPF).
                        new Action(() => Messenger.Default.Send(new NotificationMessage(this, typeof(RalreTra.Application.Controls.Model.CategoryModel), "SwitchCollectionChanged")))();
                    }

                    // Insert is reported only if the collection actually contains the new model
                    // after the append.
                    return _switchListViewModels.Contains(newSwitch) ? AddOrUpdateSwitchState.Insert : AddOrUpdateSwitchState.None;
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("[Main]AddOrUpdateSwitches failed. Message: {0}, Source: {1}, StackTrace: {2}", ex.Message, ex.Source, ex.StackTrace));
                throw;
            }
            finally
            {
                // Runs once per form: the first call that reaches the try block, including its
                // early null-address return, auto-sizes the grid columns. Calls that return before
                // the try, or that marshal to the UI thread, do not set the flag themselves; the
                // marshalled inner call does.
                if (_autoSizeAfterFirstAddOrUpdateSwitch == false)
                {
                    radGridViewMain.AutoSizeGridViewColumns(false);
                    _autoSizeAfterFirstAddOrUpdateSwitch = true;
                }
            }
        }

        /// <summary>
        /// Uses the same closing/disposed guard, thread marshalling and empty-address check as
        /// AddOrUpdateSwitch, but matches by IP address only, never by MAC.
        /// </summary>
        public void RemoveSwitch(SwitchlistObject switchlistObject)
        {
            if (_closing || Disposing || IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate () { RemoveSwitch(switchlistObject); }));
                return;
            }

            try
            {
                if (switchlistObject == null || Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(Internet_Protocol_Version_Values.IPv6_with_IPv4_fallback)))
                {
                    return;
                }

                SwitchListViewModel switchModel = _switchListViewModels.FirstOrDefault(s => (!Checks.IsEmptyOrInvalidIPAddress(s.IPv4Address) && s.IPv4Address == switchlistObject.IpAddress)
                                                         || (!Checks.IsEmptyOrInvalidIPAddress(s.IPv6Address) && s.IPv6Address == switchlistObject.ActiveIPv6Address));

                // Removes the first model whose address matches.
                _switchListViewModels.Remove(switchModel);

                if (Globals.ClientServer)
                {
                    // As a lambda this is a method of its own: standalone never loads the WPF category model (Mono has no WPF).
                    new Action(() => Messenger.Default.Send(new NotificationMessage(this, typeof(RalreTra.Application.Controls.Model.CategoryModel), "SwitchCollectionChanged")))();
                }

            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                _logger.Error(string.Format("[Main]RemoveSwitch failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace));
                throw;
            }
        }

        /// <summary>
        /// Refreshes the grid row bound to this view model through the shared grid helper.
        /// </summary>
        private void UpdateSwitchListViewModelInGrid(SwitchListViewModel switchModel)
        {
            RadGridViewHelper.UpdateRowInGrid(switchModel, radGridViewMain);
        }

        #region ToolTipTextNeeded

        /// <summary>
        /// For bound to information from Firmware and CLI export
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">arguments</param>
        private void radGridViewMain_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            // Only data cells get a tooltip; other senders are ignored.
            var cell = sender as GridDataCellElement;

            if (cell == null || cell.ColumnInfo == null)
            {
                return;
            }

            var columnName = cell.ColumnInfo.Name;
            switch (columnName)
            {
                // When the cell has no view model, break leaves the tooltip text as it was.
                case "columnAlarms":
                    {
                        var viewModel = RadGridViewHelper.GetViewModel(cell);
                        if (viewModel == null)
                        {
                            break;
                        }

                        e.ToolTipText = GetToolTipForAlarms(viewModel);
                        return;
                    }
                case "columnPortSecuritySetup":
                    {
                        e.ToolTipText = ResourcesGlobal.PortSecurity;
                        return;
                    }
                case "columnRedundancyDetails":
                    {
                        var viewModel = RadGridViewHelper.GetViewModel(cell);
                        // The redundancy column shows a changed-value tooltip when the model has
                        // one for RedundancyDetails, and the generic redundancy text otherwise,
                        // including when the view model is null.
                        string tooltip = viewModel?.GetChangedValueTooltip("RedundancyDetails");
                        e.ToolTipText = string.IsNullOrEmpty(tooltip) ? ResourcesGlobal.RedundancyDetailsTooltipText : tooltip;
                        return;
                    }
                case "columnMgmtFirmwareVers":
                case "columnActiveMacAddress":
                case "columnMcMACAddress":
                case "columnCustomerRebootConfigSize":
                case "columnCustomerRebootConfigChecksum":
                case "columnCustomerDefaultConfigSize":
                case "columnCustomerDefaultConfigChecksum":
                case "columnMcFirmware":
                case "columnName":
                case "columnLocation":
                case "columnDescription":
                case "columnContact":
                case "columnTotalBoots":
                case "columnTimeScheduledFirmwareUpdate":
                case "columnBackupFirmwareVersion":
                    {
                        var viewModel = RadGridViewHelper.GetViewModel(cell);
                        if (viewModel == null)
                        {
                            break;
                        }

                        // The property name comes from the column name with "column" removed, so
                        // "columnTotalBoots" looks up "TotalBoots".
                        string propertyName = cell.ColumnInfo.Name.Replace("column", "");
                        e.ToolTipText = viewModel.GetChangedValueTooltip(propertyName);
                        return;
                    }
                default:
                    {
                        // Any column not listed gets an empty tooltip.
                        e.ToolTipText = string.Empty;
                        break;
                    }
            }
        }

        /// <summary>
        /// Offline devices always get the offline text. A numeric alarm count is formatted with a
        /// plural suffix chosen by UI language: one alarm gets no suffix, and three get "e" in
        /// German and "s" otherwise. Non-numeric values are matched against the ping-only and
        /// offline display texts, and anything else yields an empty string.
        /// </summary>
        private static string GetToolTipForAlarms(SwitchListViewModel vm)
        {
            if (vm == null)
            {
                return string.Empty;
            }

            if (!vm.IsOnline)
            {
                return ResourcesGlobal.DeviceOffline;
            }

            int numAlarms;
            if (int.TryParse(vm.Alarms, out numAlarms))
            {
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                {
                    return string.Format(ResourcesGlobal.AlarmPending, numAlarms, numAlarms == 1 ? string.Empty : "e");
                }

                return string.Format(ResourcesGlobal.AlarmPending, numAlarms, numAlarms == 1 ? string.Empty : "s");
            }

            if (vm.Alarms.Equals(ResourcesGlobal.Text_Ping_only))
            {
                return ResourcesGlobal.AlarmStatePingOnly;
            }

            if (vm.Alarms.Equals(ResourcesGlobal.Offline))
            {
                return ResourcesGlobal.DeviceOffline;
            }


            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Only checkbox editors are hooked. Removing the handler before adding it keeps exactly
        /// one subscription when an editor instance is initialized more than once.
        /// </summary>
        private void RadGridViewMainCellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadCheckBoxEditor editor = e.ActiveEditor as RadCheckBoxEditor;
            if (editor == null)
            {
                return;
            }

            editor.ValueChanged -= RadGridViewEditorValueChanged;
            editor.ValueChanged += RadGridViewEditorValueChanged;
        }

        private void RadGridViewEditorValueChanged(object sender, EventArgs e)
        {
            radGridViewMain.EndEdit(); //Commit value directly when selected
        }

        #endregion

    }
}
