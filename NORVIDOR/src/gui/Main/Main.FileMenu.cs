/*
 * Handles the main form's file menu and related commands: floating editor windows, opening,
 * creating and saving device lists, importing devices from XML or CSV files, setting up layer-3
 * autodiscovery, registration, preferences, the log file and the help PDFs. A floating window gets
 * its size and position from NorvoNia when it is shown. Once shown, its move and resize handlers
 * write new values back while window-size saving is on. The device-list commands share the fields
 * _openSwitchlistFilename, _gridHasChanges and _changingSwitchList, and both import paths skip any
 * device whose address is already a key of SwitchListDictionary. Preferences edits a copy of
 * NorvoNia; only after the dialog returns OK does the form adopt the copy, save it and restart or
 * refresh the affected workers and controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel;
using SwitchListViewModel = NORVIDOR.common.SwitchListViewModel;
using RalreTra.Controller;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Enums = RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region ** Floating windows

        /// <summary>
        /// Stores the floating window's size and maximized state while window-size saving is on.
        /// Windows without controls are skipped, and so is the window holding the log control, so
        /// the log window's geometry never overwrites the stored editor values.
        /// </summary>
        private void FloatingWindow_SizeChanged(object sender, System.EventArgs e) {
            var floatingWindow = sender as FloatingWindow;
            if (floatingWindow == null || floatingWindow.Controls.Count <= 0 || floatingWindow.ActiveControl == documentWindowLogMessages)
                return;

            if (NorvoNia.saveWindowSize) {
                // Both values are written on every resize, so the last state before closing is
                // what FloatingWindow_Shown restores next time.
                NorvoNia.editorWinMaximize = floatingWindow.WindowState == FormWindowState.Maximized;
                // Kept as a string through Size2String; FloatingWindow_Shown turns it back into a
                // Size with String2Size.
                NorvoNia.editorWinSize = common.UtilFuncs.Size2String(floatingWindow.Size);
            }
        }

        /// <summary>
        /// Uses the same filters as the size handler and stores the location as a string, which
        /// FloatingWindow_Shown restores with String2Point.
        /// </summary>
        private void FloatingWindow_LocationChanged(object sender, System.EventArgs e) {
            var floatingWindow = sender as FloatingWindow;
            if (floatingWindow == null || floatingWindow.Controls.Count <= 0 || floatingWindow.ActiveControl == documentWindowLogMessages)
                return;

            if (NorvoNia.saveWindowSize) {
                NorvoNia.editorLocation = common.UtilFuncs.Point2String(floatingWindow.Location);
            }
        }

        private void radDock1_FloatingWindowCreated(object sender, FloatingWindowEventArgs e) {
            // Every floating window the dock creates gets the editor icon, including the log
            // window.
            e.Window.Icon = RalreTra.Controller.Resources.Resources.EditorIcon;
            // Removing the handler before adding it keeps a window that raises this event more
            // than once from getting FloatingWindow_Shown attached twice.
            e.Window.Shown -= FloatingWindow_Shown;
            e.Window.Shown += FloatingWindow_Shown;
        }

        /// <summary>
        /// Runs when a floating window appears. It titles the window by whether it holds the log
        /// control, sizes it from the stored settings or from fixed defaults, and only then hooks
        /// the move and resize handlers.
        /// </summary>
        private void FloatingWindow_Shown(object sender, System.EventArgs e) {
            var floatingWindow = sender as FloatingWindow;
            if (floatingWindow == null)
                return;

            // The log window is recognised by its active control being documentWindowLogMessages;
            // every other floating window is titled Device-Editor.
            bool isLogWindow = floatingWindow.ActiveControl == documentWindowLogMessages;
            floatingWindow.Text = isLogWindow ? "Log Messages" : "Device-Editor";

            Size editorSize = common.UtilFuncs.String2Size(NorvoNia.editorWinSize);
            // Defaults apply when no size was stored (String2Size yields an empty Size), when
            // saving is off, or for the log window. In these cases the window opens at 1150 by 863
            // at the screen origin in normal state.
            if (editorSize.IsEmpty || !NorvoNia.saveWindowSize || isLogWindow) {
                floatingWindow.Height = 863;
                floatingWindow.Width = 1150;
                floatingWindow.Location = new Point(0, 0);
                floatingWindow.WindowState = FormWindowState.Normal;
            }
            else {
                floatingWindow.Height = editorSize.Height;
                floatingWindow.Width = editorSize.Width;
                // The stored location is restored only together with a stored size. Maximized is
                // applied after the bounds are set, so the normal bounds stay at the saved size.
                floatingWindow.Location = common.UtilFuncs.String2Point(NorvoNia.editorLocation);
                if (NorvoNia.editorWinMaximize) {
                    floatingWindow.WindowState = FormWindowState.Maximized;
                }
            }

            // The handlers are attached only after the geometry above is applied, so on the first
            // showing that geometry is not written back as if the user had changed it. The
            // remove-then-add pairs keep a single subscription if Shown fires again.
            floatingWindow.LocationChanged -= FloatingWindow_LocationChanged;
            floatingWindow.SizeChanged -= FloatingWindow_SizeChanged;
            floatingWindow.LocationChanged += FloatingWindow_LocationChanged;
            floatingWindow.SizeChanged += FloatingWindow_SizeChanged;
        }

        private void OpenEditor(System.Net.IPAddress ipAddress, bool bLoadFromSwitch, string deviceName) {
            string dbFileName = NorvoNia.dbPath + ipAddress.ToString().Replace(":", "_").Replace(".", "_") + ".dat";

            // A zero-length data file is deleted before the editor opens, so the full overload
            // never finds an empty file at that path.
            if (File.Exists(dbFileName) && new FileInfo(dbFileName).Length == 0) {
                File.Delete(dbFileName);
            }

            // Delegates to the full overload, passing the address text as the display value and
            // the Normal editor type.
            OpenEditor(ipAddress, ipAddress.ToString(), dbFileName, bLoadFromSwitch, Editor.Editor.EditorTypeValues.Normal, deviceName);
        }

        #endregion

        #region ** Command switchlist.xml

        /// <summary>
        /// Replaces the current device list with an XML file chosen by the user. It stops if
        /// CheckHasSwitchlistChanged returns true. When the grid has unsaved edits, it also stops
        /// if AskSaveSwitchlist returns false.
        /// </summary>
        private void openSwitchlistToolStripMenuItem_Click(object sender, System.EventArgs e) {
            if (CheckHasSwitchlistChanged())
                return;

            //Frage speichern wenn dieses ein update hat
            if (_gridHasChanges)
                if (!AskSaveSwitchlist())
                    return;

            OpenFileDialog fileDlg = new OpenFileDialog {
                Title = "Select Device-List",
                InitialDirectory = NorvoNia.listPath,
                Filter = "Device-List files (*.xml)|*.xml|All files (*.*)|*.*"
            };

            if (fileDlg.ShowDialog() != DialogResult.OK) return;
            _openSwitchlistFilename = fileDlg.FileName;

            // The change flag is cleared before loading so the freshly loaded list starts
            // unmodified. Afterwards the value from UpdateLastWriteSwitchlist for the new file is
            // kept in _dateTimeSwitchList.
            _gridHasChanges = false;

            LoadSwitchlist(_openSwitchlistFilename);
            _dateTimeSwitchList = UpdateLastWriteSwitchlist(_openSwitchlistFilename);
        }

        /// <summary>
        /// Saves under the currently open file name after bringing the device list to the front.
        /// Nothing is saved when CheckHasSwitchlistChanged returns true.
        /// </summary>
        private void saveSwitchlistToolStripMenuItem_Click(object sender, System.EventArgs e) {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
                return;

            SaveAsSwitchList(_openSwitchlistFilename);
        }

        /// <summary>
        /// Starts an empty device list. The change check and the save prompt run only when the grid
        /// has unsaved edits, unlike the open command, which always calls
        /// CheckHasSwitchlistChanged.
        /// </summary>
        private void newSwitchlistToolStripMenuItem_Click(object sender, System.EventArgs e) {
            if (_gridHasChanges) {
                if (CheckHasSwitchlistChanged())
                    return;

                if (!AskSaveSwitchlist())
                    return;
            }

            Cursor = Cursors.WaitCursor;
            try {
                // The ping worker is cancelled before the list is emptied and restarted afterwards
                // only when pinging is enabled. The finally block restores the cursor even if
                // loading throws.
                CancelPingSwitchlistBackgroundWorker();
                _openSwitchlistFilename = string.Empty;
                LoadSwitchlist(string.Empty);

                UpdateDefaultCategoryCounters();

                if (NorvoNia.pingSwitchList) {
                    RestartPingSwitchlistBackgroundWorker();
                }
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        private void saveAsSwitchlistToolStripMenuItem_Click(object sender, System.EventArgs e) {
            BringDeviceListToFront();

            // An empty name is passed to SaveAsSwitchList. On a null or empty result nothing else
            // changes. On success the returned name becomes the open file, the titles are
            // refreshed, the list is reloaded from that file and the change flag is cleared.
            string fileName = SaveAsSwitchList(string.Empty);

            if (!string.IsNullOrEmpty(fileName)) {
                _openSwitchlistFilename = fileName;
                UpdateTitles();
                LoadSwitchlist(_openSwitchlistFilename);
                _gridHasChanges = false;
            }
        }

        #endregion

        #region ** command import

        private void importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // An empty category name selects the import flow in which the ImportDevice dialog
            // decides where the devices go.
            importNORVIDOROrNexConSwitchlistXML(string.Empty);
        }

        /// <summary>
        /// Imports devices from a device-list XML file. With a non-empty existingCategoryName every
        /// new device goes into that category; with an empty one the ImportDevice dialog decides.
        /// Devices whose address already exists in SwitchListDictionary are never added, but they
        /// are listed to the user at the end.
        /// </summary>
        private void importNORVIDOROrNexConSwitchlistXML(string existingCategoryName) {
            BringDeviceListToFront();
            bool loadDeviceListIntoCategory = !string.IsNullOrEmpty(existingCategoryName);

            OpenFileDialog fileDlg = new OpenFileDialog {
                Title = RalreTra.Controller.Resources.Resources.ImportDeviceListXML,
                InitialDirectory = NorvoNia.listPath,
                Filter = "Device-List files (*.xml)|*.xml"
            };

            if (fileDlg.ShowDialog() != DialogResult.OK)
                return;

            if (!loadDeviceListIntoCategory) {
                // Only for the dialog-driven flow; the category import keeps the current category
                // selection.
                SelectCategoryInDefaultCategory(false);
            }

            // The device limit handed to IO.Switchlist is -1 for a registered version and 5
            // otherwise.
            int nDeviceLimit = _isRegisteredVersion ? -1 : 5;

            IO.Switchlist nexSwitchlist;
            // A temporary tree view receives any categories the file contains. Its node count
            // later tells whether the file had categories, and its nodes can be merged into
            // treeViewCategory.
            RadTreeView deviceListTreeview = new RadTreeView();

            try {
                deviceListTreeview.ImageList = imageList1;
                nexSwitchlist = new IO.Switchlist(fileDlg.FileName, nDeviceLimit, deviceListTreeview, NorvoNia);
            }
            catch (System.Exception ex) {
                TraceHelper.Write(ex);
                MessageBoxes.ShowWarning(String.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongDeviceList,
                    RalreTra.Controller.Resources.Resources.ToolName));
                return;
            }

            if (!_isRegisteredVersion) {
                // This only shows an info message; the import then continues with the devices held
                // in nexSwitchlist.
                if (nexSwitchlist.NumDevices > 5) {
                    MessageBoxes.ShowInfo(String.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtEvaluationOnlyXDeviceLoad, 5));
                }
            }

            // When importing into a given category, a file that carries its own categories needs
            // confirmation first, and answering No aborts the import.
            if (loadDeviceListIntoCategory &&
                deviceListTreeview.Nodes.Count > 0 && MessageBoxes.ShowQuestion(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtDeviceListIncludesCategories, fileDlg.FileName)) == DialogResult.No)
                return;

            if (!loadDeviceListIntoCategory) {
                // The dialog is told whether the file has categories. Cancel aborts.
                // ImportToExistingCategory only shows an info message and stops.
                // ImportWithCategories merges the file's category nodes into treeViewCategory.
                // ImportToUnassignedCategory switches to category mode with an empty name, so
                // every new device gets an empty category.
                var imp = new ImportDevice(deviceListTreeview.Nodes.Count > 0);
                imp.ShowDialog();
                if (imp.ImportTyp == ImportDevice.ImportTypValues.Cancel) return;

                if (imp.ImportTyp == ImportDevice.ImportTypValues.ImportToExistingCategory) {
                    MessageBoxes.ShowInfo(RalreTra.Controller.Resources.ResourcesMessageBox.mbtImportToExistingCategory);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                if (imp.ImportTyp == ImportDevice.ImportTypValues.ImportWithCategories) {
                    _treeViewHelper.MergeTreeNodes(deviceListTreeview.Nodes, treeViewCategory.Nodes);
                }
                else if (imp.ImportTyp == ImportDevice.ImportTypValues.ImportToUnassignedCategory) {
                    loadDeviceListIntoCategory = true;
                    existingCategoryName = string.Empty;
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            try {
                // _changingSwitchList stays true for the whole bulk update and is reset in
                // finally, even when a step throws.
                _changingSwitchList = true;
                var ignoredSwitches = new List<SwitchlistObject>();
                var newSwitchList = new List<SwitchListViewModel>();

                UpdateTreeviewWithCounters(treeViewCategory.Nodes);
                treeViewCategory.Refresh();

                // Existing addresses are looked up in a Hashtable built from SwitchListDictionary
                // once, before the loop.
                var hash = new Hashtable(SwitchListDictionary);

                //jetzt den neuen Switchlist bearbeiten
                foreach (SwitchlistObject sw in nexSwitchlist.Switches) {

                    // The key is the address text in the manager's configured IP version, the same
                    // form used to sort the ignored list below.
                    if (!hash.ContainsKey(sw.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString())) {
                        if (loadDeviceListIntoCategory) sw.Category = existingCategoryName;
                        sw.FilledBy = Enums.FilledByValues.typeSwitchlist;
                        // New devices are marked as filled from a device list, and ':MMC' in the
                        // MAC address field is rewritten to ':MC' before the view model is
                        // created.
                        sw.MacAddress = sw.MacAddress.Replace(":MMC", ":MC");
                        newSwitchList.Add(SwitchListViewModel.CreateFromSwitchlistObject(sw, false, _deviceListId));
                    }
                    else {
                        ignoredSwitches.Add(sw);
                    }
                }

                // All new view models reach the grid in one call. They are then added to the ping
                // set, and the check label, category counters and tree labels are refreshed.
                LoadNewViewModelsToGrid(newSwitchList, false);

                AddSwitchesToPing(newSwitchList);
                UpdateLabelNumCheckSwitches();
                UpdateDefaultCategoryCounters();
                UpdateTreeviewWithCounters(treeViewCategory.Nodes);

                Cursor.Current = Cursors.Default;
                // Ignored duplicates are shown sorted by address text. Otherwise a plain success
                // message appears, including when the file added no devices at all.
                if (ignoredSwitches.Any()) {
                    new SwitchListMessageBox {
                        Title = ResourcesMessageBox.mbtImportedSwitchesIgnoredTitle,
                        Message = ResourcesMessageBox.mbtImportedSwitchesIgnoredMessage,
                        Switches = ignoredSwitches.OrderBy(x => x.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString()).ToList()
                    }.ShowDialog(this);
                }
                else {
                    MessageBoxes.ShowInfo(RalreTra.Controller.Resources.ResourcesMessageBox.mbtImportSuccess);
                }
            }
            finally {
                _changingSwitchList = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports a semicolon-separated CSV with quoted fields. The first line is a header and is
        /// skipped. Each valid row becomes a SwitchlistObject added through AddOrUpdateSwitch.
        /// </summary>
        private void importNSCMSwitchlistCSVToolStripMenuItem_Click(object sender, System.EventArgs e) {
            BringDeviceListToFront();

            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Title = "Add from Device-List of old Manager V1.xx/V2.xx";
            fileDlg.Filter = "Device-List files (*.csv)|*.csv";

            if (fileDlg.ShowDialog() == DialogResult.OK) {
                SelectCategoryInDefaultCategory(false);

                string line;
                FileStream fileStream = new FileStream(fileDlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader rdr = new StreamReader(fileStream);

                int lineNum = 0;
                // The pattern is a quote, a semicolon and a quote, which is the separator between
                // two quoted fields.
                var reg = new Regex(@""";""");

                try {
                    while ((line = rdr.ReadLine()) != null) {
                        if (lineNum++ == 0) {
                            continue;
                        }

                        line = line.Remove(line.Length - 1, 1).Remove(0, 1);
                        var strlist = reg.Split(line, 4);
                        // Lines that do not yield exactly four parts are skipped silently, as are
                        // invalid addresses and addresses already in SwitchListDictionary.
                        if (strlist.Length == 4) {
                            var sw = new SwitchlistObject {
                                IpAddress = strlist[0],
                                MacAddress = strlist[1],
                                SwitchName = strlist[2].Replace(@"""""", @""""),
                                FirmwareVersion = strlist[3].Replace(@"""""", @""""),
                                FilledBy = Enums.FilledByValues.typeSwitchlist
                            };

                            if (Checks.IsIpAddress(sw.IpAddress)) {
                                if (!SwitchListDictionary.ContainsKey(sw.IpAddress)) {
                                    AddOrUpdateSwitch(sw, true, true, false, false);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex) {
                    // Any exception stops the import at that line; devices added from earlier
                    // lines stay in the list.
                    TraceHelper.Write(ex);
                    MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorImportFailed);
                    return;
                }
                finally {
                    // Reader and stream are closed in finally, which also covers the early return
                    // from the catch.
                    rdr.Close();
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Fills the discovery dialog's view model with up to three stored address ranges. It also
        /// registers a handler that saves the ranges and starts discovery when the dialog reports
        /// Apply.
        /// </summary>
        private void AutodiscoverSwitchesByIPAddressRangeLayer3_RegisterHandler() {
            var vm = ServiceLocator.Current.GetInstance<DiscoverL3DialogViewModel>();

            if (!string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStart1) &&
                !string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStop1) &&
                NorvoNia.ipAutoDiscoverIPRangeStart1 != "0.0.0.0" &&
                NorvoNia.ipAutoDiscoverIPRangeStop1 != "0.0.0.0") {
                vm.AddressRanges.Add(new IpAddressRange(NorvoNia.ipAutoDiscoverIPRangeStart1, NorvoNia.ipAutoDiscoverIPRangeStop1));
            }

            if (!string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStart2) &&
                !string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStop2) &&
                NorvoNia.ipAutoDiscoverIPRangeStart2 != "0.0.0.0" &&
                NorvoNia.ipAutoDiscoverIPRangeStop2 != "0.0.0.0") {
                vm.AddressRanges.Add(new IpAddressRange(NorvoNia.ipAutoDiscoverIPRangeStart2, NorvoNia.ipAutoDiscoverIPRangeStop2));
            }

            if (!string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStart3) &&
                !string.IsNullOrEmpty(NorvoNia.ipAutoDiscoverIPRangeStop3) &&
                NorvoNia.ipAutoDiscoverIPRangeStart3 != "0.0.0.0" &&
                NorvoNia.ipAutoDiscoverIPRangeStop3 != "0.0.0.0") {
                vm.AddressRanges.Add(new IpAddressRange(NorvoNia.ipAutoDiscoverIPRangeStart3, NorvoNia.ipAutoDiscoverIPRangeStop3));
            }

            //store parameters after executing autodiscover dialog
            Messenger.Default.Register<NotificationMessage>(this, e => {
                // The handler reacts only to messages whose Target is the
                // DiscoverL3DialogViewModel type and whose text is Apply, and only while at least
                // one range exists. It reads the vm instance captured above.
                if (e.Target != null && e.Target.Equals(typeof(DiscoverL3DialogViewModel))) {
                    if (e.Notification == "Apply" && vm.AddressRanges.Any()) {

                        // Up to three ranges are written back to slots 1 to 3. Slots beyond the
                        // current count keep their old values, so applying one range leaves slots
                        // 2 and 3 unchanged.
                        if (vm.AddressRanges.Count >= 1) {
                            NorvoNia.ipAutoDiscoverIPRangeStart1 = vm.AddressRanges[0].StartAddress;
                            NorvoNia.ipAutoDiscoverIPRangeStop1 = vm.AddressRanges[0].EndAddress;
                        }

                        if (vm.AddressRanges.Count >= 2) {
                            NorvoNia.ipAutoDiscoverIPRangeStart2 = vm.AddressRanges[1].StartAddress;
                            NorvoNia.ipAutoDiscoverIPRangeStop2 = vm.AddressRanges[1].EndAddress;
                        }

                        if (vm.AddressRanges.Count >= 3) {
                            NorvoNia.ipAutoDiscoverIPRangeStart3 = vm.AddressRanges[2].StartAddress;
                            NorvoNia.ipAutoDiscoverIPRangeStop3 = vm.AddressRanges[2].EndAddress;
                        }

                        NorvoNia.saveConfig();

                        // Addresses to probe are collected in a list sorted by IPComparerGeneric.
                        // Each range adds its addresses through GetIPAddr2Discover, which also
                        // receives the skip-devices choice.
                        var pingDic = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());

                        //** Prepare for fast check ***********************************************

                        foreach (var iPAddressRangePair in vm.AddressRanges) {
                            GetIPAddr2Discover(
                                iPAddressRangePair.StartIpAddress,
                                iPAddressRangePair.EndIpAddress,
                                vm.SkipDevicesChecked,
                                ref pingDic);
                        }

                        // The discovery job carries the collected addresses and both dialog
                        // choices. With no addresses nothing runs, and a busy worker leads to a
                        // warning instead of a second run.
                        var interactArguments = new Main.InteractSwitchBackgroundWorkerArguments(Enums.InteractSwitchType.DiscoverSwitches);
                        interactArguments.ActionList = pingDic;
                        interactArguments.IPDiscoverCheckNewDevices = vm.NewDevicesChecked;
                        interactArguments.IPDiscoverSkipDevicesInList = vm.SkipDevicesChecked;

                        if (pingDic.Count == 0) {
                            return;
                        }

                        if (!_interactSwitchBackgroundWorker.IsBusy) {
                            _interactSwitchBackgroundWorker.RunWorkerAsync(interactArguments);
                        }
                        else {
                            MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
                        }
                    }
                }
            }, false);
        }

        #endregion

        /// <summary>
        /// Shows the registration dialog prefilled from NorvoNia. On any result but Cancel the
        /// entered values are saved, the form is treated as registered, and InitForm(false)
        /// rebuilds it.
        /// </summary>
        private void registerNEXMANV3ToolStripMenuItem_Click(object sender, System.EventArgs e) {

            var reg = new Register {
                User = NorvoNia.registerUser,
                Company = NorvoNia.registerCompany,
                RegisterKey = NorvoNia.registerKey
            };

            if (reg.ShowDialog() == DialogResult.Cancel) return;

            NorvoNia.registerUser = reg.User;
            NorvoNia.registerCompany = reg.Company;
            NorvoNia.registerKey = reg.RegisterKey;
            NorvoNia.saveConfig();

            _isRegisteredVersion = true;

            InitForm(false);
        }

        /// <summary>
        /// Remembers the settings that need follow-up work and lets Preferences edit a copy of
        /// NorvoNia. On OK it adopts the edited object and compares it with the remembered values
        /// to decide what to restart or refresh.
        /// </summary>
        private void PreferencesToolStripMenuItemClick(object sender, System.EventArgs e) {

            int intervall = NorvoNia.autoSaveDeviceListIntervall;
            int webBrowserPort = NorvoNia.webBrowserPort;
            int webBrowserHttpsPort = NorvoNia.webBrowserHttpsPort;
            string language = NorvoNia.GuiLanguage;
            bool pingSwitches = NorvoNia.pingSwitchList;
            int pingSwitchCount = NorvoNia.pingSwitchListSimultaneouslyCount;

            using (var pref = new Preferences(this, NorvoNia.Copy(NorvoNia))) {
                if (pref.ShowDialog() == DialogResult.OK) {
                    try {
                        Cursor = Cursors.WaitCursor;
                        NorvoNia = pref.NorvoNia;

                        // On a language change, the UI culture of this thread is switched and
                        // every control's resources are reapplied before InitForm(false) runs.
                        if (language != NorvoNia.GuiLanguage) {
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
                            var myculture = new CultureInfo(NorvoNia.GuiLanguage);
                            var resources = new System.ComponentModel.ComponentResourceManager(GetType());

                            common.UtilFuncs.ApplyRessourcesAllControls(this, components, resources, myculture);

                            InitForm(false);
                        }

                        NorvoNia.saveConfig();
                        //Neues Intervall muss aktiviert werden
                        UpdateLabelPingInterval();
                        // The ping worker is restarted when pinging stays on with a new
                        // simultaneous count or has just been switched on. It is cancelled when
                        // pinging has just been switched off.
                        if (NorvoNia.pingSwitchList && NorvoNia.pingSwitchListSimultaneouslyCount != pingSwitchCount) {
                            RestartPingSwitchlistBackgroundWorker();
                        }
                        else if (NorvoNia.pingSwitchList && !pingSwitches) {
                            RestartPingSwitchlistBackgroundWorker();
                        }
                        else if (!NorvoNia.pingSwitchList & pingSwitches) {
                            CancelPingSwitchlistBackgroundWorker();
                        }

                        TraceHelper.ActivateErrorLoggingIfNecessary(NorvoNia, true);

                        //*** Autosave Devicelist
                        if (intervall != NorvoNia.autoSaveDeviceListIntervall) {
                            // A running auto-save worker is asked to cancel, and the UI thread
                            // keeps pumping messages in 100 ms steps until
                            // _threadAutoSaveDeviceListDone becomes true, so the worker is idle
                            // before it starts again. An interval of 0 or less leaves it stopped.
                            if (backgroundWorkerAutoSaveDeviceList.IsBusy) {
                                //Stopp laufendes Background Programm
                                backgroundWorkerAutoSaveDeviceList.CancelAsync();

                                while (!_threadAutoSaveDeviceListDone) {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                            }

                            if (NorvoNia.autoSaveDeviceListIntervall > 0) {
                                backgroundWorkerAutoSaveDeviceList.RunWorkerAsync(NorvoNia.autoSaveDeviceListIntervall);
                            }
                        }

                        // The menu captions show the port numbers and are rebuilt only when a port
                        // changed.
                        if (webBrowserPort != NorvoNia.webBrowserPort) {
                            openWEBBrowserToolStripMenuItem.Text =
                                string.Format(RalreTra.Controller.Resources.ResourcesGlobal.MenuItemOpenWebBrowserHttp, NorvoNia.webBrowserPort);
                        }

                        if (webBrowserHttpsPort != NorvoNia.webBrowserHttpsPort) {
                            openWEBBrowserHTTPSToolStripMenuItem1.Text =
                                string.Format(RalreTra.Controller.Resources.ResourcesGlobal.MenuItemOpenWebBrowserHttps, NorvoNia.webBrowserHttpsPort);
                        }

                        RenameToolStripMenu();

                        SetMenuItemsForSaveConfigFiles();

                        radGridViewMain.EnableFastScrolling = NorvoNia.useFastScrolling;
                        EnableGridFiltering(NorvoNia.enableGridFilters);
                        EnableGridSearch(NorvoNia.enableGridSearch);

                        // The user is warned when a device editor is open at the time preferences
                        // change.
                        if (EditorIsOpen) {
                            MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtWarningRestartDeviceEditor);
                        }

                        // As a lambda the client-server block is a method of its own, so standalone mode
                        // does not load the WPF message box types (Mono has no WPF).
                        if (Globals.ClientServer) new Action(() => {
                            // Changed poll or refresh intervals are copied into _appState. If the
                            // user agrees to restart, ReloginApplication is set and the form
                            // closes.
                            if (_appState.PollControllerInterval != NorvoNia.pollControllerInterval || _appState.LiveInformationRefreshInterval != NorvoNia.liveInformationRefreshInterval) {
                                _appState.PollControllerInterval = NorvoNia.pollControllerInterval;
                                _appState.LiveInformationRefreshInterval = NorvoNia.liveInformationRefreshInterval;

                                if (WPFMessageBoxes.ShowQuestion(RalreTra.Controller.Resources.ResourcesMessageBox.mbtQuestionRestartApplication) == System.Windows.MessageBoxResult.Yes) {
                                    _appState.ReloginApplication = true;
                                    Close();
                                }
                            }

                        })();
                    }
                    finally {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e) {
            // Opens the global log file by name under the title Log Messages, passing _norvoNia by
            // reference.
            NORVIDOR.utils.Execute.StartNotepadOrLogwindowViaFilename(NorvoNia.globalLogfile, ref _norvoNia, "Log Messages");
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
            // The log file is deleted only after confirmation and only if it exists.
            if (MessageBoxes.ShowQuestion(RalreTra.Controller.Resources.ResourcesMessageBox.mbtClearLogFile) == DialogResult.Yes) {
                if (File.Exists(NorvoNia.globalLogfile)) {
                    File.Delete(NorvoNia.globalLogfile);
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each help item opens a PDF whose name comes from TextDefines, appended to
            // NorvoNia.startUpPath.
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.NEXMANV3ManualGerman);
        }

        private void nortavelBasicConfiguratorV3NexConV3ToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.NexConV3ManualGerman);
        }

        private void switchFirmwareAndParametersToolStripMenuItem_Click(object sender, EventArgs e) {
            // The German and English variants differ only in the TextDefines constant they append.
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.MgmtV3ManualGerman);
        }

        private void nortavelBasicConfiguratorV3NexConV3ToolStripMenuItem1_Click(object sender, EventArgs e) {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.NexConV3ManualEnglish);
        }

        private void nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1_Click(object sender, EventArgs e) {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.NEXMANV3ManualEnglish);
        }

        private void switchFirmwareAndParametersDEToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.MgmtV3ManualGerman);
        }

        private void switchFirmwareAndParametersToolStripMenuItem1_Click(object sender, EventArgs e) {
            OpenPDFHelpFile(NorvoNia.startUpPath + TextDefines.MgmtV3ManualEnglish);
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e) {
            // The release notes file name comes from Resources rather than TextDefines.
            OpenPDFHelpFile(NorvoNia.startUpPath + RalreTra.Controller.Resources.Resources.NEXMANV3ReleaseNotesGerman);
        }
    }
}
