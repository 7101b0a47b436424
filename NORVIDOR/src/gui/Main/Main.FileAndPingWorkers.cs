/*
 * Downloads files from network switches, keeps polling the switch list with pings, and writes
 * inventory exports, all as background work of the main form. The file worker picks a local
 * filename from the request kind and the device address. It then tries TFTP and/or SCP as the
 * access-mode setting allows, with retries and an IPv4 fallback, and finally keeps or deletes the
 * file and appends one log block per device to the global logfile under a lock. The ping
 * controller worker fills the shared collection _updateList in address order and starts a fixed
 * number of tasks that take view models from it, ping them and push the results into the grid.
 * Restarting the ping worker goes through a one-shot RunWorkerCompleted handler and the
 * _restartWorker flag.
 */
namespace NORVIDOR.gui.Main
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using NORVIDOR.common;
    using NORVIDOR.gui.common;
    using NORVIDOR.Helper_Extensions;
    using NORVIDOR.IO;
    using NORVIDOR.net;
    using NORVIDOR.utils;

    using RalreTra.Controller.Enums;
    using RalreTra.Controller.Exceptions;
    using RalreTra.Controller.Globals;
    using RalreTra.Controller.IO.Exceptions;
    using RalreTra.Controller.Net;
    using RalreTra.Controller.Resources;
    using RalreTra.Controller.Utils;
    using RalreTra.Domain.Domain.SwitchDomain;

    using NLog;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Defines the <see cref="Main" />
    /// </summary>
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region File subroutines

        /// <summary>
        /// The backgroundWorkerFiles_DoWork
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DoWorkEventArgs"/></param>
        private void backgroundWorkerFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            //recalc current culture ob user change language in options dialog and swithc after that from config to devices.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

            // The argument must be a SwitchListViewModel; null or any other type ends the worker
            // at once, with no log entry and no status change.
            var vm = e.Argument as SwitchListViewModel;
            var worker = (BackgroundWorker)sender;
            if (vm == null)
            {
                return;
            }
            // The firmware-update text of the view model doubles as the progress field for
            // downloads, and UpdateViewModelInGrid pushes it to the grid.
            vm.FirmwareUpdate = "Reading...";
            UpdateViewModelInGrid(vm);

            // The whole log block for this device is built in memory and only written to the
            // global logfile at the end, so its lines stay together.
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}-----------------------------------------------------------------------------", DateTime.Now));

            // The address for the configured protocol version; it can later be replaced by the
            // device's IPv4 address.
            var ipAddress = vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion);

            // True only when the setting is Both, the chosen address is IPv6 and the device also
            // has a non-empty IPv4 address; it allows a second pass of the outer loop over IPv4.
            bool retryWithIPv4 = (NorvoNia.managerInternetProtocolVersion == RalreTra.Controller.Enums.Internet_Protocol_Version_Values.Both && ipAddress.AddressFamily == AddressFamily.InterNetworkV6 && !Checks.IsEmptyIPAddress(vm.IPAddressVX(AddressFamily.InterNetwork)));

            string localFilename;
            if (_remoteRequest == RemoteRequests.GetCompleteCliConfig)
            {
                localFilename = NorvoNia.tempPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".tmp";
                sb.AppendLine(string.Format("Download config of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            else if (_remoteRequest == RemoteRequests.GetLocalLogFile)
            {
                localFilename = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + "_local.log";
                sb.AppendLine(string.Format("Download logfile of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            else if (_remoteRequest == RemoteRequests.GetDefaultConfig)
            {
                localFilename = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + "_default.cfg";
                sb.AppendLine(string.Format("Download default cli-config of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            else if (_remoteRequest == RemoteRequests.GetRebootConfig)
            {
                localFilename = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + "_reboot.cfg";
                sb.AppendLine(string.Format("Download reboot cli-config of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            else if (_remoteRequest == RemoteRequests.GetRebootScriptfile)
            {
                localFilename = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + ".script";
                sb.AppendLine(string.Format("Download script file of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            else
            {
                localFilename = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + ".cfg";
                sb.AppendLine(string.Format("Download cli-config of Device [{0}][{1}]", vm.Name, ipAddress.ToString()));
            }
            // Logs the chosen filename before any transfer is tried.
            sb.AppendLine(string.Format("Filename [{0}]", localFilename));

            // client and error live outside the loops because the post-processing judges the last
            // attempt by them.
            IClient client = null;
            string error = string.Empty;
            bool errorRetry;

            // One pass per address family; a second pass happens only after an IPv6 failure with
            // retryWithIPv4 set.
            do
            {
                // The counter runs from 0 to simulActionRetries inclusive, so simulActionRetries =
                // 2 gives three attempts.
                for (int retryCounter = 0;
                    retryCounter <= NorvoNia.simulActionRetries;
                    retryCounter++)
                {
                    // Per-attempt state. udpTransferExceptionCatched stays true unless an
                    // unexpected exception stopped TFTP. Only then (false) is the SCP fallback
                    // blocked for this attempt.
                    var udpTransferSuccess = false;
                    var udpTransferExceptionCatched = true;
                    client = null;
                    error = string.Empty;
                    errorRetry = true;

                    sb.AppendLine(string.Format("Try no. {0}/{1}", retryCounter + 1, NorvoNia.simulActionRetries));

                    // The TFTP path is entered only in the two access modes that allow UDP.
                    if (NorvoNia.managerAccessMode == NORVIDOR.common.NorvoNia.ManagerAccessMode_Values.UdpTftpOnly
                        || NorvoNia.managerAccessMode == NORVIDOR.common.NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP
                        )
                    {
                        //UDP / TFTP allowed

                        if (
                            _remoteRequest == RemoteRequests.SetConfigAndReboot ||
                            _remoteRequest == RemoteRequests.GetLocalLogFile ||
                            _remoteRequest == RemoteRequests.GetRebootConfig ||
                            _remoteRequest == RemoteRequests.GetDefaultConfig ||
                            _remoteRequest == RemoteRequests.GetRebootScriptfile
                            )
                        {
                            //Tftp not supported with complete cli-config, local logfile or reboot cli-config
                            sb.AppendLine("TFTP not supported with full CLI config, local log, reboot config, default config or script file!");
                        }
                        else
                        {
                            // TFTP is attempted only for request kinds not excluded above.
                            try
                            {
                                sb.AppendLine("\tusing TFTP...");
                                // Set before the transfer and cleared by every failure below, so
                                // the SCP check sees the real outcome.
                                udpTransferSuccess = true;
                                // This UDP client is used only for the access check that comes
                                // before the TFTP transfer.
                                var nscmUdpClient = new NscmUDPClient(
                                    NscmUDPClient.defaultOperationDeadLine,
                                    TimeSpan.FromMilliseconds(1000),
                                    2,
                                    TimeSpan.FromMilliseconds(3000),
                                    NorvoNia.managerInternetProtocolVersion);

                                string checkAccessResult = string.Empty;
                                try
                                {
                                    // The check result and the two accept exceptions only go to
                                    // the log, and the transfer proceeds. Any other exception from
                                    // the check reaches the generic catch below.
                                    checkAccessResult = nscmUdpClient.CheckAccess(ipAddress, 3000, 2, 1000, false, NorvoNia.username, NorvoNia.password, ref sb);
                                    sb.AppendLine("\t" + checkAccessResult);
                                }
                                catch (UDPResponseTypeAccessAcceptV2Exception error1)
                                {
                                    sb.AppendLine("\t" + error1.Message);
                                }
                                catch (UDPResponseTypeAccessAcceptAuthDisabledException sc)
                                {
                                    sb.AppendLine("\t" + sc.Message);
                                }

                                client = new TFTPClient(ipAddress);

                                // Status messages from the transfer are mirrored into the grid as
                                // they arrive.
                                client.StatusMessageReceivedEvent += (args) =>
                                {
                                    vm.FirmwareUpdate = args.Message;
                                    UpdateViewModelInGrid(vm);
                                };
                                // Get writes to localFilename; the outcome is read from Success
                                // and Error rather than from an exception.
                                client.Get(localFilename, _remoteRequest);
                                // A failed transfer records the client's error text for the retry
                                // decision and the final report.
                                if (!client.Success)
                                {
                                    sb.AppendLine("\tTFTP failed!");
                                    udpTransferSuccess = false;
                                    error = client.Error;
                                }
                            }
                            catch (TFTPClientOnlySCPException ce)
                            {
                                // This exception keeps udpTransferExceptionCatched true, so in
                                // TFTP-first mode SCP is tried next in the same attempt.
                                sb.AppendLine("\t" + ce.Message);
                                udpTransferSuccess = false;
                                error = ce.Message;
                            }
                            catch (Exception ex)
                            {
                                sb.AppendLine("\t" + ex.Message);
                                udpTransferSuccess = false;
                                // An unexpected exception clears udpTransferExceptionCatched,
                                // which skips SCP in this attempt and suppresses the "SCP not
                                // allowed" line.
                                udpTransferExceptionCatched = false;
                                error = ex.Message;
                            }
                        }
                    }
                    else
                    {
                        //UDP / TFTP prohibited in manager options 
                        sb.AppendLine("\tTFTP not allowed!");
                    }

                    // SCP runs in SCPOnly mode, or in TFTP-first mode when TFTP failed through a
                    // handled path. For example, a request kind that TFTP does not support leaves
                    // udpTransferSuccess false and the exception flag true, so it goes straight to
                    // SCP.
                    if (NorvoNia.managerAccessMode == NORVIDOR.common.NorvoNia.ManagerAccessMode_Values.SCPOnly
                        || (NorvoNia.managerAccessMode == NORVIDOR.common.NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP
                            && !udpTransferSuccess
                            && udpTransferExceptionCatched))
                    {
                        //Scp allowed

                        sb.AppendLine("\tusing SCP...");
                        try
                        {
                            // Replacing client means the post-processing and the retry check see
                            // the SCP result, not the earlier TFTP one.
                            client = new SCPClient(ipAddress, NorvoNia.username, NorvoNia.password, vm.MgmtFirmwareVers);
                            ((SCPClient)client).SingleAction = false;
                            client.StatusMessageReceivedEvent += ((args) =>
                            {
                                vm.FirmwareUpdate = args.Message;
                                UpdateViewModelInGrid(vm);
                            });
                            client.Get(localFilename, _remoteRequest);
                            System.Threading.Thread.Sleep(1000);
                            // As with TFTP, failure is read from Success and the error text comes
                            // from the client.
                            if (!client.Success)
                            {
                                sb.AppendLine("\tSCP failed!");
                                error = client.Error;
                            }
                        }
                        catch (Exception ex)
                        {
                            sb.AppendLine("\t" + ex.Message);
                            error = ex.Message;
                        }
                    }
                    else if (!udpTransferSuccess && udpTransferExceptionCatched)
                    {
                        // Reached when TFTP failed through a handled path but the mode forbids
                        // SCP, that is in UdpTftpOnly mode.
                        sb.AppendLine("\tSCP not allowed!");
                    }

                    // Errors classified by Checks.IsNoRetryError end the attempts at once.
                    errorRetry = !Checks.IsNoRetryError(error);
                    // && binds tighter than ||, so this reads: (client exists and (succeeded or
                    // reports no retry)) or a non-retryable error or cancellation. When client
                    // stays null, attempts continue until the counter runs out unless the error is
                    // non-retryable.
                    if (client != null && (client.Success || !client.Retry) || !errorRetry || worker.CancellationPending)
                    {
                        break;
                    }
                    else
                    {
                        // Shows "Retrying..." in the grid and the log, then waits one second
                        // before the next attempt.
                        ReportStatusToVmAndLogfile("Retrying...", vm, ref sb);
                        UpdateViewModelInGrid(vm);
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                // Switches to IPv4 for one more outer pass only if the last client failed on IPv6.
                // On that pass the address is IPv4, so the else branch clears the flag and the
                // loop ends. When no client was created, no IPv4 pass happens.
                if (client != null && !client.Success && retryWithIPv4 && ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    ipAddress = vm.IPAddressVX(AddressFamily.InterNetwork);
                }
                else
                {
                    retryWithIPv4 = false;
                }
            }
            while (retryWithIPv4 && !worker.CancellationPending);

            // post processing
            if (worker.CancellationPending)
            {
                // Cancellation is reported even if the last transfer succeeded.
                ReportStatusToVmAndLogfile("CANCELED", vm, ref sb);
                e.Cancel = true;
            }
            else if (client != null && client.Success)
            {
                //switch succesfully saved
                vm.Check = false;
                // On success the device is unchecked in the list and the save time becomes its
                // status.
                ReportStatusToVmAndLogfile("Data saved: " + DateTime.Now.ToString(), vm, ref sb);

                //history check
                if (_remoteRequest == RemoteRequests.GetCompleteCliConfig)
                {
                    // The .dat file in dbPath holds the current full config. It is handed to
                    // BackupConfigHistory with maxHistoryEntries before the downloaded .tmp file
                    // overwrites it.
                    string remoteFileName = NorvoNia.dbPath + vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + ".dat";

                    try
                    {
                        FileUtils.BackupConfigHistory(remoteFileName, NorvoNia.maxHistoryEntries, "");
                        File.Copy(localFilename, remoteFileName, true);
                    }
                    catch (Exception ex)
                    {
                        TraceHelper.Write(ex);
                        // The failure is always traced, but the message box appears only when the
                        // target path's root is not a network drive.
                        var drive = new DriveInfo(System.IO.Path.GetPathRoot(remoteFileName));
                        if (drive.DriveType != DriveType.Network)
                        {
                            //show message only if we don't use network devices.
                            InvokeMessageBox(MessageBoxes.ShowError, ex.Message);
                        }
                    }
                }
            }
            else
            {
                // error
                ReportStatusToVmAndLogfile(error, vm, ref sb);
                // On failure the local file is removed so no partial or empty download remains; a
                // failed delete is only traced.
                try
                {
                    if (File.Exists(localFilename))
                        File.Delete(localFilename);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                }
            }

            // Pushes the final status text to the grid.
            UpdateViewModelInGrid(vm);
            sb.AppendLine();
            // _locker guards the logfile append against any other code that uses the same lock.
            lock (_locker)
            {
                File.AppendAllText(NorvoNia.globalLogfile, sb.ToString());
            }
        }

        /// <summary>
        /// The backgroundWorkerFiles_RunWorkerCompleted
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="RunWorkerCompletedEventArgs"/></param>
        private void backgroundWorkerFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each finished file worker moves the shared progress forward by one device.
            ReportStatusToProgressBar();
        }

        /// <summary>
        /// The ReportStatusToProgressBar
        /// </summary>
        private void ReportStatusToProgressBar()
        {
            // The lock keeps the increment and the status text consistent. For example, with
            // _checkedCount 4 the third call shows "Finished devices [3 / 4]" and the percent from
            // CalcCurrentProgressBarStatusPercent(3, 4).
            lock (_lockerStatus)
            {
                _currentDevice++;
                ShowStatusInStatusStrip(true, "Finished devices [" + _currentDevice.ToString() + " / " + _checkedCount.ToString() + "]",
                    true, 0, 100, CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount),
                    true);
            }
        }

        /// <summary>
        /// The ReportStatusToVmAndLogfile
        /// </summary>
        /// <param name="status">The status<see cref="string"/></param>
        /// <param name="vm">The vm<see cref="SwitchListViewModel"/></param>
        /// <param name="logOutput">The logOutput<see cref="StringBuilder"/></param>
        private static void ReportStatusToVmAndLogfile(string status, SwitchListViewModel vm, ref StringBuilder logOutput)
        {
            // Sets only the grid text; callers call UpdateViewModelInGrid themselves. The log gets
            // a blank line, then the status.
            vm.FirmwareUpdate = status;
            logOutput.AppendLine();
            logOutput.AppendLine(status);
        }

        #endregion

        /// <summary>
        /// The PingSingleDeviceAsync
        /// </summary>
        /// <param name="ipAddress">The ipAddress<see cref="IPAddress"/></param>
        private void PingSingleDeviceAsync(IPAddress ipAddress)
        {
            // The "none" sentinel addresses mean the device has no address, so nothing is pinged.
            if (ipAddress == IPAddress.None || ipAddress == IPAddress.IPv6None)
                return;
            // Takes the first view model whose configured-version address equals ipAddress;
            // devices without a SwitchlistObject are skipped.
            var vm = _switchListViewModels.FirstOrDefault(x => ipAddress.Equals(x.IPAddressVX(NorvoNia.managerInternetProtocolVersion)));
            if (vm == null || vm.SwitchlistObject == null)
            {
                return;
            }
            // The ping is waited on synchronously, with a default token that cannot be canceled,
            // so the caller blocks until vm.Ping returns.
            Task.Factory.StartNew(() => vm.Ping(new CancellationToken(), NorvoNia.managerInternetProtocolVersion)).Wait();
            // Pushes the online state found by the ping into the switch list and grid.
            AddOrUpdateSwitch(vm.SwitchlistObject, vm.IsOnline, false, true, false);
        }

        /// <summary>
        /// The CancelPingSwitchlistBackgroundWorker
        /// </summary>
        private void CancelPingSwitchlistBackgroundWorker()
        {
            // In client-server mode this worker is not controlled from here.
            if (Globals.ClientServer)
                return;
            // CancelAsync only requests a stop. The short sleeps give the controller loop, which
            // checks every 50 ms, a chance to see the request; this method does not wait for the
            // worker to end.
            _pingSwitchlistControlWorker.CancelAsync();
            Thread.Sleep(100);
            if (_pingSwitchlistControlWorker.CancellationPending)
            {
                Thread.Sleep(200);
            }
            // Emptying the list leaves the ping tasks with nothing to take.
            _updateList.Clear();
        }

        /// <summary>
        /// The RestartPingSwitchlistBackgroundWorker
        /// </summary>
        private void RestartPingSwitchlistBackgroundWorker()
        {
            if (Globals.ClientServer)
                return;
            // A busy worker cannot be started again. The one-shot completion handler plus
            // _restartWorker start it anew once the current run has ended.
            if (_pingSwitchlistControlWorker.IsBusy)
            {
                _restartWorker = true;
                _pingSwitchlistControlWorker.RunWorkerCompleted += _pingSwitchlistControlWorker_RunWorkerCompleted;
                _pingSwitchlistControlWorker.CancelAsync();
                _updateList.Clear();
            }
            else
            {
                _pingSwitchlistControlWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The _pingSwitchlistControlWorker_RunWorkerCompleted
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="RunWorkerCompletedEventArgs"/></param>
        private void _pingSwitchlistControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unsubscribes first so the handler runs once per restart request; it starts the
            // worker only if a restart is still flagged.
            _pingSwitchlistControlWorker.RunWorkerCompleted -= _pingSwitchlistControlWorker_RunWorkerCompleted;
            if (_restartWorker)
            {
                _pingSwitchlistControlWorker.RunWorkerAsync();
                _restartWorker = false;
            }
        }

        /// <summary>
        /// The PingSwitchlistControllWorkerDoWork
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DoWorkEventArgs"/></param>
        private void PingSwitchlistControllWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Each worker thread takes the GUI language as its culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);
            try
            {

                // Fills the list before the tasks start so they find work immediately.
                CollectSwitchesToPing();
                _collectNewList = false;

                var cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;

                // pingSwitchListSimultaneouslyCount tasks each run PingTaskDoWork until the token
                // is canceled, all taking from the same _updateList.
                Task[] tasks = new Task[NorvoNia.pingSwitchListSimultaneouslyCount];
                for (int i = 0; i < NorvoNia.pingSwitchListSimultaneouslyCount; i++)
                {
                    var myTask = Task.Factory.StartNew(() => PingTaskDoWork(cancellationToken), cancellationToken);

                    tasks[i] = myTask;
                }

                // Milliseconds since the last refresh, counted in 50 ms steps.
                int counter = 0;

                //implementing workerloop as yield backgroundworker to take over canceling without waiting for all tasks running full timeout 
                int pingSwitchListControllerUpdateIntervallInMs = 50;
                // The loop checks cancellation every 50 ms, so a stop takes effect without waiting
                // for the tasks' ping timeouts.
                while (!_pingSwitchlistControlWorker.CancellationPending)
                {
                    // A refresh is due at the start of each interval or when one was deferred. The
                    // list is refilled only once it is empty. Otherwise _collectNewList defers the
                    // refresh, and idle tasks then poll every 50 ms instead of every second.
                    if (counter == 0 || _collectNewList)
                    {
                        if (!_updateList.Any())
                        {
                            if (_pingSwitchlistControlWorker.CancellationPending)
                            {
                                break;
                            }
                            //refresh list
                            CollectSwitchesToPing();
                            _collectNewList = false;

                        }
                        else //collectNewList is queued when closing switchlist or we are not finished with pingUpdate
                        {
                            _collectNewList = true;
                        }
                    }
                    System.Threading.Thread.Sleep(pingSwitchListControllerUpdateIntervallInMs);
                    counter += pingSwitchListControllerUpdateIntervallInMs;
                    // For example, pingSwitchListIntervall 10 makes counter reach 10000 after 200
                    // sleeps; it is reset to 0 and the next pass refreshes.
                    if (counter >= NorvoNia.pingSwitchListIntervall * 1000)
                    {
                        counter = 0;
                    }
                }
                // Reached only after cancellation. The token is canceled and all tasks are awaited
                // so none keeps touching the grid after the worker completes.
                e.Cancel = true;
                cancellationTokenSource.Cancel();
                Task.WaitAll(tasks);

            }
            catch (OperationCanceledException)
            {
            }
            catch (AggregateException ae)
            {
                // Task cancellation alone is silent; the aggregate is logged only if some inner
                // exception is not a TaskCanceledException, and then every inner exception is
                // logged.
                if (ae.InnerExceptions.Any(x => !(x is TaskCanceledException)))
                {
                    _logger.Error("[Main_Async]PingSwitchlistControllWorkerDoWork failed (AggregateException).\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}",
                         ae.Message, ae.Source, ae.StackTrace);
                    for (int j = 0; j < ae.InnerExceptions.Count(); j++)
                        _logger.Error("\n-------------------------------------------------\n{0}", ae.InnerExceptions[j].ToString());
                }
            }
            catch (Exception ex)
            {
                _logger.Error("[Main_Async]PingSwitchlistControllWorkerDoWork failed.\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}", ex.Message, ex.Source, ex.StackTrace);
                // Logs each exception along the inner-exception chain.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    _logger.Error("[Main_Async]PingSwitchlistControllWorkerDoWork InnerException.\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}",
                        ex.Message, ex.Source, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// The PingTaskDoWork
        /// </summary>
        /// <param name="cancellationToken">The cancellationToken<see cref="CancellationToken"/></param>
        private void PingTaskDoWork(CancellationToken cancellationToken)
        {
            // Each task loops until its token is canceled or the form is closing or disposed.
            while (!cancellationToken.IsCancellationRequested && !(IsDisposed || Disposing || _closing))
            {
                // While pinging is switched off, the task idles for two seconds without taking
                // anything from the list.
                if (!NorvoNia.pingSwitchList)
                {
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));
                    continue;
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                SwitchListViewModel vm = GetNextViewModelToUpdate();

                // With nothing queued the task sleeps one second, or only 50 ms when a refresh is
                // pending, so it resumes soon after the refill.
                if (vm == null)
                {
                    if (!_collectNewList)
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    continue;
                }

                // A device in a firmware update has already been taken from the list, so it is
                // skipped until the next refresh.
                if (vm.FirmwareUpdateRunning)
                {
                    System.Threading.Thread.Sleep(50);
                    continue;
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                try
                {
                    //send ping
                    IncreasePollingSendCounter();
                    // Wait(cancellationToken) throws OperationCanceledException on cancellation,
                    // which the empty catch below absorbs.
                    Task.Factory.StartNew(() => vm.Ping(cancellationToken, NorvoNia.managerInternetProtocolVersion), cancellationToken).Wait(cancellationToken);

                    //process ping
                    if (!cancellationToken.IsCancellationRequested && !IsDisposed && !Disposing && !_closing)     //prevent updating UI on closing program//
                    {
                        // The send counter was already raised, but the received counter rises only
                        // after the grid update, so pings skipped on cancel or close count as sent
                        // only.
                        AddOrUpdateSwitch(vm.SwitchlistObject, vm.IsOnline, false, true, false);
                    }
                    else
                    {
                        // Skips the received counter when the UI must not be updated.
                        continue;
                    }
                    IncreasePollingReceivedCounter();
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    _logger.Error("[Main_Async]PingTaskDoWork failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        _logger.Error("[Main_Async]PingTaskDoWork InnerException. Message: {0}, Stacktrace: {1}",
                            ex.InnerException.Message, ex.InnerException.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// The GetNextViewModelToUpdate
        /// </summary>
        /// <returns>The <see cref="SwitchListViewModel"/></returns>
        private SwitchListViewModel GetNextViewModelToUpdate()
        {
            // Takes items until it finds one that is still in _switchListViewModels; devices
            // removed meanwhile are dropped. Returns null when the list runs empty.
            SwitchListViewModel vm = null;

            while (vm == null
                && _updateList.Any())
            {
                vm = _updateList.Take();
                if (!_switchListViewModels.Contains(vm))
                {
                    vm = null;
                }
            }
            return vm;
        }

        /// <summary>
        /// The CollectSwitchesToPing
        /// </summary>
        private void CollectSwitchesToPing()
        {
            // sort list!
            _updateList.Clear();

            // Refills the emptied list from the current view models.
            AddSwitchesToPing(_switchListViewModels);
        }

        /// <summary>
        /// The AddSwitchesToPing
        /// </summary>
        /// <param name="viewModels">The viewModels<see cref="IEnumerable{SwitchListViewModel}"/></param>
        private void AddSwitchesToPing(IEnumerable<SwitchListViewModel> viewModels)
        {
            // A null or empty input adds nothing.
            if (viewModels == null || !viewModels.Any())
            {
                return;
            }
            // Devices are queued in address order, compared by IPComparerGeneric on the address
            // string of the configured version.
            foreach (var vm in viewModels.OrderBy(vm => vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), new IPComparerGeneric()))
            {
                _updateList.Add(vm);
            }
        }

        /// <summary>
        /// The IncreasePollingReceivedCounter
        /// </summary>
        private void IncreasePollingReceivedCounter()
        {
            // The counters are kept only outside client-server mode; the label is refreshed under
            // the same lock.
            if (!Globals.ClientServer)
            {
                lock (_pollingCounterLocker)
                {
                    try
                    {
                        _pollingReceivedCounter++;
                    }
                    catch (OverflowException)
                    {
                        _pollingReceivedCounter = 1;
                    }
                    UpdateLabelPingInterval();
                }
            }
        }

        /// <summary>
        /// The IncreasePollingSendCounter
        /// </summary>
        private void IncreasePollingSendCounter()
        {
            // Same rule as the received counter; each increment also refreshes the ping label.
            if (!Globals.ClientServer)
            {
                lock (_pollingCounterLocker)
                {
                    try
                    {
                        _pollingSendCounter++;
                    }
                    catch (OverflowException)
                    {
                        _pollingSendCounter = 1;
                    }
                    UpdateLabelPingInterval();
                }
            }
        }

        /// <summary>
        /// The WriteInventoryListWorkerOnDoWork
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="doWorkEventArgs">The doWorkEventArgs<see cref="DoWorkEventArgs"/></param>
        private void WriteInventoryListWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            //recalc current culture ob user change language in options dialog and swithc after that from config to devices.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

            // The argument array holds: [0] switch list, [1] save path, [2] export type, [3]
            // by-model flag, [5] checked flag.
            object[] argumentsArray = (object[])doWorkEventArgs.Argument;
            SortedList<string, SwitchlistObject> switchList;
            string savePath = string.Empty;
            ExportInventoryTypes exprotInventoryType;
            bool printByModel;
            bool isChecked;

            InventoryList inventoryList = null;

            try
            {

                switchList = (SortedList<string, SwitchlistObject>)argumentsArray[0];
                savePath = (string)argumentsArray[1];
                exprotInventoryType = (ExportInventoryTypes)argumentsArray[2];
                printByModel = (bool)argumentsArray[3];
                isChecked = (bool)argumentsArray[5];

                // The inventory is built from the given switch list, and the worker is passed to
                // BuildInventory.
                inventoryList = new InventoryList(switchList, ref _norvoNia);
                inventoryList.BuildInventory(_writeInventoryListWorker);

                // The export type picks the writer. For Excel, the by-model flag takes precedence
                // over the checked flag, and each variant uses its own template under startUpPath.
                // A type not listed writes nothing but still sets Result.
                if (exprotInventoryType == ExportInventoryTypes.XML)
                {
                    inventoryList.WriteXmlInventory(savePath);
                }
                else if (exprotInventoryType == ExportInventoryTypes.Excel)
                {
                    if (printByModel)
                    {
                        inventoryList.WriteExcelInventoryWithSFP(NorvoNia.startUpPath + NorvoNia.inventorySFPPathExcelTemplate, savePath);
                    }
                    else
                    {
                        if (isChecked)
                        {
                            inventoryList.WriteExcelInventoryWithMacAndLldp(NorvoNia.startUpPath + NorvoNia.inventoryMacAndLLDPPathExcelTemplate, savePath);
                        }
                        else
                        {
                            inventoryList.WriteExcelInventory(NorvoNia.startUpPath + NorvoNia.inventoryPathExcelTemplate, savePath);
                        }
                    }
                }

                else if (exprotInventoryType == ExportInventoryTypes.CSVMacName)
                {
                    inventoryList.WriteCsvMacAdressInventoryForName(savePath);
                }

                else if (exprotInventoryType == ExportInventoryTypes.CSVMacNameLocation)
                {
                    inventoryList.WriteCsvMacAdressInventoryForNameLocation(savePath);
                }
                else if (exprotInventoryType == ExportInventoryTypes.CSVMacNameLocationContact)
                {
                    inventoryList.WriteCsvMacAdressInventoryForNameLocationContact(savePath);
                }
                else if (exprotInventoryType == ExportInventoryTypes.CSVMacNameLocationContactDomain)
                {
                    inventoryList.WriteCsvMacAdressInventoryForNameLocationContactDomain(savePath);
                }
                // Result is set only on success; the completion handler treats a null Result as
                // failure and skips the open prompt.
                doWorkEventArgs.Result = doWorkEventArgs.Argument;
            }
            catch (ChecksumException checksumException)
            {
                TraceHelper.Write(checksumException);
                // A checksum failure shows a warning that includes the file name of the save path.
                MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, FileUtils.Filename(savePath)));
            }
            catch (Exception exception)
            {
                TraceHelper.Write(exception);
                MessageBoxes.ShowWarning(exception.Message);
            }
        }

        /// <summary>
        /// The WriteInventoryListWorkerProgressChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="ProgressChangedEventArgs"/></param>
        private void WriteInventoryListWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Re-runs itself on the UI thread through Invoke, then returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    WriteInventoryListWorkerProgressChanged(sender, e);
                }));
                return;
            }
            ReportStatusToProgressBar();
        }
        /// <summary>
        /// The WriteInventoryListWorkerRunWorkerCompleted
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="RunWorkerCompletedEventArgs"/></param>
        private void WriteInventoryListWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion logic also runs on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    WriteInventoryListWorkerRunWorkerCompleted(sender, e);
                }));
                return;
            }

            // The completion handler reads the checked flag from index 4.
            object[] argumentsArray = (object[])e.Result;
            if (argumentsArray != null)
            {
                SortedList<string, SwitchlistObject> switchList = (SortedList<string, SwitchlistObject>)argumentsArray[0];
                string savePath = (string)argumentsArray[1];
                ExportInventoryTypes exprotInventoryType = (ExportInventoryTypes)argumentsArray[2];
                bool isChecked = (bool)argumentsArray[4];

                string msg = ResourcesMessageBox.mbtInventtroyListOpenNow;
                // Only the two CSV MAC types get the MAC list prompt; every other type gets the
                // inventory prompt.
                if (exprotInventoryType == ExportInventoryTypes.CSVMacName ||
                    exprotInventoryType == ExportInventoryTypes.CSVMacNameLocation)
                {
                    msg = ResourcesMessageBox.mbtMacAdressListOpenNow;
                }

                // When the flag is set, every exported switch is marked successful and unchecked,
                // and its grid row and the checked count are updated.
                if (isChecked)
                {
                    foreach (KeyValuePair<string, SwitchlistObject> item in switchList)
                    {
                        item.Value.ActionSuccess = true;
                        item.Value.Check = false;
                        UpdateCheckColumnInGridFromSwitchListObjectKeyValuePair(item.Value);
                    }
                    UpdateLabelNumCheckSwitches();
                    //clear active selection
                    ClearRadGridViewSelectionForCheckedColumnUpdate();
                }

                if (NORVIDOR.gui.common.MessageBoxes.ShowQuestion(msg) == DialogResult.Yes)
                {
                    try
                    {
                        // Process.Start on the file path opens the export with the program
                        // associated with its file type.
                        Process.Start(savePath);
                    }
                    catch (Exception exception)
                    {
                        TraceHelper.Write(exception);
                        MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCouldNotOpen, savePath));
                    }
                }
            }
            // Grid actions and the status strip are restored, and radGridViewMain.EndUpdate is
            // called, on both the success and the failure path.
            EnableSimultaneousGridActions(true, false, false, false);
            EnableSingleGridActions(true);
            ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);

            radGridViewMain.EndUpdate();
        }
    }
}
