/*
 * Implements the device-list actions behind the main window's menus and context menus: removing
 * devices, starting firmware updates, counter resets and CLI reads, copying addresses to the
 * clipboard, toggling maintenance mode, loading a device list and building IP ranges to discover.
 * Most actions first call BringDeviceListToFront and CheckHasSwitchlistChanged, then either act on
 * the grid's view models directly or hand an InteractSwitchBackgroundWorkerArguments to the shared
 * _interactSwitchBackgroundWorker, which accepts only one job at a time. Client-server mode sends
 * changes through the locator's view models, while classic mode edits _switchListViewModels, the
 * category tree and local files. The _changingSwitchList flag is raised while the list is rebuilt,
 * and the alarm-icon worker stops its tree walk whenever it sees the flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.IO;
using NORVIDOR.utils;

using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using Resources = RalreTra.Controller.Resources;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Model;

using GalaSoft.MvvmLight.Messaging;
using ClientServerClasses = RalreTra.Controller.Classes;
using ControllerUtils = RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region MenuItems

        /// <summary>
        /// Removes checked devices, or with removeUnknown every device whose QuestionmarkFilled is
        /// true, after a permission check and a confirmation. deleteDB also deletes the device's
        /// database file and history files in classic mode, or calls the delete-switches command in
        /// client-server mode.
        /// </summary>
        private void RemoveSwitches(bool deleteDB, bool removeUnknown)
        {
            BringDeviceListToFront();

            // In client-server mode only an admin user may remove devices. Classic mode skips this
            // check.
            if (Globals.ClientServer && !Locator.LoginViewModel.CurrentUserIsAdmin)
            {
                MessageBoxes.ShowError("Access denied for user!");
                return;
            }

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            // The checked count matters only for removing checked devices. Removing unknown
            // devices ignores check marks, so it may go on with nothing checked.
            if (CheckedSwitchesCount == 0 && !removeUnknown)
            {
                MessageBoxes.ShowInfo(Resources.ResourcesMessageBox.mbtNoDeviceChecked);
                return;
            }

            if (!removeUnknown)
            {
                var message = deleteDB
                    ? Resources.ResourcesMessageBox.mbtRemoveCheckedDeviceAndDeleteDb
                    : Resources.ResourcesMessageBox.mbtRemoveCheckedDevice;
                if (MessageBoxes.ShowQuestion(String.Format(message, CheckedSwitchesCount)) == DialogResult.No) return;
            }
            else if (MessageBoxes.ShowQuestion(Resources.ResourcesMessageBox.mbtRemoveAllDevices) == DialogResult.No)
            {
                return;
            }

            List<SwitchListViewModel> removedSwitchs = new List<SwitchListViewModel>();
            foreach (var switchlistObject in _switchListViewModels)
            {
                // && binds tighter than ||, so this reads (checked and not removeUnknown) or
                // (removeUnknown and question mark set).
                if (switchlistObject.Check == true && !removeUnknown || removeUnknown && switchlistObject.SwitchlistObject.QuestionmarkFilled == true)
                {
                    // Database delete process                    
                    if (!Globals.ClientServer & deleteDB)
                    {
                        try
                        {
                            string filename = string.Format(@"{0}{1}.dat",
                                NorvoNia.dbPath,
                                switchlistObject.SwitchlistObject
                                            .IPAddressVX(NorvoNia.managerInternetProtocolVersion)
                                            .ToString().Replace(".", "_").Replace(":", "_"));
                            if (File.Exists(filename))
                            {
                                File.Delete(filename);
                            }

                            FileInfo fi = new FileInfo(filename);
                            String dir = fi.DirectoryName + @"\";
                            // Strips the directory and extension and appends a dash, so
                            // 10_0_0_5.dat gives the prefix 10_0_0_5- for matching this device's
                            // history files.
                            String filenameWPath = filename.Replace(dir, "").Replace(".dat", "") + @"-";
                            dir += @"history\";
                            // Creates the history folder if it is missing, so Directory.GetFiles
                            // below does not fail on a path that does not exist.
                            FileUtils.CreatePaths(new[] { dir });

                            String[] files = Directory.GetFiles(dir, filenameWPath + "*.*");
                            foreach (var file in files)
                            {
                                File.Delete(file);
                            }                            
                        }
                        catch
                        {
                        }
                    }
                    removedSwitchs.Add(switchlistObject);
                }
            }

            // Raised before the list changes so the alarm-icon tree walk stops partway. The
            // finally block lowers it again even if removal throws.
            _changingSwitchList = true;
            try
            {
                if (removedSwitchs.Any())
                {
                    // In client-server mode nothing is removed from the local grid here; the
                    // database management view model receives the plain SwitchlistObjects instead.
                    if (Globals.ClientServer)
                    {
                        var switches =
                            removedSwitchs.Select(
                                switchListViewModel => switchListViewModel.SwitchlistObject).ToList();
                        if (deleteDB)
                        {
                            Locator.DatabaseManagmentViewModel.DoDeleteSelectedSwitches(switches);
                        }
                        else
                        {
                            Locator.DatabaseManagmentViewModel.DoRemoveFromDeviceList(switches);
                        }
                    }
                    else
                    {
                        // BeginUpdate/EndUpdate wrap the removals so the grid redraws once and not
                        // once per removed row.
                        radGridViewMain.BeginUpdate();

                        foreach (var switchListViewModel in removedSwitchs)
                        {
                            _switchListViewModels.Remove(switchListViewModel);
                        }

                        radGridViewMain.EndUpdate();
                    }
                }
                _changingSwitchList = false;

                _gridHasChanges = true;
                // Category counters are kept locally only in classic mode.
                if (!Globals.ClientServer)
                {
                    // update category counters
                    UpdateTreeviewWithCounters(treeViewCategory.Nodes);
                    UpdateDefaultCategoryCounters();
                }
            }
            finally
            {
                _changingSwitchList = false;
                UpdateLabelNumCheckSwitches();
            }
        }

        private void removeCheckedSwitchesFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes checked devices from the list only, keeping their database files.
            RemoveSwitches(false, false);
        }

        private void removeCheckedSwitchesFromListAndDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes checked devices and deletes their stored data as well.
            RemoveSwitches(true, false);
        }

        private void removeUnknownSwitchesFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSwitches(false, false);
        }

        private void removeUnknownDevicesFromDeviceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every device with QuestionmarkFilled set, no matter which devices are
            // checked.
            RemoveSwitches(false, true);
        }

        #endregion
        #region Firmware
        /// <summary>
        /// Starts the NullCounter job on the shared background worker, or warns if another job is
        /// still running.
        /// </summary>
        private void resetStatisticCountersOfCheckedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.NullCounter);
                _interactSwitchBackgroundWorker.RunWorkerAsync(args);
            }
            else
            {
                MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        /// <summary>
        /// Passes a null action list, so no explicit device list is set on the worker arguments.
        /// </summary>
        private void UpdateFirmwareOfCheckedSwitches(bool useScheduler)
        {
            UpdateFirmwareOfCheckedSwitches(useScheduler, null);
        }

        /// <summary>
        /// Asks for a firmware image, then starts the UploadFirmware job. Returns early if the
        /// device list has unsaved changes or the dialog is cancelled.
        /// </summary>
        private void UpdateFirmwareOfCheckedSwitches(bool useScheduler, SortedList<string, SwitchlistObject> actionList)
        {
            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            var dialog = new OpenFileDialog
            {
                Title = "Select firmware imagefile",
                InitialDirectory = NorvoNia.firmwarePath,
                Filter = "firmware files (*.bin;*.img;*.swu)|*.bin;*.img;*.swu|All files (*.*)|*.*",
            };
            if (dialog.ShowDialog() == DialogResult.Cancel) return;

            // The file name and scheduler flag go into fields, not into the worker arguments, so
            // they are set before the busy check. If a job is already running they are overwritten
            // anyway.
            _firmwareFilename = dialog.FileName;
            _useScheduler = useScheduler;
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.UploadFirmware);
                args.ActionList = actionList;
                _interactSwitchBackgroundWorker.RunWorkerAsync(args);
            }
            else
            {
                MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void updateFirmwareOfCheckedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // Clears any device-time schedule string left from an earlier scheduled update, so
            // this runs as an immediate update.
            _updatetime = null;
            UpdateFirmwareOfCheckedSwitches(false);
        }

        /// <summary>
        /// Schedules the update on the manager side: the chosen time goes into _dateTimeSchedule,
        /// useScheduler is true and _updatetime stays null.
        /// </summary>
        private void updateFirmwareOfCheckedSwitchesScheduledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            _updatetime = null;
            ScheduleTime dlg = new ScheduleTime();
            dlg.Headline = "Update Firmware by Manager";
            // The dialog opens preset to the current time. _dateTimeSchedule keeps that value
            // unless the user confirms with OK.
            _dateTimeSchedule = DateTime.Now;
            dlg.ScheduledDateTime = _dateTimeSchedule;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _dateTimeSchedule = dlg.ScheduledDateTime;
                UpdateFirmwareOfCheckedSwitches(true);
            }
        }

        /// <summary>
        /// Schedules the update on the device's time client: the time is encoded into _updatetime
        /// and the upload itself runs without the manager scheduler.
        /// </summary>
        private void updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            // Device-side scheduling is refused in the UDP/TFTP-only, SNMPv3-only and
            // UDP/TFTP-then-SNMPv3 access modes. The check comes before the unsaved-changes check.
            if (NorvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly ||
                NorvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.Snmpv3Only ||
                NorvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3)
            {
                MessageBoxes.ShowInfo(Resources.ResourcesMessageBox.mbtErrorTimeScheduleNotPossible);
                return;
            }

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            _updatetime = null;
            ScheduleTime dlg = new ScheduleTime();
            dlg.Headline = "Update Firmware by Device time client";
            _dateTimeSchedule = DateTime.Now;
            dlg.ScheduledDateTime = _dateTimeSchedule;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _dateTimeSchedule = dlg.ScheduledDateTime;
                // Builds a yyyyMMdd_HHmm string: year as is, then month, day, hour and minute each
                // padded to two digits, with an underscore between date and time.
                _updatetime = dlg.ScheduledDateTime.Year.ToString() +
                              dlg.ScheduledDateTime.Month.ToString("00") +
                              dlg.ScheduledDateTime.Day.ToString("00") + "_" +
                              dlg.ScheduledDateTime.Hour.ToString("00") +
                              dlg.ScheduledDateTime.Minute.ToString("00");

                UpdateFirmwareOfCheckedSwitches(false);
            }
        }

        /// <summary>
        /// Updates only the first selected row, even when several rows are selected, because the
        /// confirmation text names just that one device.
        /// </summary>
        private void updateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _updatetime = null;

            var selectedSwitches = RadGridViewHelper.GetSelectedSwitchlistObjectsFromGrid(radGridViewMain);
            if (selectedSwitches != null && selectedSwitches.Any())
            {
                var selectedSwitch = selectedSwitches.First();
                
                if (MessageBoxes.ShowQuestion(
                    string.Format(Resources.ResourcesMessageBox.mbtUpdateSelectedDevices, selectedSwitch.SwitchName,
                        selectedSwitch.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString())) == DialogResult.Yes)
                {
                    // The action list is keyed by the IP text in the manager's protocol version
                    // and ordered by IPComparerGeneric. Here it holds exactly one entry.
                    var actionList = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());
                    actionList.Add(selectedSwitch.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), selectedSwitch);

                    UpdateFirmwareOfCheckedSwitches(false, actionList);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads the CLI configuration of the single selected device through the background worker.
        /// UncheckSuccessful is set on the arguments.
        /// </summary>
        private void readCLIConfigFromDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedSwitch = GetSwitchlistObjectFromSelectedSwitch();
            if (selectedSwitch != null)
            {
                var actionList = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());
                actionList.Add(selectedSwitch.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), selectedSwitch);

                var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.ReadCli);
                args.UncheckSuccessful = true;
                args.ActionList = actionList;
                if (!_interactSwitchBackgroundWorker.IsBusy)
                {
                    _interactSwitchBackgroundWorker.RunWorkerAsync(args);
                }
                else
                {
                    MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
                }

            }
        }

        /// <summary>
        /// Opens the locally stored CLI configuration file for the selected device. The file name
        /// comes from FileUtils from the device IP, and no device is contacted.
        /// </summary>
        private void readCLIConfigFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedSwitch = GetSwitchlistObjectFromSelectedSwitch();
            if (selectedSwitch != null)
            {
                var ip = selectedSwitch.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString();
                var filenameConfigCli = FileUtils.GetCLIConfigFilename(ip, NorvoNia);
                Execute.StartNotepadOrLogwindowViaFilename(filenameConfigCli, ref _norvoNia, "CLI Config");
            }
        }

        /// <summary>
        /// Opens the local log window modally for the selected device.
        /// </summary>
        private void showLocalLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedSwitch = GetSwitchlistObjectFromSelectedSwitch();
            if (selectedSwitch != null)
            {
                var frm = new NORVIDOR.gui.Editor.subs.LocalLog(selectedSwitch, ref _norvoNia);
                frm.ShowDialog();
            }
        }
#region Clipboard

        /// <summary>
        /// Copies the IP only when exactly one row is selected; with zero or several rows it does
        /// nothing.
        /// </summary>
        private void copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedSwitches = RadGridViewHelper.GetSelectedSwitchlistObjectsFromGrid(radGridViewMain);
            if (selectedSwitches == null || selectedSwitches.Count != 1)
            {
                return;
            }
            
            Clipboard.SetDataObject(selectedSwitches[0].IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), true);
        }

        /// <summary>
        /// Copies the MAC in its stored colon form, after GetSelectedSwitchMacAddress strips the
        /// suffix. Values that fail IsMacAddress are not copied.
        /// </summary>
        private void copyMacAddressMenuItem_Click(object sender, EventArgs e)
        {
            var mac = GetSelectedSwitchMacAddress();
            if (string.IsNullOrEmpty(mac)) return;
            if (!ControllerUtils.Checks.IsMacAddress(mac)) return;
            Clipboard.SetDataObject(mac, true);
        }

        private void copyMacAddressMenuItem1_Click(object sender, EventArgs e)
        {
            var mac = GetSelectedSwitchMacAddress();
            if (string.IsNullOrEmpty(mac)) return;
            if (!ControllerUtils.Checks.IsMacAddress(mac)) return;
            // The converter's output is split into three blocks of four characters. For a
            // 12-character result such as 001122334455 the clipboard gets 0011.2233.4455.
            var macWithoutColon = ControllerUtils.Converter.MacAddrWithoutColon(mac);

            Clipboard.SetDataObject(string.Format("{0}.{1}.{2}", 
                macWithoutColon.Substring(0, 4), macWithoutColon.Substring(4, 4), macWithoutColon.Substring(8, 4)), true);
        }
        
        private void copyMacAddressMenuItem2_Click(object sender, EventArgs e)
        {
            var mac = GetSelectedSwitchMacAddress();
            if (string.IsNullOrEmpty(mac)) return;
            if (!ControllerUtils.Checks.IsMacAddress(mac)) return;
            // Copies the MAC with its colons removed.
            Clipboard.SetDataObject(ControllerUtils.Converter.MacAddrWithoutColon(mac), true);
        }
                
        /// <summary>
        /// Returns null unless exactly one row is selected and it has a MAC address. A ":MC" marker
        /// is removed before the value is returned.
        /// </summary>
        private string GetSelectedSwitchMacAddress()
        {
            var selSw = RadGridViewHelper.GetSelectedSwitchlistObjectsFromGrid(radGridViewMain);
            if (selSw == null || selSw.Count != 1 || string.IsNullOrEmpty(selSw[0].MacAddress)) return null;
            return selSw[0].MacAddress.Replace(":MC", "");
        }

#endregion

        /// <summary>
        /// Jumps the category view to the category of the single selected device. Classic mode
        /// selects the tree node by its path string.
        /// </summary>
        private void DeviceCategoryToolStripMenuItemClick(object sender, EventArgs e)
        {
            var selectedSwitches = RadGridViewHelper.GetSelectedSwitchlistObjectsFromGrid(radGridViewMain);
            if (selectedSwitches == null || selectedSwitches.Count != 1)
            {
                return;
            }

            // Classic Mode?
            if (!Globals.ClientServer)
            {
                SelectCategoryInTreeView(selectedSwitches[0].Category, true);
            }
            else
            {
                try
                {
                    // Looks up the device entry for the current device list and takes the category
                    // of its first assignment. If any step yields null, the exception is swallowed
                    // and the selection stays as it was.
                    ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedCategory =
                        ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedUserSwitchList.FindCategoryRecusively(
                            c =>
                                c.Id ==
                                selectedSwitches[0].Devices.FirstOrDefault(d => d.SwitchListId == _appState.CurrentDeviceListId)
                                    .AssignedToCategories
                                    .FirstOrDefault()
                                    .CategoryId
                            );
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Toggles maintenance mode for all selected rows together. If all of them are already in
        /// maintenance, all are switched off; otherwise all are switched on. For example, with
        /// three rows of which two are on, b is false and all three become on.
        /// </summary>
        private void SetMaintainanceModeToolStripMenuItemClick(object sender, EventArgs e)
        {
            var selectedSwitchListViewModel = RadGridViewHelper.GetSelectedViewModelsFromGrid(radGridViewMain);
            if (selectedSwitchListViewModel == null || selectedSwitchListViewModel.Count == 0)
                return;

            var b = selectedSwitchListViewModel.All(sw => sw.MaintenanceMode);

            if (Globals.ClientServer)
            {
                foreach (var vm in selectedSwitchListViewModel)
                {
                    vm.MaintenanceMode = !b;
                    UpdateSwitchListViewModelInGrid(vm);
                    // In client-server mode each change is published as a Modified event for the
                    // view model's first Device. Afterwards every category of the current list
                    // recalculates its fields.
                    Messenger.Default.Send(new DomainChangedEvent<Device>(DeviceState.Modified,
                        vm.SwitchlistObject.Devices.FirstOrDefault()));
                }
                
                foreach (var category in ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedUserSwitchList.Categories)
                {
                    category.RecalculateFields();
                }

            }
            else
            {
                foreach (var vm in selectedSwitchListViewModel)
                {
                    vm.MaintenanceMode = !b;
                    UpdateSwitchListViewModelInGrid(vm);
                }
            }
            // Marks the grid as changed in both modes.
            _gridHasChanges = true;
            
        }

        /// <summary>
        /// Loads a device list file in classic mode only. This method parses the file and rebuilds
        /// the category tree, then hands the switches to the load background worker, which fills
        /// the grid.
        /// </summary>
        private void LoadSwitchlist(string filename)
        {
            if (Globals.ClientServer)
            {
                return;
            }

            if (_loadSwitchlistBackgroundWorker.IsBusy)
            {
                MessageBoxes.ShowInfo(Resources.ResourcesMessageBox.mbtCurrentlyLoadingSwitchlist);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // Stops any running ping job before the list is replaced.
            CancelPingSwitchlistBackgroundWorker();

            // Raised before the tree is cleared so the alarm-icon walk stops. It is lowered here
            // only on failure; a successful start leaves it raised.
            _changingSwitchList = true;

            // Passes -1 to Switchlist for a registered install and 5 otherwise.
            var maxSwNum = _isRegisteredVersion ? -1 : 5;
            Switchlist switchlist;
            try
            {
                radGridViewMain.FilterDescriptors.Clear();

                treeViewCategory.BeginUpdate();
                treeViewCategory.Nodes.Clear();

                // The Switchlist constructor parses the file and fills treeViewCategory, which was
                // cleared just above.
                switchlist = new Switchlist(filename, maxSwNum, treeViewCategory, NorvoNia);

                // Whether the parse changed the categories decides if the grid starts out with
                // unsaved changes.
                _gridHasChanges = switchlist.MadeChangesToCategories;

                if (!_isRegisteredVersion && switchlist.NumDevices > 5)
                {
                    // Evaluation version
                    MessageBoxes.ShowInfo(string.Format(Resources.ResourcesMessageBox.mbtEvaluationOnlyXDeviceLoad, 5));
                }

            }
            catch (Exception ex)
            {
                // On a parse failure the error is logged, the cursor is restored, the flag is
                // lowered and the method returns before the old view models are cleared.
                TraceHelper.Write(ex);
                _logger.Error("[Main]Load Switchlist failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                Cursor = Cursors.Default;
                MessageBoxes.ShowWarning(string.Format(Resources.ResourcesMessageBox.mbtErrorWrongDeviceList, Resources.Resources.ToolName));
                _changingSwitchList = false;
                return;
            }

            // Store expandable categories
            var hashtableExpandedCategories = new Hashtable();
            // Collects tree node paths into a hashtable, which is passed to the load worker
            // together with the switches.
            _treeViewHelper.GetTreeNodeFullpathList(treeViewCategory.Nodes, hashtableExpandedCategories);

            _onlineStatusAllDevices.Clear();
            _switchListViewModels.Clear();

            // The grid stays disabled while the worker fills it.
            radGridViewMain.Enabled = false;

            _loadSwitchlistBackgroundWorker.RunWorkerAsync(new LoadSwitchlistBackgroundWorkerArguments(switchlist.Switches, hashtableExpandedCategories));
        }

        /// <summary>
        /// Adds one entry per IPv4 address from startIP to stopIP inclusive into rangeList, keyed
        /// by its dotted text. Both bounds are numbers in host order.
        /// </summary>
        public void GetIPv4Addr2Discover(uint startIP, uint stopIP, bool skipInList, ref SortedList<string, SwitchlistObject> rangeList)
        {
            byte[] addrBytes;
            var sbIPAddress = new StringBuilder(15);

            for (var p = startIP; p <= stopIP; p++)
            {
                var addr = new IPAddress(p);
                // GetAddressBytes returns the lowest byte first for this constructor, so the loop
                // reads from the last byte back. 0xC0A80001 gives bytes 1,0,168,192 and the text
                // 192.168.0.1.
                addrBytes = addr.GetAddressBytes();
                sbIPAddress.Remove(0, sbIPAddress.Length);

                var isIp = true;
                for (var i = addrBytes.Length - 1; i >= 0; i--)
                {
                    if (i > 0)
                    {
                        sbIPAddress.Append(addrBytes[i] + ".");
                    }
                    else
                    {
                        if (addrBytes[i] < 0 || addrBytes[i] > 255)
                        {
                            isIp = false;
                        }
                        sbIPAddress.Append(addrBytes[i]);
                    }
                }

                if (isIp)
                {
                    // With skipInList, addresses already in the list are left out unless that
                    // entry has QuestionmarkFilled set. SortedList.Add throws if the key is
                    // already in rangeList.
                    if (!skipInList || !SwitchListSorted.ContainsKey(sbIPAddress.ToString()) || SwitchListSorted[sbIPAddress.ToString()].QuestionmarkFilled)
                    {
                        rangeList.Add(sbIPAddress.ToString(),
                                      new SwitchlistObject(IPAddress.Parse(sbIPAddress.ToString())));
                    }
                }
            }
        }

        /// <summary>
        /// Same job for any address family, using the helper's generated range strings. Unlike the
        /// IPv4 version, an entry already in the list is skipped even when it is marked unknown.
        /// </summary>
        public void GetIPAddr2Discover(IPAddress startIP, IPAddress stopIP, bool skipInList,
                                       ref SortedList<string, SwitchlistObject> rangeList)
        {
            var ranges = ClientServerClasses.IpAddressHelper.GenerateIpRange(startIP, stopIP);
            foreach (var ipAddress in ranges)
            {
                if (!skipInList || !SwitchListSorted.ContainsKey(ipAddress))
                {
                    rangeList.Add(ipAddress, new SwitchlistObject(IPAddress.Parse(ipAddress)));
                }
            }
        }

        /// <summary>
        /// Clears the category of every checked device that has one, then refreshes the grid filter
        /// and the tree counters.
        /// </summary>
        private void removeCheckedDevicesFromCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();

            radGridViewMain.BeginUpdate();
            try
            {
                foreach (var switchlistObject in _switchListViewModels.Where(vm => vm.Check && !String.IsNullOrEmpty(vm.Category)))
                {
                    switchlistObject.Category = string.Empty;
                }

                // When a real category node is selected, its column filter is dropped and the node
                // selected again, so the grid matches the new assignments. The All and Unassigned
                // nodes need no refresh.
                if (_selectedTreeNode != _treeNodeAllDevices && _selectedTreeNode != _treeNodeUnassignedDevices)
                {
                    radGridViewMain.Columns[ColumnCategoryName].FilterDescriptor = null;
                    SelectCategoryInTreeView(_selectedTreeNode.FullPath, false);
                }
            }
            finally
            {
                radGridViewMain.EndUpdate();
            }

            // update category counters
            UpdateTreeviewWithCounters(treeViewCategory.Nodes);
            UpdateDefaultCategoryCounters();
        }

        /// <summary>
        /// Depth-first walk of the category tree. For each node it reports whether any device in
        /// that category or its subcategories has alarms. The walk stops as soon as the device list
        /// starts changing.
        /// </summary>
        private void RecursiveLoopAlarmIconTreview(BackgroundWorker worker, RadTreeNodeCollection treeNodes)
        {
            foreach (RadTreeNode treeNode in treeNodes)
            {
                if (_changingSwitchList) return;

                var category = _treeViewHelper.GetCategoryFullPathWithoutCounters(treeNode.FullPath);               
                bool haveAlarm = GetDevicesByCategoryWithSubCat(category).Any(c => c.HasAlarms);

                // The flag and node are passed as an object[] in the progress user state. The
                // progress handler unpacks them in this order.
                worker.ReportProgress(1, new object[] { haveAlarm, treeNode });
                RecursiveLoopAlarmIconTreview(worker, treeNode.Nodes);
            }
        }

        /// <summary>
        /// Repeats the full tree walk every two seconds until cancellation is requested. A failed
        /// pass is traced and the next pass still runs.
        /// </summary>
        private void BwAlarmIconTreeviewDoWork(object sender, DoWorkEventArgs e)
        {
            while (!bwAlarmIconTreeview.CancellationPending)
            {
                try
                {
                    RecursiveLoopAlarmIconTreview(bwAlarmIconTreeview, treeViewCategory.Nodes);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                }

                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Receives each result reported by the walk and sets the node's alarm image from the flag.
        /// </summary>
        private void BwAlarmIconTreeviewProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var obj = (object[])e.UserState;
            var haveAlarm = (bool)obj[0];
            var treeNode = (RadTreeNode)obj[1];
            SetAlarmImage(haveAlarm, treeNode);
        }
    }
}
