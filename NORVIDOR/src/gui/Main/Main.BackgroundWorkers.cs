/*
 * Runs the main window's long jobs off the UI thread: loading a device list into the grid,
 * importing a device list into the database in client-server mode, periodic auto-save, and
 * starting or stopping configuration saving through a WorkerThreadPool. Work done on worker
 * threads hands its results to the grid, tree views and status strip through Invoke-marshalled
 * methods such as LoadNewViewModelsToGrid and the completion handlers. Shared state includes
 * _switchListViewModels, the _changingSwitchList flag, _threadArray and the credentials written
 * into NorvoNia. InitializeBackgroundWorker must run before any of its workers is started, and
 * which workers it creates depends on Globals.ClientServer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using NLog;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel;
using SwitchListViewModel = NORVIDOR.common.SwitchListViewModel;
using RalreTra.Controller.Net;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Hauptfenster von NORVIDOR
    /// </summary>
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region Background workers


        /// <summary>
        /// The inventory-list and switch-interaction workers are created in both modes; the
        /// remaining workers depend on the mode, so in client-server mode the load and ping workers
        /// are not assigned here, and in standalone mode the import worker is not.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            _writeInventoryListWorker = new BackgroundWorker { WorkerReportsProgress = true };
            _writeInventoryListWorker.DoWork += WriteInventoryListWorkerOnDoWork;
            _writeInventoryListWorker.ProgressChanged += WriteInventoryListWorkerProgressChanged;
            _writeInventoryListWorker.RunWorkerCompleted += WriteInventoryListWorkerRunWorkerCompleted;

            _interactSwitchBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _interactSwitchBackgroundWorker.DoWork += InteractSwitchBackgroundWorkerOnDoWork;
            _interactSwitchBackgroundWorker.ProgressChanged += InteractSwitchBackgroundWorkerProgressChanged;
            _interactSwitchBackgroundWorker.RunWorkerCompleted += InteractSwitchBackgroundWorkerRunWorkerCompleted;

            if (Globals.ClientServer)
            {
                _importSwitchlistIntoDatabaseBackgroundWorker = new BackgroundWorker();
                _importSwitchlistIntoDatabaseBackgroundWorker.DoWork += ImportSwitchlistIntoDatabaseBackgroundWorkerOnDoWork;
                _importSwitchlistIntoDatabaseBackgroundWorker.RunWorkerCompleted += ImportSwitchlistIntoDatabaseBackgroundWorkerRunWorkerCompleted;
            }
            else
            {
                _loadSwitchlistBackgroundWorker = new BackgroundWorker();
                _loadSwitchlistBackgroundWorker.DoWork += LoadSwitchlistBackgroundWorkerOnDoWork;
                _loadSwitchlistBackgroundWorker.RunWorkerCompleted += LoadSwitchlistBackgroundWorkerRunWorkerCompleted;

                // Only DoWork is attached to the ping worker; it supports cancellation but has no
                // progress or completion handler.
                _pingSwitchlistControlWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
                _pingSwitchlistControlWorker.DoWork += PingSwitchlistControllWorkerDoWork;
            }
        }

        private void LoadSwitchlistBackgroundWorkerOnDoWork(object sender,
            DoWorkEventArgs doWorkEventArgs)
        {
            // A worker thread does not take the UI thread's culture, so the GUI language is set
            // here to keep resources and formatting on this thread consistent with the interface.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

            var loadSwitchlistBackgroundWorkerArguments =
                doWorkEventArgs.Argument as LoadSwitchlistBackgroundWorkerArguments;
            // A missing or wrongly typed argument ends the work quietly; RunWorkerCompleted still
            // fires, so the grid is re-enabled as usual.
            if (loadSwitchlistBackgroundWorkerArguments == null)
            {
                return;
            }

            var counter = 0;
            var max = loadSwitchlistBackgroundWorkerArguments.Switches.Count;
            var newViewModels = new List<SwitchListViewModel>();
            foreach (SwitchlistObject switchlistObject in loadSwitchlistBackgroundWorkerArguments.Switches)
            {
                // counter++ passes the value before incrementing, and the last argument is
                // evaluated afterwards, so it is true every tenth item: on the tenth device 9 is
                // passed as progress and counter becomes 10, giving 10 % 10 == 0.
                ShowStatusInStatusStrip(true, "Loading Switchlist", true, 0, max,
                    counter++, counter % 10 == 0);
                // Rewrites the ':MMC' substring of the stored MAC string to ':MC' before the view
                // model is built.
                switchlistObject.MacAddress = switchlistObject.MacAddress.Replace(":MMC",
                    ":MC");

                // A category that is not a key of ListFullPathes is cleared to an empty string, so
                // the device ends up uncategorised instead of pointing at an unknown category.
                if (!loadSwitchlistBackgroundWorkerArguments.ListFullPathes
                    .ContainsKey(switchlistObject.Category))
                    switchlistObject.Category = string.Empty;

                newViewModels.Add(SwitchListViewModel.CreateFromSwitchlistObject(switchlistObject,
                    false, _deviceListId));
            }

            // All view models are built on the worker thread first, then added in one batch on the
            // UI thread, replacing the existing rows because clearExisting is true.
            LoadNewViewModelsToGrid(newViewModels, true);
        }

        /// <summary>
        /// Marshals itself onto the UI thread and fills _switchListViewModels between BeginUpdate
        /// and EndUpdate, so the grid redraws once; _changingSwitchList is raised for the duration
        /// and reset in finally even if adding throws.
        /// </summary>
        private void LoadNewViewModelsToGrid(IEnumerable<SwitchListViewModel> newViewModels, bool clearExisting)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the calling worker waits until the grid has been
                // filled.
                Invoke(new MethodInvoker(()=>LoadNewViewModelsToGrid(newViewModels, clearExisting)));
                return;
            }

            _changingSwitchList = true;
            try
            {
                radGridViewMain.BeginUpdate();
                if (clearExisting)
                    _switchListViewModels.Clear();

                foreach (var switchListViewModel in newViewModels)
                    _switchListViewModels.Add(switchListViewModel);

                radGridViewMain.EndUpdate();
            }
            finally
            {
                _changingSwitchList = false;
            }
        }

        /// <summary>
        /// Finishes a standalone load: re-enables the grid, clears the status strip, restarts
        /// pinging if configured, offers autodiscovery for an empty list, then refreshes counters,
        /// titles and both category trees.
        /// </summary>
        private void LoadSwitchlistBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => LoadSwitchlistBackgroundWorkerRunWorkerCompleted(sender, e)));
                return;
            }

            radGridViewMain.Enabled = true;
            ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);

            _changingSwitchList = false;

            if (NorvoNia.pingSwitchList)
                RestartPingSwitchlistBackgroundWorker();

            // The empty-list prompt is shown only in standalone mode, outside KlimaTest, when the
            // grid has no rows; answering Yes starts layer-2 autodiscovery with false as its
            // argument.
            if (!Globals.ClientServer && !KlimaTest && (radGridViewMain.RowCount == 0) &&
                (DialogResult.Yes == MessageBox.Show(ResourcesMessageBox.mbtMessageDeviceListEmpty,
                    ResourcesMessageBox.mbTitelQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)))
            {
                AutodiscoverSwitchesOnLocalSegmentsLayer2(false);
            }

            UpdateLabelNumCheckSwitches();
            UpdateLabelPingInterval();

            UpdateTitles();
            UpdateDefaultCategoryCounters();
            UpdateTreeviewWithCounters(treeViewCategory.Nodes);

            // Leaves the category tree without a selection and moves the default tree to the
            // all-devices node and gives it focus.
            treeViewCategory.SelectedNode = null;

            treeViewCategory.EndUpdate();

            treeViewCategory.ExpandAll();

            treeViewDefaultCategory.SelectedNode = _treeNodeAllDevices;
            treeViewDefaultCategory.Refresh();
            treeViewDefaultCategory.Focus();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imports in three phases: create the device list, create its categories, then put each
        /// device into the database, the list and its category. A failure to create the list aborts
        /// the import with an error box; failures on single categories or devices are logged as
        /// warnings and the loop continues.
        /// </summary>
        private void ImportSwitchlistIntoDatabaseBackgroundWorkerOnDoWork(object sender,
            DoWorkEventArgs doWorkEventArgs)
        {
            // Unlike the load worker, the argument is checked before the thread culture is set.
            var parameters = doWorkEventArgs.Argument as ImportSwitchlistIntoDatabaseBackgroundWorkerArguments;
            if (parameters == null)
            {
                return;
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

            var counter = 0;
            var max = parameters.Switches.Count;

            try
            {
                var services = ServiceLocator.Current.GetInstance<CommonServicesBundle>();
                _logger.Info("Importing Switchlist " + parameters.SwitchListName + ":");
                // The first status uses Categories.Count as the maximum, before any category is
                // created.
                ShowStatusInStatusStrip(true, "Creating switchlist", true, 0, parameters.Categories.Count, 0,
                    true);

                SwitchListCategoryViewModel categoryViewModel = Locator.SwitchListCategoryViewModel;

                try
                {
                    categoryViewModel.CreateSwitchList(parameters.SwitchListName);
                }
                catch (Exception e)
                {
                    _logger.Error(e, "Creating Device-List failed");
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorImportFailed);
                    return;
                }

                ShowStatusInStatusStrip(true, "Creating categories", true, 0, parameters.Categories.Count, 0, true);
                foreach (string cat in parameters.Categories)
                {
                    _logger.Info("\tCreating category " + cat);

                    ShowStatusInStatusStrip(true, "Creating categories", true, 0, parameters.Categories.Count,
                        counter++, counter % 5 == 0);
                    try
                    {
                        // A backslash marks a path, and only its last two segments are used: for
                        // "A\B\C" a parent named "B" is searched recursively and "C" is added
                        // under it. The lookup is by name only, so a parent must already exist,
                        // which needs parents to come before their children in Categories.
                        if (cat.Contains("\\"))
                        {
                            var cats = cat.Split(new[] {'\\'});
                            var parent = categoryViewModel.SelectedUserSwitchList.FindCategoryRecusively(
                                c => c.Name == cats[cats.Length - 2]);
                            categoryViewModel.SwitchListAddSubElement(
                                cats[cats.Length - 1], parent);
                        }
                        else
                            categoryViewModel.SwitchListAddRootElement(cat,
                                categoryViewModel.SelectedUserSwitchList.Id);
                    }
                    catch
                    {
                        // The bare catch swallows the error so the remaining categories are still
                        // created.
                        _logger.Warn("\tCreating category failed");
                    }
                }

                // The counter is reused for the device phase, and the status strip is cleared
                // before the device progress starts.
                counter = 0;
                ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);

                // This initial status passes Categories.Count as maximum, while the per-device
                // updates below pass max, which is Switches.Count.
                ShowStatusInStatusStrip(true, "Inserting devices", true, 0, parameters.Categories.Count, 0, true);
                foreach (SwitchlistObject switchlistObject in parameters.Switches)
                {
                    _logger.Info("\tInserting device " + switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion));
                    ShowStatusInStatusStrip(true, "Inserting devices", true, 0, max,
                        counter++, counter % 5 == 0);

                    //Insert SwitchObject into Database
                    try
                    {
                        _logger.Info("\t\tinto database");
                        // Marks the device as filled by import before it is inserted.
                        switchlistObject.FilledBy = FilledByValues.Import;
                        // Each device is inserted in a one-element list, so a failing insert only
                        // affects that device.
                        services.CommandDispatcher.Dispatch<InsertSwitchesCommandModel, int>(
                            new InsertSwitchesCommandModel(new List<SwitchlistObject> { switchlistObject }, true));
                    }
                    catch
                    {
                        _logger.Warn("\tInserting device into database failed. Maybe device already exists in database?");
                        // When the insert fails, the device's id is recovered by comparing IP
                        // address strings with devices already in the application state; without a
                        // match that has a positive Id the device is skipped and is added neither
                        // to the list nor to a category.
                        SwitchlistObject existingSwitch = services.ApplicationState.Domain.Switches.FirstOrDefault(s => s.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString() == switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString());
                        if (existingSwitch != null && existingSwitch.Id > 0)
                        {
                            switchlistObject.Id = existingSwitch.Id;
                        }
                        else
                        {
                            _logger.Warn("\tSwitch-Id not found. Continue with next device.");
                            continue;
                        }
                    }
                    // Pairs the device id with the current device list id to form the list
                    // membership entity that is inserted and later moved.
                    Device switchObjectInSwitchlist = new Device(switchlistObject.Id, services.ApplicationState.CurrentDeviceListId.Value);

                    //Insert SwitchObject into Switchlist
                    try
                    {
                        _logger.Info("\t\tinto switchlist");
                        services.CommandDispatcher.InsertEntity(switchObjectInSwitchlist, true);
                    }
                    catch
                    {
                        _logger.Warn("\tInserting devices into switchlist failed");
                    }

                    //Insert SwitchObject into Category
                    try
                    {
                        // A device with an empty category stays in the list only.
                        if (!string.IsNullOrEmpty(switchlistObject.Category))
                        {
                            CategoryModel category;
                            // A plain name is searched anywhere in the list's tree; a path is
                            // resolved segment by segment through FindCategoryByNameAndParent.
                            if (!switchlistObject.Category.Contains("\\"))
                            {
                                category = categoryViewModel.SelectedUserSwitchList.FindCategoryRecusively(c => c.Name == switchlistObject.Category);
                            }
                            else
                            {
                                category = FindCategoryByNameAndParent(categoryViewModel.SelectedUserSwitchList, switchlistObject.Category);
                            }
                            
                            if (category != null)
                            {
                                _logger.Info("\t\tinto category " + category.Name);
                                // Removes the device from the category with Id -1 and recalculates
                                // its fields before moving it; First throws if no such category
                                // exists, which the surrounding catch turns into a warning.
                                CategoryModel categoryInCategoryList =
                                    categoryViewModel.CommonSwitchLists.First(c => c.Id == -1);
                                categoryInCategoryList.Devices.Remove(switchObjectInSwitchlist);
                                categoryInCategoryList.RecalculateFields();

                                var switchObjectsInSwitchlist = new List<Device>();

                                switchObjectsInSwitchlist.Add(switchObjectInSwitchlist);
                                services.CommandDispatcher.Dispatch<MoveDevicesToCategoryCommandModel, int>(new MoveDevicesToCategoryCommandModel(
                                    category.Id, switchObjectsInSwitchlist));
                                switchObjectInSwitchlist = null;
                                switchObjectsInSwitchlist = null;

                                // Recalculates the root of the target category, or the category
                                // itself when RootCategory returns null.
                                CategoryModel root = category.RootCategory();
                                root = (root == null) ? category : root;
                                root.RecalculateFields();
                            }
                        }
                    }
                    catch
                    {
                        _logger.Warn("\tInserting device into category failed");
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, "Importing Device-List FAILED!");
                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorImportFailed);
            }
        }

        /// <summary>
        /// Resolves a backslash path step by step: for "A\B\C" it finds "A" anywhere, then searches
        /// under A for "B" and under B for "C". Because each step searches recursively, a match may
        /// be a deeper descendant and not a direct child. If a found category has no subcategories,
        /// later segments are skipped and that category is returned, so "A\X" returns A when A has
        /// none. Returns null for names without a backslash, and whenever a lookup finds nothing.
        /// </summary>
        private CategoryModel FindCategoryByNameAndParent(SwitchListModel switchListModel, string categoryFullName)
        {
            if (!categoryFullName.Contains('\\'))
                return null;

            var cats = categoryFullName.Split('\\');

            var category = switchListModel.FindCategoryRecusively(c => c.Name == cats[0]);

            for (int i = 1; i < cats.Length; i++)
            {
                if(category != null && category.Categories.Count > 0)
                    category = category.FindCategoryRecusively(c => c.Name == cats[i]);
            }

            return category;
        }

        /// <summary>
        /// Clears the status strip, updates the checked-devices label and restores the cursor; the
        /// grid is not reloaded here.
        /// </summary>
        private void ImportSwitchlistIntoDatabaseBackgroundWorkerRunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(
                    new MethodInvoker(
                        () => ImportSwitchlistIntoDatabaseBackgroundWorkerRunWorkerCompleted(sender, e)));
                return;
            }
            ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);
            UpdateLabelNumCheckSwitches();
            Cursor = Cursors.Default;
            _logger.Info("Importing switchlist completed!");
        }

        /// <summary>
        /// Waits intervall minutes in 10-second sleeps, checking for cancellation after each sleep,
        /// then calls ReportProgress so the save itself runs in ProgressChanged. With an interval
        /// of 5, for example, about 30 checks happen per cycle, and a cancel takes up to 10 seconds
        /// to be noticed. After a cancel the inner loop breaks, one more progress report is still
        /// sent, and then the outer loop ends.
        /// </summary>
        private void backgroundWorkerAutoSaveDeviceList_DoWork(object sender,
            DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);

            var intervall = (int) e.Argument;
            // Stays false while the loop runs; the completion handler sets it back to true.
            _threadAutoSaveDeviceListDone = false;

            while (!e.Cancel)
            {
                var timeStart = DateTime.Now.AddMinutes(intervall);

                while (DateTime.Now < timeStart)
                {
                    if (backgroundWorkerAutoSaveDeviceList.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    Thread.Sleep(10000);
                }
                backgroundWorkerAutoSaveDeviceList.ReportProgress(intervall);
            }
        }

        /// <summary>
        /// Saves only when the grid has unsaved changes and a file name is open.
        /// OperationCanceledException is ignored, other errors are traced and logged, so the
        /// auto-save loop keeps running after a failed save.
        /// </summary>
        private void backgroundWorkerAutoSaveDeviceList_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            try
            {
                if (_gridHasChanges && !string.IsNullOrEmpty(_openSwitchlistFilename))
                {
                    SaveSwitchList(_openSwitchlistFilename);
                }
            }
            catch (OperationCanceledException)
            {
                // user aborted; no need to do anything
            }   
            catch (Exception ex)
            { 
                TraceHelper.Write(ex);
                _logger.Error("[Main_Async]backgroundWorkerAutoSaveDeviceList_ProgressChanged failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
            }
        }

        private void backgroundWorkerAutoSaveDeviceList_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            _threadAutoSaveDeviceListDone = true;
        }

        private void SaveConfigScheduled_Start(string userName, string password, RemoteRequests remoteRequest)
        {
            NorvoNia.username = userName;
            NorvoNia.password = password;

            _remoteRequest = remoteRequest;
            // The scheduled run always uses 10 threads and passes the whole device collection, not
            // just the checked devices. The credentials are also written to NorvoNia before
            // the run starts.
            _threadArray = new WorkerThreadPool(this, 10, backgroundWorkerFiles_DoWork,
                new object[]
                {
                    _switchListViewModels,
                    userName,
                    password
                });

            // The pool's control worker gets the configured hour and minute and is marked as
            // time-scheduled; unlike SaveConfig_Start, no completion callback or
            // ControlWorkerFinished handler is attached.
            _threadArray.TimeScheduledHours = NorvoNia.dateTimeSaveConfigHours;
            _threadArray.TimeScheduledMinutes = NorvoNia.dateTimeSaveConfigMinutes;
            _threadArray.ControlWorkerIsTimeScheduled = true;
            _threadArray.Start();
        }

        private void SaveConfigScheduled_Stop()
        {
            _threadArray.Stop();
        }

        //Speichert die Konfigurationen der Switches
        private void SaveConfig_Start(string userName, string password, int maxThreads, RemoteRequests remoteRequest)
        {
            NorvoNia.username = userName;
            NorvoNia.password = password;

            _remoteRequest = remoteRequest;
            var switcheslist = _switchListViewModels
                .Where(vm => vm.Check)
                .ToList();

            _threadArray = new WorkerThreadPool(this, maxThreads, backgroundWorkerFiles_DoWork, new object[]
            {
                switcheslist,
                userName,
                password
            }, backgroundWorkerFiles_RunWorkerCompleted);
            _threadArray.ControlWorkerIsTimeScheduled = false;
            // Progress starts at zero of the checked count, shown as a percentage from
            // CalcCurrentProgressBarStatusPercent on a 0 to 100 bar.
            _currentDevice = 0;
            _checkedCount = switcheslist.Count;
            ShowStatusInStatusStrip(true, "Finished devices [" + _currentDevice + " / " + _checkedCount + "]",
                true, 0, 100, CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount), true);
            // The finished handler is attached to the new pool before Start, so an early finish
            // still triggers it.
            _threadArray.ControlWorkerFinished += _threadArray_ControlWorkerFinished;
            _threadArray.Start();
        }

        /// <summary>
        /// Raised when the pool's control worker finishes; stops the run through SaveConfig_Stop,
        /// then resets the status strip and refreshes the grid label, progress column and
        /// selection.
        /// </summary>
        private void _threadArray_ControlWorkerFinished(object sender, EventArgs e)
        {
            SaveConfig_Stop();

            ShowStatusInStatusStrip(false, String.Empty, false, 0, 0, 0, true);
            UpdateLabelNumCheckSwitches();
            FitFirmwareProgressColumn();
            ClearRadGridViewSelectionForCheckedColumnUpdate();
        }

        /// <summary>
        /// Marshals onto the UI thread unless the form is disposing or disposed; in that case it
        /// goes on in the calling thread. It stops the pool, re-enables the grid actions and resets
        /// the status strip and progress column.
        /// </summary>
        private void SaveConfig_Stop()
        {
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(SaveConfig_Stop));
                return;
            }

            _threadArray.Stop();

            EnableSimultaneousGridActions(true, false, false, false);
            EnableSingleGridActions(true);
            UpdateLabelNumCheckSwitches();
            ShowStatusInStatusStrip(false, String.Empty, false, 0, 0, 0, true);
            FitFirmwareProgressColumn();
            ClearRadGridViewSelectionForCheckedColumnUpdate();

        }
        #endregion
    }
}
