/*
 * Main application window. The constructor builds it in one of two modes chosen by
 * Globals.ClientServer. Client-server mode shows a login, hosts WPF category and log views,
 * subscribes to MVVM Light messages and shows admin-only commands only to admins. Standalone mode
 * keeps the WinForms category tree with drag-drop locking and hides the admin commands. Both modes
 * bind the device grid to one BindingList of SwitchListViewModel and apply the same docking
 * limits. Once registered, view-model messages drive the form: notifications open name prompts
 * that call back into SwitchListCategoryViewModel, and device events add or remove grid rows,
 * always marshalled onto the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using AutoMapper;
using GalaSoft.MvvmLight.Messaging;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.Properties;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.ViewModel;
using SwitchListViewModel = NORVIDOR.common.SwitchListViewModel;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Globals;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using RalreTra.Interop.WPF_Helper;
using NLog;
using SnmpSharpNet;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Localization;
using Prompt = NORVIDOR.gui.common.Prompt;
using ResourcesGlobal = RalreTra.Controller.Resources.ResourcesGlobal;
using RalreTra.Application.Controls.Model;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        /// <summary>
        /// Initialised here for client-server mode; in standalone mode the constructor fetches it
        /// again once InitNLOG has set up logging.
        /// </summary>
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The grid's data source; the constructor replaces this instance before binding, so the
        /// handlers and the grid share the constructor's list.
        /// </summary>
        private readonly BindingList<SwitchListViewModel> _switchListViewModels = new BindingList<SwitchListViewModel>();
        private Dictionary<string, DocumentWindow> _openEditors = new Dictionary<string, DocumentWindow>();
        /// <summary>
        /// Starts locked: the constructor sets treeViewCategory.AllowDragDrop to the inverse of
        /// this flag, so drag-drop starts disabled.
        /// </summary>
        private Boolean _lockTreeView = true;

        private Dictionary<string, DiscoverLifePakets> _standAloneDiscoveryTasks = new Dictionary<string, DiscoverLifePakets>();

        private TimeSpan _blinkPeriod = TimeSpan.FromSeconds(1);

        private readonly BlockingCollection<SwitchListViewModel> _updateList = new BlockingCollection<SwitchListViewModel>();

        /// <summary>
        /// Sets NorvoNia before anything else reads it, then applies the configured UI language to
        /// the UI thread. It runs InitForm, branches on the mode, and then wires the grid, docking,
        /// timers and event handlers shared by both modes.
        /// </summary>
        public Main(ref NorvoNia norvoNia)
        {
            InitializeComponent();
            NorvoNia = norvoNia;

            // Only CurrentUICulture changes, and only when a language is configured; it affects
            // resource lookups made later on this thread, not the designer text
            // InitializeComponent has already loaded.
            if (norvoNia != null && !String.IsNullOrEmpty(norvoNia.GuiLanguage))
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(norvoNia.GuiLanguage);
            // The application-state service is looked up only in client-server mode; in standalone
            // mode _appState keeps whatever value it had.
            if (Globals.ClientServer)

                _appState = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>();

            //Init Logger
            if (!Globals.ClientServer)
            {
                // Standalone mode configures NLog itself before logging the start banner.
                InitNLOG();
                _logger = LogManager.GetCurrentClassLogger();
                _logger.Info("*****************************************************************************");
                _logger.Info(RalreTra.Controller.Resources.Resources.ToolName + " started!");
            }

            // Runs in both modes, before either branch changes the layout.
            InitForm(true);

            if (Globals.ClientServer)
                // Client-server mode only. As a lambda this block is a method of its own, so standalone
                // mode, which never runs it, does not load the WPF views and view models (Mono has no WPF).
                new Action(() =>
            {
                //show loginscreen at the start of the application
                ExecuteLogin();

                // register global automapper rules for client server messaging
                InteropHelper.RegisterAutoMapper();

                // Runs after the login, so the LoginViewModel read in later handlers already
                // reflects the signed-in user. Standalone mode never subscribes to these messages.
                RegisterMessenger();


                // The WPF views are built in code and placed into the designer's ElementHost
                // controls as their Child.
                var categoryView = new RalreTra.Application.Controls.View.SwitchListCategoryView();
                categoryView.InitializeComponent();

                ((System.Windows.Forms.Integration.ElementHost)this.elementHostCategoryView).Child = categoryView;

                var logView = new RalreTra.Application.Controls.View.LogMessagesServerView();
                logView.InitializeComponent();

                ((System.Windows.Forms.Integration.ElementHost)this.elementHostLogMessages).Child = logView;

                // Each mode removes one of the two tool tab strips: client-server drops
                // toolTabStrip1, standalone drops toolTabStrip2.
                toolTabStrip1.Parent.Controls.Remove(toolTabStrip1);

                // The admin-only commands below each read CurrentUserIsAdmin from the
                // LoginViewModel in the service locator, so they are visible only when an
                // administrator is logged in.
                userManagementToolStripMenuItem.Visible = CommonServiceLocator.ServiceLocator.Current
                    .GetInstance<LoginViewModel>()
                    .CurrentUserIsAdmin;

                UserManagementToolStripButton.Visible = CommonServiceLocator.ServiceLocator.Current
                    .GetInstance<LoginViewModel>()
                    .CurrentUserIsAdmin;


                databaseToolStripButton.Visible = CommonServiceLocator.ServiceLocator.Current
                    .GetInstance<LoginViewModel>()
                    .CurrentUserIsAdmin;
                DatabaseManagementToolStripMenuItem.Visible = CommonServiceLocator.ServiceLocator.Current
                    .GetInstance<LoginViewModel>()
                    .CurrentUserIsAdmin;


                // The inverse of the others: only non-admin users get the change-password item.
                ChangePasswordtoolStripMenuItem.Visible =
                    !CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                ImportSwitchlistIntoDatabaseToolStripButton.Visible =
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                ImportSwitchlistIntoDatabaseToolStripMenuItem.Visible =
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;


                toolStripSeparator7.Visible =
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;


                toolStripMenuItem2.Visible =
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                // In client-server mode neither switch-list file import is offered. Standalone
                // mode shows the XML import, and the CSV import is hidden in both modes.
                importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem.Visible = false;
                importNSCMSwitchlistCSVToolStripMenuItem.Visible = false;


                toolStripSeparator12.Visible = false;



                // The log window starts hidden, but AllowedDockState.All below lets the user bring
                // it back. Standalone mode limits it to Hidden, so there it stays out of reach.
                this.documentWindowLogMessages.DockState = DockState.Hidden;

                radDockMain.ActiveWindow = documentWindowDeviceList;

                this.documentWindowLogMessages.AllowedDockState = AllowedDockState.All;
            })();
            else
            {
                // Removing the live-information button leaves a gap, which panel3 fills by growing
                // by the button's width.
                toolTabStrip2.Parent.Controls.Remove(toolTabStrip2);
                btnGetLiveInformation.Parent.Controls.Remove(btnGetLiveInformation);
                panel3.Width += btnGetLiveInformation.Width;

                // Appended after any images the designer added, folder first and warning second,
                // so their indexes depend on how many images the list already holds.
                imageList1.Images.Add(ResourcesGlobal.Folder);
                imageList1.Images.Add(ResourcesGlobal.RedWarning_256);

                //Select root node
                treeViewCategory.ImageIndex = 0;
                // Takes the default tree's first two nodes as the all-devices and unassigned
                // nodes, so the designer must create at least two root nodes in that order.
                this._treeNodeAllDevices = treeViewDefaultCategory.Nodes[0];
                this._treeNodeUnassignedDevices = treeViewDefaultCategory.Nodes[1];

                // Starting with all devices selected means the initial view is unfiltered.
                this._selectedTreeNode = this._treeNodeAllDevices;
                // Drag-drop start and stop are tracked on the tree's DragDropService, which works
                // only once the lock button enables AllowDragDrop.
                this.treeViewCategory.TreeViewElement.DragDropService.Started += treeViewCategoryDragDropServicesStarted;
                this.treeViewCategory.TreeViewElement.DragDropService.Stopped +=
                    treeViewCategoryDragDropServicesStopped;
                treeViewCategory.AllowDragDrop = !_lockTreeView;

                // The lock image matches the initial locked state of _lockTreeView.
                btnLockTreeView.BackgroundImage = Resources.Lock2;

                btnGetLiveInformation.BackgroundImageLayout = ImageLayout.Zoom;

                // Standalone mode has no login, so user, database, syslog, password and
                // database-import commands are all hidden.
                userManagementToolStripMenuItem.Visible = false;
                UserManagementToolStripButton.Visible = false;

                databaseToolStripButton.Visible = false;
                DatabaseManagementToolStripMenuItem.Visible = false;

                SyslogServertoolStripButton.Visible = false;

                ChangePasswordtoolStripMenuItem.Visible = false;
                ImportSwitchlistIntoDatabaseToolStripButton.Visible = false;
                ImportSwitchlistIntoDatabaseToolStripMenuItem.Visible = false;
                toolStripSeparator7.Visible = false;
                toolStripMenuItem9.Visible = false;
                toolStripMenuItem2.Visible = false;

                importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem.Visible = true;
                importNSCMSwitchlistCSVToolStripMenuItem.Visible = false;

                toolStripSeparator12.Visible = true;

                this.documentWindowLogMessages.DockState = DockState.Hidden;

                radDockMain.ActiveWindow = documentWindowDeviceList;

                this.documentWindowLogMessages.AllowedDockState = AllowedDockState.Hidden;

                //register global automapper rules for client server messaging
                InteropHelper.RegisterAutoMapper();
            }
            //Rename Toolstrip Resources
            RenameResouces();

            // Floating and Hidden are left out of these flags, so the device list and category
            // window can only be docked, tabbed or auto-hidden, never closed.
            this.documentWindowDeviceList.AllowedDockState = AllowedDockState.Docked | AllowedDockState.TabbedDocument | AllowedDockState.AutoHide;

            this.toolWindowCategories.AllowedDockState = AllowedDockState.Docked | AllowedDockState.TabbedDocument | AllowedDockState.AutoHide;

            // New document windows go to the back of the tab order, so opening one does not push
            // the device list aside.
            radDockMain.DocumentManager.DocumentInsertOrder = DockWindowInsertOrder.ToBack;

            // inti i_switchListViewModels


            _switchListViewModels = new BindingList<SwitchListViewModel>();
            // Subscribed before the list is bound to the grid, so this handler sees every change
            // that reaches the grid.
            _switchListViewModels.ListChanged += switchListViewModels_ListChanged;

            radGridViewMain.DataSource = _switchListViewModels;

            // RecordComparer replaces the grid's default row sorting.
            this.radGridViewMain.MasterTemplate.SortComparer = new RecordComparer(this.radGridViewMain);

            // Subscribed before the column index is built and the saved layout is loaded, so
            // column changes made by either pass through ColumnsCollectionChanging.
            this.radGridViewMain.Columns.CollectionChanging += ColumnsCollectionChanging;

            BuildOriginalColumnIndex();
            LoadGridConfiguration();

            // Online state per device, keyed by a string.
            _onlineStatusAllDevices = new Dictionary<string, OnlineStatusObject>();

            // Stores the resize method as a delegate so it can be passed as a callback, for
            // example to Invoke.
            delegateResizeForm2DefaultSize = ResizeForm2DefaultSize;

            // DateTime.MinValue marks that no switch list timestamp is known yet. The done flag
            // starts true because no auto-save thread is running at start-up.
            _dateTimeSwitchList = DateTime.MinValue;
            _threadAutoSaveDeviceListDone = true;

            _firmwareFilename = string.Empty;
            _masterConfigFilename = string.Empty;
            _useScheduler = false;

            // The helper uses the same PathSeparator as the category tree, so paths it handles
            // match the tree's own node paths.
            _treeViewHelper = new TreeViewHelper(treeViewCategory.PathSeparator);

            SetMenuItemsForSaveConfigFiles();

            InitializeBackgroundWorker();
            // CheckedChanged is subscribed through the type, so check changes from every
            // SwitchListViewModel instance reach this form. The 200 ms System.Timers.Timer is
            // created disabled, and with no SynchronizingObject its Elapsed handler runs on a
            // thread-pool thread.
            SwitchListViewModel.CheckedChanged += SwitchListViewModelCheckedChanged;
            _checkedChangedDelayTimer = new System.Timers.Timer(200);
            _checkedChangedDelayTimer.Elapsed += CheckedChangedDelayTimerElapsed;


            InitRadLocalization();

            // The theme is taken from NorvoNia without a null check here, even though the
            // language check above allows the config to be null.
            InitTheme(NorvoNia.norviDorTheme);

            InitializeFirmwareUpdateColumn();

            // The docking handlers cover floating windows, dock-state changes, window closing and
            // layout serialisation.
            radDockMain.FloatingWindowCreated += radDock1_FloatingWindowCreated;
            radDockMain.DockStateChanged += radDock1_DockStateChanged;
            radDockMain.DockWindowClosing += radDock1_DockWindowClosing;
            // Replaces the dictionary from the field initialiser; open editor windows are keyed by
            // a string.
            _openEditors = new Dictionary<string, DocumentWindow>();
            radDockMain.DockWindowSerializing += radDock1_DockWindowSerializing;
            radGridViewMain.KeyDown += RadGridViewMain_KeyDown;

            this.treeViewCategory.Click += treeViewCategory_Click;
            this.treeViewDefaultCategory.Click += treeViewDefaultCategory_Click;

            this.menuStrip1.MenuActivate += MenuStrip_MenuActivate;
        }

        /// <summary>
        /// Registers this form with MVVM Light's default Messenger. Handlers run on whatever thread
        /// sends the message, which is why most UI work is queued with BeginInvoke.
        /// </summary>
        private void RegisterMessenger()
        {

            // Opens the basic configurator modally for the MAC address carried by the message;
            // this handler does not return until the wizard closes.
            Messenger.Default.Register<CallBasicConfiguratorMessage>(this, e =>
            {
                //call the wizzard here
                var wizzardForm = new BasicConfigurator.NexConMainForm(NorvoNia);
                wizzardForm.Macadress = e.MacAddress;
                wizzardForm.ShowDialog();
            });


            Messenger.Default.Register<SelectedCategoryChangedMessage>(this, OnSelectedCategoryChangedMessage);

            Messenger.Default.Register<DomainChangedEvent<DeviceToCategory>>(this, OnDeviceToCategoryChanged);

            Messenger.Default.Register<DomainChangedEvent<Device>>(this, OnDeviceChanged);

            Messenger.Default.Register<BulkCommandEvent>(this, OnBulkCommand);

            // Logging out ends the whole WinForms application instead of returning to a login
            // screen.
            Messenger.Default.Register<LogoutCurrentUserMessage>(this, m =>
            {
                System.Windows.Forms.Application.Exit();
            });

            Messenger.Default.Register<ExitApplicationMessage>(this, m =>
            {
                // A forced exit ends the process with code 0 at once, skipping form closing.
                // Otherwise Close lets the normal closing handlers run.
                if (m.IsForceExit)
                    Environment.Exit(0);
                this.Close();
            });

            // Each if is checked separately, not as else-if. Target-specific notifications are
            // only tested when Target is set, while CloseApplication and BringDeviceListToFront
            // act whatever the target.
            Messenger.Default.Register<NotificationMessage>(this, e =>
            {
                if (e.Target != null)
                {

                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "LegacyAppCreateSwitchList")
                    {
                        // Queued with BeginInvoke rather than called directly, so it runs from the
                        // message loop and not inside this handler.
                        this.BeginInvoke(new Action(BringDeviceListToFront));

                        Prompt.ShowDialog(new PromptParams
                        {
                            Caption = "Create new list",
                            Label = "Please enter the name of the new list:",
                            ConfirmAction = (promptResult) =>
                            {
                                // A blank or whitespace-only name only shows a warning; the list
                                // is not created and no prompt is shown again.
                                if (string.IsNullOrWhiteSpace(promptResult))
                                {
                                    MessageBoxes.ShowWarning("The name of the new list may not be empty.");
                                    return;
                                }
                                Locator.SwitchListCategoryViewModel.CreateSwitchList(promptResult);
                            }
                        });
                    }

                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "LegacyAppRenameSwitchList")
                    {

                        this.BeginInvoke(new Action(BringDeviceListToFront));
                        SwitchListCategoryViewModel vm = Locator.SwitchListCategoryViewModel;
                        // Renaming needs a selected list; without one the user is told and no
                        // prompt opens.
                        if (vm.SelectedUserSwitchList == null)
                        {
                            MessageBoxes.ShowInfo("Please select a switchlist first.");
                            return;
                        }

                        Prompt.ShowDialog(new PromptParams
                        {
                            Caption = "Rename list",
                            Label = "Please enter the new name for the list:",
                            DefaultValue = vm.SelectedUserSwitchList.Name,
                            ConfirmAction = (promptResult) =>
                            {
                                if (string.IsNullOrWhiteSpace(promptResult))
                                {
                                    MessageBoxes.ShowWarning("The name of the list may not be empty.");
                                    return;
                                }
                                vm.RenameSwitchlist(promptResult);
                            }

                        });
                    }

                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "LegacyAppSwitchListAddRootElement")
                    {
                        this.BeginInvoke(new Action(BringDeviceListToFront));
                        SwitchListCategoryViewModel vm = Locator.SwitchListCategoryViewModel;
                        // The selected list is captured when the prompt opens, so the new category
                        // goes to that list even if the selection changes meanwhile.
                        SwitchListModel selectedswitchList = vm.SelectedUserSwitchList;

                        Prompt.ShowDialog(new PromptParams
                        {
                            Caption = "Create new category",
                            Label = "Please enter the name of the new category:",
                            ConfirmAction = (promptResult) =>
                            {
                                if (string.IsNullOrWhiteSpace(promptResult))
                                {
                                    MessageBoxes.ShowWarning("The name of the new category may not be empty.");
                                    return;
                                }

                                // The duplicate check is skipped when no list is selected, so a
                                // null list falls through to the message below. Names compare with
                                // ==, which is case-sensitive: with "Core" present, "core" is
                                // accepted.
                                if (selectedswitchList != null && selectedswitchList.Categories.Any(c => c.Name == promptResult))
                                {
                                    MessageBoxes.ShowWarning("The name of the category already exists.");
                                    return;
                                }


                                if (selectedswitchList == null)
                                {
                                    MessageBoxes.ShowInfo("Please select a switchlist first.");
                                    return;
                                }

                                vm.SwitchListAddRootElement(promptResult, selectedswitchList.Id);
                            }
                        });
                    }

                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "LegacyAppSwitchListAddSubElement")
                    {
                        this.BeginInvoke(new Action(BringDeviceListToFront));
                        SwitchListCategoryViewModel vm = Locator.SwitchListCategoryViewModel;
                        // With no selected category the notification is ignored and no prompt or
                        // message is shown.
                        if (vm.SelectedCategory != null)
                        {
                            CategoryModel selectedCategory = vm.SelectedCategory;

                            Prompt.ShowDialog(new PromptParams
                            {
                                Caption = "Create new category",
                                Label = "Please enter the name of the new category:",
                                ConfirmAction = (promptResult) =>
                                {
                                    if (string.IsNullOrWhiteSpace(promptResult))
                                    {
                                        MessageBoxes.ShowWarning("The name of the new category may not be empty.");
                                        return;
                                    }

                                    // Duplicates are checked only among the direct children of the
                                    // captured category, so the same name can exist at other
                                    // levels.
                                    if (selectedCategory.Categories.Any(c => c.Name == promptResult))
                                    {
                                        MessageBoxes.ShowWarning("The name of the category already exists.");
                                        return;
                                    }

                                    vm.SwitchListAddSubElement(promptResult, selectedCategory);
                                }
                            });

                        }
                    }

                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "LegacyAppSwitchListRenameElement")
                    {
                        this.BeginInvoke(new Action(BringDeviceListToFront));
                        SwitchListCategoryViewModel vm = Locator.SwitchListCategoryViewModel;

                        if (vm.SelectedCategory != null)
                        {

                            Prompt.ShowDialog(new PromptParams
                            {
                                Caption = "Rename category",
                                Label = "Please enter the new name for the category:",
                                DefaultValue = vm.SelectedCategory.Name,
                                ConfirmAction = (promptResult) =>
                                {
                                    if (string.IsNullOrWhiteSpace(promptResult))
                                    {
                                        MessageBoxes.ShowWarning("The name of the category may not be empty.");
                                        return;
                                    }

                                    // Siblings are the parent's children, or the selected list's
                                    // root categories for a root category. SelectedCategory is
                                    // read again when confirming, and because the category is
                                    // among its own siblings, confirming the unchanged default
                                    // name reports that it already exists.
                                    if (vm.SelectedCategory.Parent != null)
                                    {
                                        if (vm.SelectedCategory.Parent.Categories.Any(c => c.Name == promptResult))
                                        {
                                            MessageBoxes.ShowWarning("The name of the category already exists.");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (vm.SelectedUserSwitchList != null)
                                        {
                                            if (vm.SelectedUserSwitchList.Categories.Any(c => c.Name == promptResult))
                                            {
                                                MessageBoxes.ShowWarning("The name of the category already exists.");
                                                return;
                                            }
                                        }
                                    }

                                    vm.SwitchListRenameElement(promptResult);



                                }
                            });
                        }
                    }

                    // Both actions are posted in order and run in that order, so the device list
                    // is in front before live information is fetched.
                    if (e.Target.Equals(typeof(SwitchListCategoryViewModel)) && e.Notification == "GetLiveInformation")
                    {
                        this.BeginInvoke(new Action(BringDeviceListToFront));
                        this.BeginInvoke(new Action(GetLiveInformation));
                    }

                    if (e.Target.Equals(typeof(LoginViewModel)) && e.Notification == "LegacyAppShowLoginDialog")
                    {
                        this.BeginInvoke(new Action(ExecuteLogin));
                    }
                }

                // Ends the application even when the message also matched a target check above.
                if (e.Notification == "CloseApplication")
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                if (e.Notification == "BringDeviceListToFront")
                {
                    this.BeginInvoke(new Action(BringDeviceListToFront));
                    return;
                }

            });

            // The status label shows only while autodiscovery is on and the user is an admin. The
            // separator shows only when both status labels show, so zero-touch running with the
            // log listener off hides it.
            Messenger.Default.Register<AutodiscoveryStateChangedMessage>(this, m =>
            {
                Action a = () =>
                {
                    toolStripLabelZeroTouchConfigRunning.Visible = m.IsAutodiscoveryEnabled && Locator.LoginViewModel.CurrentUserIsAdmin;
                    toolStripStatusSeparator.Visible = toolStripLabelZeroTouchConfigRunning.Visible && toolStripLabelLogMessageListenerRunning.Visible;
                };
                this.BeginInvoke(a);

            });

            // Same rule as the autodiscovery label, for the log-message listener; both handlers
            // recompute the separator from the current visibility of both labels.
            Messenger.Default.Register<LogMessagesListeningStateChangedMessage>(this, m =>
            {
                Action a = () =>
                {
                    toolStripLabelLogMessageListenerRunning.Visible = m.IsLogMessagesListeningEnabled && Locator.LoginViewModel.CurrentUserIsAdmin;
                    toolStripStatusSeparator.Visible = toolStripLabelZeroTouchConfigRunning.Visible && toolStripLabelLogMessageListenerRunning.Visible;
                };

                this.BeginInvoke(a);

            });

            // Registration of the layer-3 autodiscovery handler is the last registration made
            // here.
            AutodiscoverSwitchesByIPAddressRangeLayer3_RegisterHandler();

        }

        /// <summary>
        /// Suspends grid refreshing while a bulk operation runs and resumes it when the operation
        /// ends, so each started event needs a matching finished event. Invoke blocks the sending
        /// thread until the grid has handled it.
        /// </summary>
        private void OnBulkCommand(BulkCommandEvent e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    if (e.IsBulkOperationStarted)
                    {
                        radGridViewMain.BeginUpdate();
                    }
                    else
                    {
                        radGridViewMain.EndUpdate();
                    }
                }));
                return;
            }
        }

        /// <summary>
        /// Calls itself again on the UI thread when needed. Only New and Deleted change the grid;
        /// other change types only refresh the checked-switch label, which the finally block
        /// updates even if adding or removing throws.
        /// </summary>
        private void OnDeviceChanged(DomainChangedEvent<Device> e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => { OnDeviceChanged(e); }));
                return;
            }

            try
            {
                switch (e.ChangeType)
                {
                    case DeviceState.New:
                        DoAddDevice(e.Entities);
                        break;
                    case DeviceState.Deleted:
                        DoRemoveDevice(e.Entities);
                        break;
                }
            }
            finally
            {
                UpdateLabelNumCheckSwitches();
            }
        }

        /// <summary>
        /// Only devices from the switch list shown in the grid (_deviceListId) are considered, and
        /// rows are matched by view-model Id against the device's SwitchId. Devices with no row are
        /// skipped. If two rows shared an Id, only the first would go, and removing from the
        /// BindingList raises ListChanged.
        /// </summary>
        private void DoRemoveDevice(Device[] entities)
        {
            foreach (var device in entities)
            {
                if (device.SwitchListId == _deviceListId)
                {
                    var switchListModel = _switchListViewModels.FirstOrDefault(s => s.Id == device.SwitchId);

                    if (switchListModel != null)
                        _switchListViewModels.Remove(switchListModel);
                }
            }
        }

    }
}
