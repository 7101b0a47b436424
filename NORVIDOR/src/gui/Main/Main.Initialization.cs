/*
 * Keeps the main device grid's backing list of switch view models in step with messenger events,
 * and sets up the form's theme, localization, registration state, logging and row blinking. A
 * category selection rebuilds the whole list, while device additions, category-membership,
 * switch-object and status events add, remove or refresh single rows. Each messenger handler first
 * marshals itself onto the UI thread. Without a registered version, the list is capped at the
 * application state's device limit, and going over it on a rebuild or reaching it on an add shows
 * a warning. ListChanged on the list marks the grid as changed unless _changingSwitchList is set,
 * and a timer toggles the blink state of flashing rows at a fixed period.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using GalaSoft.MvvmLight.Messaging;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Login;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using NLog.Config;
using NLog.Targets;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using TelerikLocalizations;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        /// <summary>
        /// Adds each device of the current device list as a row, but only while the view's category
        /// id is -1 or 0; devices of other lists, other categories, and switch ids already present
        /// are skipped.
        /// </summary>
        private void DoAddDevice(Device[] entities)
        {
            foreach (Device device in entities)
            {
                // The limit is checked against the whole list before each device, not only against
                // rows of this device list. The method returns on the first device over the limit,
                // so later devices in the array are dropped; e.g. with a limit of 5 and 5 rows,
                // adding two devices shows one warning and adds neither.
                if (!_appState.RegisteredVersion && _switchListViewModels.Count(s => true) >= _appState.MaxNumberOfDevices)
                {
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList,
                                                        _appState.MaxNumberOfDevices,
                                                        0));
                    // Autodiscovery, if it is on, is switched off along with the warning before
                    // the early return.
                    if (Locator.DatabaseManagmentViewModel.AutodiscoveryEnabled)
                    {
                        Locator.DatabaseManagmentViewModel.ChangeAutodiscoveryState(false);
                    }
                    return;
                }
                if (device.SwitchListId == _deviceListId)
                {
                    if (_categoryId == -1 || _categoryId == 0)
                    {
                        // Duplicates are detected by switch id; the online flag passed here is
                        // always true, unlike the rebuild, which passes the object's IsOnline.
                        if (_switchListViewModels.All(s => s.Id != device.SwitchId))
                        {
                            SwitchListViewModel deviceVM = SwitchListViewModel.CreateFromSwitchlistObject(device.SwitchlistObject, true, _deviceListId);
                            _switchListViewModels.Add(deviceVM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list for the newly selected list and category; Invoke is synchronous,
        /// so the sender waits until the rebuild on the UI thread has finished.
        /// </summary>
        private void OnSelectedCategoryChangedMessage(SelectedCategoryChangedMessage e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => OnSelectedCategoryChangedMessage(e)));
                return;
            }
            // The lock on _messageBoxLocker serializes this rebuild with any other code that takes
            // the same lock.
            lock (_messageBoxLocker)
            {
                BringDeviceListToFront();
                // The new list and category ids are stored before any rows are built, since the
                // add, remove and update handlers compare against them.
                _deviceListId = e.SwitchListId;
                _categoryId = e.SelectedCategoryId;
                // BeginUpdate suspends grid refreshes while rows are cleared and added; EndUpdate
                // in the finally block resumes them even if the rebuild throws.
                radGridViewMain.BeginUpdate();
                bool showWarning = false;
                // Both change subscriptions are dropped while the list is rebuilt, so messages
                // sent in the meantime are not delivered to this form; GetLiveInformation is
                // called once both are registered again.
                Messenger.Default.Unregister<DomainChangedEvent<SwitchlistObject>>(this, OnSwitchlistObjectChanged);
                Messenger.Default.Unregister<DomainChangedEvent<SwitchStatus>>(this, OnSwitchStatusObjectChanged);
                try
                {
                    if (_switchListViewModels.Any())
                    {
                        _switchListViewModels.Clear();
                    }
                    List<SwitchlistObject> switchlistObjects;
                    // Without registration, only the first MaxNumberOfDevices switches are kept;
                    // e.g. 8 switches with a limit of 5 give 5 rows and set showWarning, and the
                    // warning waits until the grid update has ended.
                    if (!_appState.RegisteredVersion && e.SwitchesInCurrentlySelectedCategory.Count() > _appState.MaxNumberOfDevices)
                    {
                        showWarning = true;
                        switchlistObjects = e.SwitchesInCurrentlySelectedCategory.Take(_appState.MaxNumberOfDevices).ToList();
                    }
                    else
                    {
                        switchlistObjects = e.SwitchesInCurrentlySelectedCategory.ToList();
                    }
                    foreach (var switchlistObject in switchlistObjects)
                    {
                        var switchListViewModel = SwitchListViewModel.CreateFromSwitchlistObject(switchlistObject, switchlistObject.IsOnline, e.SwitchListId);
                        // A new model is skipped when the list's Contains already finds an equal
                        // one by the view model's own equality.
                        if (!_switchListViewModels.Contains(switchListViewModel))
                        {
                            _switchListViewModels.Add(switchListViewModel);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    radGridViewMain.EndUpdate();
                    // The warning is raised inside the lock and after EndUpdate, so the grid has
                    // already been resumed with its trimmed rows when the modal box appears.
                    if (showWarning)
                    {
                        MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceMoveToDeviceList,
                                                        _appState.MaxNumberOfDevices,
                                                        _appState.MaxNumberOfDevices));
                    }
                    // The switch-object subscription is restored in finally and the status
                    // subscription right after; because the catch above handles any exception from
                    // the rebuild, both are always restored.
                    Messenger.Default.Register<DomainChangedEvent<SwitchlistObject>>(this, OnSwitchlistObjectChanged);
                }
                Messenger.Default.Register<DomainChangedEvent<SwitchStatus>>(this, OnSwitchStatusObjectChanged);
                GetLiveInformation();
            }
        }

        /// <summary>
        /// Routes category-membership events to the add or remove helper; other change types are
        /// ignored, and the switch counter label is refreshed in finally whatever happens.
        /// </summary>
        private void OnDeviceToCategoryChanged(DomainChangedEvent<DeviceToCategory> e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action((() => OnDeviceToCategoryChanged(e))));
                return;
            }
            try
            {
                switch (e.ChangeType)
                {
                    case (DeviceState.ADDED):
                        DoAddDevicesToCategory(e.Entities);
                        break;
                    case (DeviceState.REMOVED):
                        DoRemoveDevicesFromCategory(e.Entities);
                        break;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                UpdateLabelNumCheckSwitches();
            }
        }

        /// <summary>
        /// For each removed membership, the row is removed if it belonged to the shown category. If
        /// the view's category id is -1 instead, the device's row is added unless its switch id is
        /// already present. This mirrors DoAddDevicesToCategory.
        /// </summary>
        private void DoRemoveDevicesFromCategory(DeviceToCategory[] entities)
        {
            foreach (DeviceToCategory deviceToCategory in entities)
            {
                Device device = deviceToCategory.Device;
                if (deviceToCategory.CategoryId == _categoryId)
                {
                    SwitchListViewModel switchListViewModelFound = _switchListViewModels.FirstOrDefault(s => s.Id == device.SwitchId);
                    if (switchListViewModelFound != null)
                    {
                        _switchListViewModels.Remove(switchListViewModelFound);
                    }
                }
                else if (_categoryId == -1 &&
                         _switchListViewModels.FirstOrDefault(s => s.Id == device.SwitchId) == null)
                {
                    SwitchListViewModel deviceVM = SwitchListViewModel.CreateFromSwitchlistObject(device.SwitchlistObject, true, _deviceListId);
                    _switchListViewModels.Add(deviceVM);
                }
            }
        }

        /// <summary>
        /// For each new membership in the shown category, the device's row is added once by switch
        /// id. When the view's category id is -1, the device's existing row is removed instead.
        /// </summary>
        private void DoAddDevicesToCategory(DeviceToCategory[] entities)
        {
            foreach (DeviceToCategory deviceToCategory in entities)
            {
                Device device = deviceToCategory.Device;
                if (deviceToCategory.CategoryId == _categoryId)
                {
                    if (device != null && _switchListViewModels.All(s => s.Id != device.SwitchId))
                    {
                        SwitchListViewModel deviceVM = SwitchListViewModel.CreateFromSwitchlistObject(device.SwitchlistObject, true, _deviceListId);
                        _switchListViewModels.Add(deviceVM);
                    }
                }
                else if (_categoryId == -1)
                {
                    SwitchListViewModel switchListViewModelFound = _switchListViewModels.FirstOrDefault(s => s.Id == device.SwitchId);
                    if (switchListViewModelFound != null)
                    {
                        _switchListViewModels.Remove(switchListViewModelFound);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes or removes rows for changed switch objects; BeginInvoke queues the work on the
        /// UI thread without blocking the sender. Additions are not handled here.
        /// </summary>
        private void OnSwitchlistObjectChanged(DomainChangedEvent<SwitchlistObject> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnSwitchlistObjectChanged(e)));
                return;
            }
            try
            {
                switch (e.ChangeType)
                {
                    case (DeviceState.UPDATED):
                        foreach (SwitchlistObject switchlistObject in e.Entities)
                        {
                            SwitchListViewModel switchListViewModelFound =
                                _switchListViewModels.FirstOrDefault(s => s.Id == switchlistObject.Id);
                            // Rows with a running firmware update are left untouched by UPDATED
                            // events.
                            if (switchListViewModelFound != null && !switchListViewModelFound.FirmwareUpdateRunning)
                            {
                                // The row is updated with the current _deviceListId, so it takes
                                // the list id of the view rather than a value from the event.
                                switchListViewModelFound.UpdateFromSwitchListObject(switchlistObject, switchlistObject.IsOnline, _deviceListId);
                                UpdateViewModelInGrid(switchListViewModelFound);
                            }
                        }
                        break;
                    case (DeviceState.REMOVED):
                        foreach (SwitchlistObject switchlistObject in e.Entities)
                        {
                            SwitchListViewModel switchListViewModelFound =
                                _switchListViewModels.FirstOrDefault(s => s.Id == switchlistObject.Id);
                            if (switchListViewModelFound != null)
                            {
                                _switchListViewModels.Remove(switchListViewModelFound);
                            }
                        }
                        break;
                }
            }
            finally
            {
                // The counter label is refreshed after every event, including change types the
                // switch ignores.
                UpdateLabelNumCheckSwitches();
            }
        }

        /// <summary>
        /// Applies status updates to existing rows only, matched by SwitchId. Unknown switches,
        /// rows with a running firmware update and change types other than UPDATED are skipped.
        /// </summary>
        private void OnSwitchStatusObjectChanged(DomainChangedEvent<SwitchStatus> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnSwitchStatusObjectChanged(e)));
                return;
            }
            if (e.ChangeType == DeviceState.UPDATED)
            {
                foreach (SwitchStatus switchStatus in e.Entities)
                {
                    SwitchListViewModel switchListViewModelFound = _switchListViewModels
                        .FirstOrDefault(s => s.Id == switchStatus.SwitchId);
                    if (switchListViewModelFound != null && !switchListViewModelFound.FirmwareUpdateRunning)
                    {
                        switchListViewModelFound.UpdateFromSwitchStatus(switchStatus, _deviceListId);
                        UpdateViewModelInGrid(switchListViewModelFound);
                    }
                }
            }
        }

        /// <summary>
        /// For each change the list reports, this marks the grid as changed and recomputes the
        /// default category counters, unless _changingSwitchList suppresses it.
        /// </summary>
        void switchListViewModels_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_changingSwitchList)
            {
                return;
            }
            _gridHasChanges = true;
            UpdateDefaultCategoryCounters();
        }

        /// <summary>
        /// Shows the login dialog modally and tracks success through a LoginSuccessMessage. If no
        /// such message arrives before the dialog closes, the process ends at once with exit code
        /// 0.
        /// </summary>
        private void ExecuteLogin()
        {
            LoginWPF loginForm = new LoginWPF();
            bool loginSuccess = false;
            // The lambda captures the local flag, so the message only counts if it is sent before
            // ShowDialog returns.
            Messenger.Default.Register<LoginSuccessMessage>(this, e =>
            {
                loginSuccess = true;
            });
            loginForm.ShowDialog();
            loginForm.Dispose();
            if (!loginSuccess)
            {
                Environment.Exit(0);
            }
        }

        #region InitForm

        /// <summary>
        /// Each branch creates a theme object, which is not stored, and sets the application-wide
        /// theme name; any theme value not listed falls back to Office2010Silver.
        /// </summary>
        static void InitTheme(NorvoNia.Themes theme)
        {
            switch (theme)
            {
                case NorvoNia.Themes.Desert:
                    Theme myTheme = new DesertTheme();
                    ThemeResolutionService.ApplicationThemeName = "Desert";
                    break;
                case NorvoNia.Themes.Metro:
                    Theme myMetroTheme = new TelerikMetroTheme();
                    ThemeResolutionService.ApplicationThemeName = "TelerikMetro";
                    break;
                case NorvoNia.Themes.MetroBlue:
                    Theme myMetroBlueTheme = new TelerikMetroBlueTheme();
                    ThemeResolutionService.ApplicationThemeName = "TelerikMetroBlue";
                    break;
                case NorvoNia.Themes.WindowsSeven:
                    Theme myWindows7Theme = new Windows7Theme();
                    ThemeResolutionService.ApplicationThemeName = "Windows7";
                    break;
                default:
                    Theme myOffice2010SilverTheme = new Office2010SilverTheme();
                    ThemeResolutionService.ApplicationThemeName = "Office2010Silver";
                    break;
            }
        }

        /// <summary>
        /// Replaces the current Telerik localization providers for message boxes, tree views and
        /// grids with the application's own implementations.
        /// </summary>
        static void InitRadLocalization()
        {
            Telerik.WinControls.Localization.LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new RadMessageBoxLocalization();
            Telerik.WinControls.Localization.LocalizationProvider<TreeViewLocalizationProvider>.CurrentProvider = new RadTreeViewLocalization();
            Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.UI.Localization.RadGridLocalizationProvider>.CurrentProvider = new RadGridLocalization();
        }

        /// <summary>
        /// Sets the icon, the window title and menu texts from the resource set. The title has the
        /// client tool name appended in client-server mode and the plain tool name otherwise, both
        /// after the existing Text with a leading space.
        /// </summary>
        private void RenameResouces()
        {
            Icon = Resources.StandardIcon;
            if (Globals.ClientServer)
            {
                Text = String.Format(" {0} - {1}", Text, Resources.ToolNameClient);
            }
            else
            {
                Text = String.Format(" {0} - {1}", Text, Resources.ToolName);
            }
            registerNEXMANV3ToolStripMenuItem.Text = ResourcesGlobal.TextRegister + " " + Resources.ToolName;
            nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem.Text = Resources.NortavelSwitchManager;
            nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1.Text = Resources.NortavelSwitchManager;
            nortavelHomepageToolStripMenuItem.Text = Resources.CompanyHomepage;

            // Both browser menu entries show the configured HTTP and HTTPS ports through format
            // strings.
            openWEBBrowserToolStripMenuItem.Text =
                String.Format(ResourcesGlobal.MenuItemOpenWebBrowserHttp, NorvoNia.webBrowserPort);

            openWEBBrowserHTTPSToolStripMenuItem1.Text =
                String.Format(ResourcesGlobal.MenuItemOpenWebBrowserHttps, NorvoNia.webBrowserHttpsPort);

            RenameToolStripMenu();

            // Import of NSCM lists and the support portal entry appear only for the resource set
            // whose ResourcesID is "Nortavel".
            if (Resources.ResourcesID != "Nortavel")
            {
                importNSCMSwitchlistCSVToolStripMenuItem.Visible = false;
                nortavelSupportPortalToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Decides the registration state, updates the status strip and menus, chooses the device
        /// list to open and applies grid defaults. When withCheckRegisteredSw is false, the check
        /// is skipped and the current value of _isRegisteredVersion decides.
        /// </summary>
        private void InitForm(bool withCheckRegisteredSw)
        {
            if (Globals.ClientServer)
            {
                Shown += (s, a) => Messenger.Default.Send(new CurrentUserChangedMessage(this));
            }
            if (withCheckRegisteredSw)
            {
                _isRegisteredVersion = CheckRegisteredSW();
                if (!_isRegisteredVersion)
                {
                    // For an unregistered copy, the evaluation dialog may return a user, company
                    // and key. Registration is retried only when user or company is non-empty and
                    // the key is non-empty; on success, the three values are stored and saved to
                    // config.
                    Evaluation eval = new Evaluation(ref _norvoNia);
                    eval.ShowDialog();
                    if (eval.User.Length > 0 || eval.Company.Length > 0)
                    {
                        if (eval.RegisterKey.Length > 0)
                        {
                            _isRegisteredVersion = CheckRegisteredSW(eval.User, eval.Company, eval.RegisterKey);
                            if (_isRegisteredVersion)
                            {
                                NorvoNia.registerUser = eval.User;
                                NorvoNia.registerCompany = eval.Company;
                                NorvoNia.registerKey = eval.RegisterKey;
                                NorvoNia.saveConfig();
                            }
                            else
                            {
                                if (!_isRegisteredVersion)
                                {
                                    // A failed key shows the wrong-key warning only if user or
                                    // company is shorter than 5 characters; e.g. a 4-letter user
                                    // name gives the warning, while two names of 5 or more
                                    // characters with a bad key close without any message.
                                    if (eval.User.Length < 5 || eval.Company.Length < 5)
                                    {
                                        MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorWrongKey, Resources.CompanyName, Resources.ToolNameShort));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (_isRegisteredVersion)
            {
                toolStripStatusLabelRegistration.Text = String.Format(ResourcesGlobal.RegistrationLabel1, NorvoNia.registerCompany, NorvoNia.registerUser);
                statusStrip1.BackColor = Control.DefaultBackColor;
                if (Globals.ClientServer)
                {
                    // The application state's limit is set only in client-server mode; the -1 for
                    // registered builds is never used as a limit in this code, because both limit
                    // checks run only when RegisteredVersion is false.
                    _appState.RegisteredVersion = true;
                    _appState.MaxNumberOfDevices = -1;
                }
            }
            else
            {
                toolStripStatusLabelRegistration.Text = ResourcesGlobal.RegistrationLabel2;
                // The count of 5 in the tooltip matches the device limit set below for
                // unregistered client-server mode.
                toolStripStatusLabelRegistration.ToolTipText = String.Format(ResourcesGlobal.RegistrationLabelTooltip, 5);
                statusStrip1.BackColor = Color.Red;
                if (Globals.ClientServer)
                {
                    _appState.RegisteredVersion = false;
                    _appState.MaxNumberOfDevices = 5;
                }
            }

            if (Globals.ClientServer)
            {
                // Client-server mode opens no local list file and copies the poll and live-refresh
                // intervals from configuration into the shared state.
                _openSwitchlistFilename = String.Empty;
                _appState.PollControllerInterval = NorvoNia.pollControllerInterval;
                _appState.LiveInformationRefreshInterval = NorvoNia.liveInformationRefreshInterval;
            }
            else
            {
                // Local mode reopens the last list. The value "-1" maps to Default.xml under
                // listPath, which is joined without a separator and so must end with one. An empty
                // name stays empty, and a missing file shows an error and clears the name.
                _openSwitchlistFilename = NorvoNia.lastOpenList;
                if (_openSwitchlistFilename == "-1")
                {
                    _openSwitchlistFilename = NorvoNia.listPath + "Default.xml";
                }
                else
                {
                    if (_openSwitchlistFilename != String.Empty)
                    {
                        if (!File.Exists(_openSwitchlistFilename))
                        {
                            MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorLastOpenDeviceListNotFound, _openSwitchlistFilename));
                            _openSwitchlistFilename = String.Empty;
                        }
                    }
                }
            }
            // List import is enabled only for registered versions; the BOOTP config entry, a
            // separator and two manual entries are always hidden.
            importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem.Enabled = _isRegisteredVersion;
            openBOOTPConfigToolStripMenuItem.Enabled = false;
            openBOOTPConfigToolStripMenuItem.Visible = false;
            toolStripSeparator3.Visible = false;
            frenshManualToolStripMenuItem.Visible = false;
            germanToolStripMenuItem.Visible = false;

            // After the grid defaults are set, the individual settings from config and the fixed
            // values below are applied.
            radGridViewMain.SetDefaultSettings();
            radGridViewMain.EnableFastScrolling = NorvoNia.useFastScrolling;
            EnableGridFiltering(NorvoNia.enableGridFilters);
            radGridViewMain.SetDragNDrop(true);
            radGridViewMain.ReadOnly = false;
            radGridViewMain.EnableFitLastColumnToMaxWidth(false);
            radGridViewMain.AllowColumnReorder = true;
            radGridViewMain.AllowSearchRow = false;
            // The counter label is refreshed once the grid is set up.
            UpdateLabelNumCheckSwitches();
        }

        /// <summary>
        /// Builds the NLog configuration in code. Error.log in the application path receives Error
        /// and Fatal, the resource-named log receives Info and Warn, and Debug and Trace have no
        /// rule, so they are not written. Both files share one pipe-separated layout of timestamp,
        /// message, exception and inner exception.
        /// </summary>
        private void InitNLOG()
        {
            LoggingConfiguration config = new LoggingConfiguration();

            var fileTargetError = new FileTarget("logFileError")
            {
                FileName = Path.Combine(NorvoNia.applPath, "Error.log"),
                Layout = "${date:format=dd.MM.yyyy hh\\:mm\\:ss}|${message}|${exception:format=tostring}|${onexception:inner=|${exception:format=tostring}}"
            };
            config.AddTarget(fileTargetError);

            var fileTargetInfo = new FileTarget("logFileInfo")
            {
                FileName = Path.Combine(NorvoNia.applPath, Resources.LogFilename),
                Layout = "${date:format=dd.MM.yyyy hh\\:mm\\:ss}|${message}|${exception:format=tostring}|${onexception:inner=|${exception:format=tostring}}"
            };

            config.AddTarget(fileTargetInfo);

            // Step 4. Define rules

            config.AddRuleForOneLevel(NLog.LogLevel.Info, fileTargetInfo, "*");
            // The final flag stops later rules from seeing Warn events; because the later rules
            // are for Error and Fatal only, this does not change what is written.
            config.AddRuleForOneLevel(NLog.LogLevel.Warn, fileTargetInfo, "*", true);
            config.AddRuleForOneLevel(NLog.LogLevel.Error, fileTargetError, "*");
            config.AddRuleForOneLevel(NLog.LogLevel.Fatal, fileTargetError, "*");

            // Step 5. Activate the configuration
            NLog.LogManager.Configuration = config;
        }

        #endregion

        #region LiveInformation Blinking

        /// <summary>
        /// The timer ticks every blink period on a thread-pool thread and repeats because AutoReset
        /// is true; _checkLastChanged is set after Start as the baseline for the first toggle.
        /// </summary>
        private void InitBlinkingTimer()
        {
            _checkBlinkingTimer = new System.Timers.Timer();
            _checkBlinkingTimer.AutoReset = true;
            _checkBlinkingTimer.Interval = _blinkPeriod.TotalMilliseconds;
            _checkBlinkingTimer.Elapsed += _checkBlinkingTimer_Elapsed;
            _checkBlinkingTimer.Start();
            _checkLastChanged = DateTime.Now;
        }

        /// <summary>
        /// Toggles Blink on every flashing row only when a full period has passed since the last
        /// toggle; e.g. with a 1 s period, a tick 0.99 s after the last toggle does nothing, and
        /// the next tick, near 2 s, toggles. The timestamp is reset even when no row is flashing.
        /// </summary>
        private void DoBlink()
        {
            if ((DateTime.Now - _checkLastChanged).TotalSeconds >= _blinkPeriod.TotalSeconds)
            {
                List<SwitchListViewModel> flashingModels =
                    _switchListViewModels.Where(s => s.IsFlashing == true).ToList();
                if (flashingModels != null && flashingModels.Count > 0)
                {
                    foreach (SwitchListViewModel viewModel in flashingModels)
                    {
                        viewModel.Blink = !viewModel.Blink;
                        UpdateViewModelInGrid(viewModel);
                    }
                }
                _checkLastChanged = DateTime.Now;
            }
        }

        /// <summary>
        /// This handler runs on a thread-pool thread, so both cultures are set from the GUI
        /// language on each tick before DoBlink; that thread does not share the UI thread's culture
        /// settings.
        /// </summary>
        private void _checkBlinkingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(NorvoNia.GuiLanguage);
            DoBlink();
        }

        #endregion

        /// <summary>
        /// Abort only calls Close, so the form's normal closing events run.
        /// </summary>
        public void Abort()
        {
            Close();
        }

        /// <summary>
        /// Sets the changed flag without recomputing the category counters, unlike the ListChanged
        /// handler.
        /// </summary>
        public void MarkGridHasChanges()
        {
            _gridHasChanges = true;
        }
    }
}
