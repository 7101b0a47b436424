/*
 * Menu, toolbar and grid handlers of the main form start device operations on the checked devices
 * or on the single selected device. They also filter and count devices by category, drive the
 * status strip's text and progress bar, and switch menu items on and off while work runs. Handlers
 * for checked devices usually bring the device list to the front, stop if
 * CheckHasSwitchlistChanged returns true, and then start the shared
 * _interactSwitchBackgroundWorker only when it is idle. Firmware updates run through a
 * FirmwareUpdate object instead; its UpdatesFinished event, or the stop handler, restores the
 * menus and status strip. Helpers that other threads can call marshal themselves onto the UI
 * thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AutoMapper;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.net;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Resources = RalreTra.Controller.Resources.ResourcesMessageBox;
using Task = System.Threading.Tasks.Task;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, common.IMessageBoxInvokableForm
    {
        /// <summary>
        /// GetCLIConfig
        /// </summary>
        /// <param name="interactSwitchType">interactSwitchType</param>
        private void GetCLIConfig(RalreTra.Controller.Enums.InteractSwitchType interactSwitchType)
        {
            // A true result from CheckHasSwitchlistChanged aborts the request before the worker is
            // touched.
            if (CheckHasSwitchlistChanged())
                return;
            // One shared worker serves every switch interaction, so only one runs at a time; a
            // request made while it is busy is dropped with a warning, not queued.
            if (!_interactSwitchBackgroundWorker.IsBusy)
                _interactSwitchBackgroundWorker.RunWorkerAsync(new InteractSwitchBackgroundWorkerArguments(interactSwitchType));
            else
                common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
        }

        /// <summary>
        /// Passes true, false for the two flags of CreateInventoryList; the MAC and LLDP variant
        /// below passes false, true, and that is the only difference between the two handlers.
        /// </summary>
        private void createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            CreateInventoryList(ExportInventoryTypes.Excel, true, false);
        }

        private void createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            CreateInventoryList(ExportInventoryTypes.Excel, false, true);
        }


        /// <summary>
        /// The flag is set before GetCLIConfig, so it stays set even when GetCLIConfig returns
        /// early or finds the worker busy.
        /// </summary>
        private void readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            _readcliall = true;
            GetCLIConfig(RalreTra.Controller.Enums.InteractSwitchType.ReadCLIAllConfig);
        }


        /// <summary>
        /// Variant for the single selected row: unlike the checked-devices handler it neither
        /// brings the list to the front nor calls CheckHasSwitchlistChanged, and it builds its own
        /// one-entry action list.
        /// </summary>
        private void readCLIConfigFromDevicewithAllParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _readcliall = true;

            var sw = GetSwitchlistObjectFromSelectedSwitch();
            // No selected device means nothing happens, not even a message.
            if (sw != null)
            {
                // The worker takes a list keyed by IP address text and ordered by
                // IPComparerGeneric; here it holds exactly one entry, keyed by the address for the
                // configured manager IP version.
                var list = new SortedList<string, RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject>(new common.IPComparerGeneric());
                list.Add(sw.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), sw);

                var args = new InteractSwitchBackgroundWorkerArguments(RalreTra.Controller.Enums.InteractSwitchType.ReadCLIAllConfig);
                args.ActionList = list;
                args.UncheckSuccessful = true;

                // Same busy check as GetCLIConfig: a second request while the worker runs only
                // shows the warning.
                if (!_interactSwitchBackgroundWorker.IsBusy)
                    _interactSwitchBackgroundWorker.RunWorkerAsync(args);
                else
                    common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        /// <summary>
        /// This method creates a list with all switches of the given category
        /// </summary>
        /// <param name="category">category</param>
        /// <returns>IEnumerable</returns>
        private IEnumerable<SwitchListViewModel> GetDevicesByCategory(string category)
        {
            // ToList runs inside the try, so an exception raised while filtering is caught here;
            // the caller then gets an empty list instead of an exception.
            try
            {
                // Exact match only; subcategories are not included, and a device whose Category is
                // null simply does not match.
                var switchList = _switchListViewModels.Where(vm => vm.Category == category);

                return switchList.ToList();
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                return new List<SwitchListViewModel>();
            }
        }
        /// <summary>
        /// GetDevicesByCategoryWithSubCat
        /// </summary>
        /// <param name="category">category</param>
        /// <returns>IEnumerable</returns>
        private IEnumerable<SwitchListViewModel> GetDevicesByCategoryWithSubCat(string category)
        {
            try
            {
                // Matches the category itself or any path below it, separated by a backslash: for
                // "Site" it matches "Site" and "Site\Floor1" but not "Site2". Devices with a null
                // or empty Category are skipped.
                var switchList =
                    _switchListViewModels.Where(
                        vm =>
                        !string.IsNullOrEmpty(vm.Category) &&
                        (vm.Category.Equals(category) || vm.Category.StartsWith(category + "\\")));

                return switchList.ToList();
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                return new List<SwitchListViewModel>();
            }
        }
        /// <summary>
        /// CountDevicesByCategory
        /// </summary>
        /// <param name="category">category</param>
        /// <returns>int</returns>
        private int CountDevicesByCategory(string category)
        {
            try
            {
                // Counts from SwitchListDictionary rather than _switchListViewModels, exact
                // matches only; any exception makes the whole count 0.
                return SwitchListDictionary.Count(x => x.Value.Category.Equals(category));
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                return 0;
            }
        }
        /// <summary>
        /// CountDevicesByCategoryWithSubCat
        /// </summary>
        /// <param name="category">category</param>
        /// <returns>int</returns>
        private int CountDevicesByCategoryWithSubCat(string category)
        {
            try
            {
                // The two conditions never match the same device, so nothing is counted twice: for
                // "A" with devices "A", "A\B" and "A\B\C" the result is 1 + 2 = 3.
                var switches =
                    _switchListViewModels.Count(vm => vm.Category.Equals(category)) +
                    _switchListViewModels.Count(vm => vm.Category.StartsWith(category + "\\"));

                return switches;
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                return 0;
            }
        }
        /// <summary>
        /// SelectCategoryInDefaultCategory
        /// </summary>
        /// <param name="nodeAllDevices">nodeAllDevices</param>
        private void SelectCategoryInDefaultCategory(bool nodeAllDevices)
        {
            // Clears the selection in the user category tree first, so that only the default tree
            // holds a selected node afterwards.
            treeViewCategory.SelectedNode = null;

            treeViewDefaultCategory.Focus();

            // True selects the all-devices node and false selects the unassigned-devices node.
            treeViewDefaultCategory.SelectedNode = nodeAllDevices ? _treeNodeAllDevices : _treeNodeUnassignedDevices;

            UpdateLabelNumCheckSwitches();
        }
        /// <summary>
        /// SetCategoryFilterOrRemove
        /// </summary>
        /// <param name="category">category</param>
        /// <param name="remove">remove</param>
        private void SetCategoryFilterOrRemove(string category, bool remove = false)
        {
            try
            {
                // Removing drops the category column's filter entirely and then falls through to
                // the column resize and label update below.
                if (remove)
                {
                    radGridViewMain.Columns[ColumnCategoryName].FilterDescriptor = null;
                }
                else
                {
                    FilterDescriptor filterDescriptor = radGridViewMain.Columns[ColumnCategoryName].FilterDescriptor;
                    // When a descriptor already exists only its value is swapped and the method
                    // returns at once, so this path skips the column resize and the label update.
                    if (filterDescriptor != null)
                    {
                        filterDescriptor.Value = category;
                        return;
                    }
                    else
                    {
                        // A new descriptor filters the category column for exact equality with the
                        // category text.
                        filterDescriptor = new FilterDescriptor();
                        filterDescriptor.Operator = FilterOperator.IsEqualTo;
                        filterDescriptor.Value = category;
                        filterDescriptor.IsFilterEditor = true;
                        radGridViewMain.Columns[ColumnCategoryName].FilterDescriptor = filterDescriptor;
                    }

                }

                // Columns are resized only when the adjustColumnSizeOnCategoryChange setting is
                // on.
                if (NorvoNia.adjustColumnSizeOnCategoryChange)
                    radGridViewMain.AutoSizeGridViewColumns(true);

                UpdateLabelNumCheckSwitches();
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
            }
        }

        /// <summary>
        /// ShowStatusInStatusStrip
        /// </summary>
        /// <param name="forceGuiRefresh">forceGuiRefresh</param>
        /// <param name="showStatus">showStatus</param>
        /// <param name="statusText">statusText</param>
        /// <param name="showProgress">showProgress</param>
        /// <param name="progressMin">progressMin</param>
        /// <param name="progressMax">progressMax</param>
        /// <param name="progressCurrent">progressCurrent</param>
        private void ShowStatusInStatusStrip(bool showStatus, string statusText, bool showProgress, int progressMin, int progressMax, int progressCurrent, bool forceGuiRefresh)
        {
            // The call is marshalled to the UI thread, because the workers report from other
            // threads. Once the form is disposed or disposing, Invoke is skipped, since Invoke on
            // a disposed control throws.
            if (!IsDisposed && !Disposing && InvokeRequired)
            {
                // Re-enters this method on the UI thread with the same arguments and returns, so
                // the code below runs only on the thread that owns the controls.
                var d = new ShowStatusInStatusStripDelegate(ShowStatusInStatusStrip);
                Invoke(d, new object[] { showStatus, statusText, showProgress, progressMin, progressMax, progressCurrent, forceGuiRefresh });
                return;
            }

            toolStripStatusLabelStatus.Text = statusText;
            toolStripStatusLabelStatus.Visible = showStatus;

            toolStripProgressBarStatus.Visible = showProgress;
            // Minimum and Maximum are set before Value, so the new value is checked against the
            // new range; callers pass 0 to 100 with a percent from
            // CalcCurrentProgressBarStatusPercent.
            toolStripProgressBarStatus.Minimum = progressMin;
            toolStripProgressBarStatus.Maximum = progressMax;
            toolStripProgressBarStatus.Value = progressCurrent;

            // Refresh repaints the strip immediately instead of waiting for the next paint
            // message.
            if (forceGuiRefresh)
                toolStrip.Refresh();
        }
        /// <summary>
        /// CalcCurrentProgressBarStatusPercent
        /// </summary>
        /// <param name="currentValue">currentValue</param>
        /// <param name="maxProgress">maxProgress</param>
        /// <returns>int</returns>
        private int CalcCurrentProgressBarStatusPercent(int currentValue, int maxProgress)
        {
            int progressInPercent;

            try
            {
                // Rounds the fraction to whole percent: 1 of 3 gives 33.33 and so 33, 2 of 3 gives
                // 66.67 and so 67; a current value above the maximum is clamped to 100.
                progressInPercent = (int)Math.Round((currentValue / (double)maxProgress) * 100, 0);
                if (progressInPercent > 100)
                    progressInPercent = 100;
            }
            catch
            {
                // Any exception during the calculation yields 0 percent instead of propagating.
                progressInPercent = 0;
            }

            return progressInPercent;
        }

        /// <summary>
        /// GetLocalLogging
        /// </summary>
        private void GetLocalLogging()
        {
            // Follows the same sequence as the other checked-device handlers: front, change check,
            // busy check, then start the worker for local logging.
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;
                        
            if (!_interactSwitchBackgroundWorker.IsBusy)
                _interactSwitchBackgroundWorker.RunWorkerAsync(new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.GetLocalLogging));
            else
                common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
        }

        /// <summary>
        /// Delegates to GetLocalLogging, which holds the whole checked-devices sequence.
        /// </summary>
        private void readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetLocalLogging();
        }

        /// <summary>
        /// Same sequence as GetLocalLogging, but the worker is started with the script-file
        /// interaction type.
        /// </summary>
        private void readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            if (!_interactSwitchBackgroundWorker.IsBusy)
                _interactSwitchBackgroundWorker.RunWorkerAsync(new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.GetHTTPScriptLogging));
            else
                common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
        }

        /// <summary>
        /// Single selected device variant of local logging; like the CLI variant, it skips the
        /// front and change checks and passes a one-entry list keyed by IP.
        /// </summary>
        private void readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var sw = GetSwitchlistObjectFromSelectedSwitch();
            if (sw != null)
            {
                var list = new SortedList<string, RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject>(new common.IPComparerGeneric());
                list.Add(sw.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), sw);

                var args = new InteractSwitchBackgroundWorkerArguments(RalreTra.Controller.Enums.InteractSwitchType.GetLocalLogging);
                args.ActionList = list;
                args.UncheckSuccessful = true;

                if (!_interactSwitchBackgroundWorker.IsBusy)
                    _interactSwitchBackgroundWorker.RunWorkerAsync(args);
                else
                    common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        /// <summary>
        /// Single selected device variant of the script-file read, built the same way as the
        /// local-logging one.
        /// </summary>
        private void readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1_Click(object sender, EventArgs e)
        {
            var sw = GetSwitchlistObjectFromSelectedSwitch();
            if (sw != null)
            {
                var list = new SortedList<string, RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject>(new common.IPComparerGeneric());
                list.Add(sw.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), sw);

                var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.GetHTTPScriptLogging);
                args.ActionList = list;
                args.UncheckSuccessful = true;

                if (!_interactSwitchBackgroundWorker.IsBusy)
                    _interactSwitchBackgroundWorker.RunWorkerAsync(args);
                else
                    common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void buttonAdjustColumnSize_Click(object sender, EventArgs e)
        {
            radGridViewMain.AutoSizeGridViewColumns(true);
        }

        /// <summary>
        /// Both CSV MAC-address handlers pass false, false for the flags and differ only in the
        /// export type.
        /// </summary>
        private void createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            CreateInventoryList(ExportInventoryTypes.CSVMacNameLocationContact, false, false);
        }

        private void createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            CreateInventoryList(ExportInventoryTypes.CSVMacNameLocationContactDomain, false, false);
        }

        private void frenshManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void switchManagerNORVIDORToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.NEXMANV3ManualFrench);
        }

        /// <summary>
        /// clear the filter
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void toolStripButtonClearFilter_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // The category filter comes from the tree selection, so it is captured before Clear
            // and added back afterwards; only the user's own column filters are cleared. Only the
            // first matching descriptor is kept.
            var categoryFilter = radGridViewMain.FilterDescriptors.FirstOrDefault(f => f.PropertyName.Equals(ColumnCategoryName));

            radGridViewMain.FilterDescriptors.Clear();

            if (categoryFilter != null)
            {
                radGridViewMain.FilterDescriptors.Add(categoryFilter);
            }

            UpdateLabelNumCheckSwitches();
        }

        private void updateFirmwareOfCheckDevicestestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // With no checked device nothing is disabled and no update object is created.
            if (CheckedSwitchesCount == 0)
            {
                common.MessageBoxes.ShowInfo(Resources.mbtNoDeviceChecked);
                return;
            }

            // An unregistered copy may update at most 5 devices; the same 5 is formatted into the
            // message.
            if (!_isRegisteredVersion && CheckedSwitchesCount > 5)
            {
                common.MessageBoxes.ShowInfo(string.Format(Resources.mbtEvaluationOnlyXDeviceUpdateFirmware, 5));
                return;
            }

            // Locks out every single-row action and every simultaneous action, leaving only the
            // stop-update item enabled while the update runs.
            EnableSingleGridActions(false);
            EnableSimultaneousGridActions(false, true, false, false);

            // Takes the checked devices at this moment; checking or unchecking rows later does not
            // change the set being updated.
            var switchlistViewModels = _switchListViewModels.Where(vm => vm.Check).ToList();

            _currentDevice = 0;
            _checkedCount = switchlistViewModels.Count;
            ShowStatusInStatusStrip(true,
                                    string.Format(ResourcesGlobal.Writing_Device, _currentDevice.ToString(), _checkedCount.ToString()),
                                    true, 0, 100,
                                    CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount), true);

            // FirmwareUpdate gets the device list and two callbacks, UpdateViewModelInGrid for row
            // changes and ReportStatusToProgressBar for progress; _dateTimeSchedule is passed by
            // reference.
            _firmwareUpdate = new FirmwareUpdate(switchlistViewModels, NorvoNia, ref _dateTimeSchedule, UpdateViewModelInGrid, ReportStatusToProgressBar);

            // The handlers run in subscription order and undo the setup above: menus back on,
            // status strip hidden, label recounted, progress column fitted, selection cleared. The
            // helpers shown here marshal themselves to the UI thread, so the event may be raised
            // from any thread.
            _firmwareUpdate.UpdatesFinished += (o, args) => EnableSimultaneousGridActions(true, false, false, false);
            _firmwareUpdate.UpdatesFinished += (o, args) => EnableSingleGridActions(true);
            _firmwareUpdate.UpdatesFinished += (o, args) => ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);
            _firmwareUpdate.UpdatesFinished += (o, args) => UpdateLabelNumCheckSwitches();
            _firmwareUpdate.UpdatesFinished += (o, args) => FitFirmwareProgressColumn();
            _firmwareUpdate.UpdatesFinished += (o, args) => ClearRadGridViewSelectionForCheckedColumnUpdate();

            // Resets the counters and replaces the status text with the finished-devices format at
            // 0 of N before the update starts.
            _currentDevice = 0;
            _checkedCount = switchlistViewModels.Count;
            ShowStatusInStatusStrip(true,
                                    string.Format(ResourcesGlobal.Finished_Devices, _currentDevice.ToString(), _checkedCount.ToString()),
                                    true, 0, 100,
                                    CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount), true);

            // Blanks the progress text of the checked rows so results of an earlier run do not mix
            // with this one.
            ClearFirmwareUpdateColumnOfCheckedDevices();

            // The progress column is shown and pinned left, and the credentials are copied, only
            // when Start returns true.
            if (_firmwareUpdate.Start())
            {
                var gridViewColumn = radGridViewMain.Columns["columnFirmwareProgress"];
                gridViewColumn.IsVisible = true;
                gridViewColumn.PinPosition = PinnedColumnPosition.Left;

                // Stores the user name and password used by this update in NorvoNia.
                NorvoNia.username = _firmwareUpdate.UserName;
                NorvoNia.password = _firmwareUpdate.Password;
            }
        }

        private void FitFirmwareProgressColumn()
        {
            // Marshals to the UI thread because UpdatesFinished can call this from the update's
            // thread.
            if (!IsDisposed && !Disposing && InvokeRequired)
            {
                Invoke((MethodInvoker)(() => FitFirmwareProgressColumn()));
                return;
            }

            radGridViewMain.Columns["columnFirmwareProgress"].BestFit();
        }

        /// <summary>
        /// Callback that FirmwareUpdate uses to push a changed row; it marshals to the UI thread
        /// and logs any grid error instead of throwing it back into the update code.
        /// </summary>
        private void UpdateViewModelInGrid(SwitchListViewModel vm)
        {
            if (!IsDisposed && !Disposing && InvokeRequired)
            {
                Invoke((MethodInvoker)(() => UpdateViewModelInGrid(vm)));
                return;
            }

            try
            {
                UpdateSwitchListViewModelInGrid(vm);
            }
            catch (Exception ex)
            {
                _logger.Error("[Main]UpdateViewModelInGrid failed.\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}", ex.Message, ex.Source, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets up the firmware progress column hidden until an update starts, pinned left, 375
        /// wide with a minimum of 250, and best-fitted on the filter cells.
        /// </summary>
        private void InitializeFirmwareUpdateColumn()
        {
            var gridViewColumn = radGridViewMain.Columns["columnFirmwareProgress"];

            gridViewColumn.IsVisible = false;
            gridViewColumn.IsPinned = true;
            gridViewColumn.PinPosition = PinnedColumnPosition.Left;
            gridViewColumn.Width = 375;
            gridViewColumn.MinWidth = 250;
            gridViewColumn.AutoSizeMode = BestFitColumnMode.FilterCells;
            gridViewColumn.WrapText = false;
        }

        /// <summary>
        /// Allows controls that can be used in parallel.
        /// </summary>
        /// <param name="enabled">enabled</param>
        /// <param name="stopUpdateEnabled">stopUpdateEnabled</param>
        /// <param name="stopSCPEnabled">stopSCPEnabled</param>
        /// <param name="stopSCPFileTranserEnabled">stopSCPFileTranserEnabled</param>
        private void EnableSimultaneousGridActions(bool enabled, bool stopUpdateEnabled, bool stopSCPEnabled, bool stopSCPFileTranserEnabled)
        {
            // Marshalled because the UpdatesFinished handlers call this from the update's thread.
            if (!IsDisposed && !Disposing && InvokeRequired)
            {
                Invoke((MethodInvoker)(() => EnableSimultaneousGridActions(enabled, stopUpdateEnabled, stopSCPEnabled, stopSCPFileTranserEnabled)));
                return;
            }

            // One enabled flag drives the start items, while each stop item has its own flag, so a
            // running job can leave only its own stop command enabled.
            toolStripMenuItem5.Enabled = enabled;
            toolStripMenuItem6.Enabled = enabled;
            updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem.Enabled = enabled;
            updateFirmwareOfCheckDevicestestToolStripMenuItem.Enabled = enabled;
            updateFirmwareToolStripMenuItem.Enabled = enabled;
            copyTemplatesToolStripMenuItem.Enabled = enabled;
            stopCopyTemplatesToolStripMenuItem.Enabled = stopSCPFileTranserEnabled;
            createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Enabled = enabled;
            createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem.Enabled = enabled;
            createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Enabled = enabled;

            createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem.Enabled = enabled;
            createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem.Enabled = enabled;
            createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem.Enabled = enabled;
            createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem.Enabled = enabled;

            stopFirmwareUpdateToolStripMenuItem.Enabled = stopUpdateEnabled;
            // This status label is hidden on every call, whatever the arguments.
            toolStripStatusLabel1.Visible = false;
            // Reading items for configuration need the saveConfigFiles setting as well as the
            // enabled flag, so they stay off while that setting is false.
            readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;

            readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Enabled = enabled;
            readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;

            stopSimultaneousReadingToolStripMenuItem.Enabled = stopSCPEnabled;
        }

        /// <summary>
        /// Disables grid actions that can not applied to more than one row simultaneously.
        /// </summary>
        /// <param name="enabled">enabled</param>
        private void EnableSingleGridActions(bool enabled)
        {
            // Marshalled for the same reason as EnableSimultaneousGridActions.
            if (!IsDisposed && !Disposing && InvokeRequired)
            {
                Invoke((MethodInvoker)(() => EnableSingleGridActions(enabled)));
                return;
            }

            readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1.Enabled = NorvoNia.saveConfigFiles && enabled;
            readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;

            readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;

            readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Enabled = enabled;
            toolStripMenuItem4.Enabled = enabled;
            // These two items and the SNTP firmware item are also set by
            // EnableSimultaneousGridActions, so whichever of the two methods runs last decides
            // their state.
            toolStripMenuItem5.Enabled = enabled;
            toolStripMenuItem6.Enabled = enabled;
            updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem.Enabled = enabled;
            autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem.Enabled = enabled;
            copyMasterToCheckedSwitchesToolStripMenuItem.Enabled = enabled;
            copyMasterToCheckedSwitchedScheduledToolStripMenuItem.Enabled = enabled;
            readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;
            readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles && enabled;

            // Records that a single-row action is running whenever these items are disabled, and
            // clears the record when they are enabled.
            _singleGridActionRunning = !enabled;
        }

        private void stopFirmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // After stopping, it runs the same cleanup as the UpdatesFinished handlers, directly
            // on the UI thread.
            _firmwareUpdate.Stop();

            EnableSimultaneousGridActions(true, false, false, false);
            EnableSingleGridActions(true);
            UpdateLabelNumCheckSwitches();
            ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);
            FitFirmwareProgressColumn();
            ClearRadGridViewSelectionForCheckedColumnUpdate();
        }

        private void clearFirmwareUpdateColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearFirmwareUpdateColumnOfCheckedDevices();
        }

        /// <summary>
        /// Only checked rows are touched; each gets an empty progress text, which is pushed into
        /// its grid row at once.
        /// </summary>
        private void ClearFirmwareUpdateColumnOfCheckedDevices()
        {
            BringDeviceListToFront();

            foreach (var vm in _switchListViewModels.Where(vm => vm.Check))
            {
                vm.FirmwareUpdate = string.Empty;
                UpdateSwitchListViewModelInGrid(vm);
            }
        }

        private void toolStripButtonEnableDisableGridFilter_Toggle(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // Flips the stored setting first and then applies it, so the grid and the setting stay
            // in step.
            NorvoNia.enableGridFilters = !NorvoNia.enableGridFilters;

            EnableGridFiltering(NorvoNia.enableGridFilters);
        }

        private void EnableGridFiltering(bool enabled)
        {
            // Shows only the toolbar button and menu item that make sense: the enable entries
            // while filtering is off and the disable entries while it is on.
            radGridViewMain.ShowFilteringRow = enabled;

            toolStripButtonEnableGridFilter.Visible = !enabled;
            toolStripButtonDisableGridFilter.Visible = enabled;

            enableCustomFiltersToolStripMenuItem.Visible = !enabled;
            disableCustomFiltersToolStripMenuItem.Visible = enabled;
        }

        private void toolStripButtonEnableDisableGridSearch_Toggle(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // Flips the stored search setting and hands the new value to EnableGridSearch.
            NorvoNia.enableGridSearch = !NorvoNia.enableGridSearch;

            EnableGridSearch(NorvoNia.enableGridSearch);
        }

        private void EnableGridSearch(bool enabled)
        {
        }

        /// <summary>
        /// This event handler is called when the user wants to lock/unlock the treeview as drag/drop target.
        /// This prevents unwanted and hard to trace dragndrop actions.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnLockTreeView_Click(object sender, EventArgs e)
        {
            // Each click flips the lock; the icon shows the new state, and drag and drop on the
            // category tree is allowed only while it is unlocked.
            _lockTreeView = !_lockTreeView;

            if (_lockTreeView)
            {
                btnLockTreeView.BackgroundImage = Properties.Resources.Lock2;
            }
            else
            {
                btnLockTreeView.BackgroundImage = Properties.Resources.Unlock2;
            }

            treeViewCategory.AllowDragDrop = !_lockTreeView;
        }
    }
}
