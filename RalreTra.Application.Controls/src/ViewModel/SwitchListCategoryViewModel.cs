/*
 * Drives the side panel where a user picks a switch list, browses its category tree, or picks one
 * of two fixed lists: Id 0 for all devices of the current list and Id -1 for those in no category.
 * Every selection is announced with a SelectedCategoryChangedMessage carrying the chosen id and
 * its switches. When the current user changes, a background worker loads the domain data and
 * builds the models; the collections are then assigned and the last saved list and category
 * restored on the UI thread. Commands and drag-and-drop handlers send inserts, updates, deletes
 * and move commands through CommandDispatcher without editing the model collections themselves;
 * handlers for DomainChangedEvent messages patch the tree and the fixed lists instead. The list
 * and category selection setters clear each other, and each selection change is saved per user
 * through the switch list facade.
 */
using AutoMapper;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Behaviours.DragDropHelpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.Properties;
using RalreTra.Application.Controls.Tasks.Jobs;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TreeListView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;

namespace RalreTra.Application.Controls.ViewModel
{
    public class SwitchListCategoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Backs UserSwitchLists. Refresh replaces the whole collection, while the domain event
        /// handlers add and remove items in place.
        /// </summary>
        private ObservableCollection<SwitchListModel> _userSwitchList;
        /// <summary>
        /// Holds the two fixed lists once Refresh has run and is empty until then. Any First or
        /// Single lookup for Id 0 or -1 made before that throws InvalidOperationException.
        /// </summary>
        private ObservableCollection<CategoryModel> _commonSwitchLists;
        private SwitchListModel _selectedUserSwitchList;
        private CategoryModel _selectedCategory;
        /// <summary>
        /// The grid row under the mouse when the context menu last opened; only
        /// ContextMenuOpenedCommand sets it.
        /// </summary>
        private GridViewRow _selectedGridViewRow;
        private CategoryModel _selectedCommonSwitchList;
        private readonly ISwitchListFacade _switchListFacade;
        private readonly ICategoriesFacade _categoriesFacade;
        private readonly IDiscoveryFacade _discoveryService;
        /// <summary>
        /// True while category editing is locked. The add, rename and delete category commands can
        /// execute only while it is false.
        /// </summary>
        private bool _lockCategoryTree;
        private ImageSource _lockCategoryTreeImage;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="switchListFacade"></param>
        /// <param name="categoriesFacade"></param>
        /// <param name="discoveryService"></param>
        /// <param name="commonServices"></param>
        public SwitchListCategoryViewModel(ISwitchListFacade switchListFacade, ICategoriesFacade categoriesFacade, IDiscoveryFacade discoveryService, CommonServicesBundle commonServices)
            : base(commonServices)
        {
            // The selections start as empty placeholder models written straight to the fields, so
            // no setter runs: nothing is saved and no selection message is sent during
            // construction.
            _switchListFacade = switchListFacade;
            _categoriesFacade = categoriesFacade;
            _discoveryService = discoveryService;
            _commonSwitchLists = new ObservableCollection<CategoryModel>();
            _userSwitchList = new ObservableCollection<SwitchListModel>();
            _selectedUserSwitchList = new SwitchListModel();
            _selectedCategory = new CategoryModel();
            _selectedCommonSwitchList = new CategoryModel();
            // The tree starts locked, matching the lock icon set next; DoLockCategoryTree flips
            // both together.
            LockCategoryTree = true;
            LockCategoryTreeImage = NorvidorImageConverter.IconToImageSource(Resources.Lock2);
        }

        /// <summary>
        /// Common predefined switch lists.
        /// 0 All Devices
        /// -1 Unassigned Devices
        /// </summary>
        public ObservableCollection<CategoryModel> CommonSwitchLists
        {
            get { return _commonSwitchLists; }
            set { Set(() => CommonSwitchLists, ref _commonSwitchLists, value); }
        }

        public CategoryModel SelectedCommonSwitchList
        {
            get { return _selectedCommonSwitchList; }
            set
            {
                // The body below runs even when Set finds the value unchanged, so assigning the
                // same list again still resends its switches.
                Set(() => SelectedCommonSwitchList, ref _selectedCommonSwitchList, value);

                #region clear selected category and other common switch lists
                if (_selectedCommonSwitchList != null)
                {
                    // Clearing SelectedCategory runs its setter, which saves the selection and
                    // sends a message with this list's id and an empty switch collection; the
                    // message sent next carries the real switches. The two setters cannot loop,
                    // because each clears the other only when it is given a non-null value.
                    SelectedCategory = null;

                    // Each device adds its own SwitchlistObject with no de-duplication, so a
                    // switch with two devices in the list appears twice.
                    var switches = new ObservableCollection<SwitchlistObject>(_selectedCommonSwitchList.Devices.Select(d => d.SwitchlistObject));

                    Messenger.Default
                        .Send(new SelectedCategoryChangedMessage(ApplicationState.CurrentDeviceListId, _selectedCommonSwitchList.Id, switches));
                }
                #endregion
            }
        }

        /// <summary>
        /// Current user category trees.
        /// </summary>
        public ObservableCollection<SwitchListModel> UserSwitchLists
        {
            get { return _userSwitchList; }
            set { Set(() => UserSwitchLists, ref _userSwitchList, value); }
        }

        /// <summary>
        /// Every assignment, including null or an unchanged value, runs DoSwitchListChanged, which
        /// needs CommonSwitchLists to already hold ids 0 and -1.
        /// </summary>
        public SwitchListModel SelectedUserSwitchList
        {
            get { return _selectedUserSwitchList; }
            set
            {
                Set(() => SelectedUserSwitchList, ref _selectedUserSwitchList, value);
                DoSwitchListChanged();
            }
        }

        public CategoryModel SelectedCategory
        {
            get { return _selectedCategory; }
            set
            {
                Set(() => SelectedCategory, ref _selectedCategory, value);

                #region clear common switch list selected item
                if(_selectedCategory != null)
                {
                    SelectedCommonSwitchList = null;        //this clears the selected item in the other tree as SingleSelection is set for both trees.
                }
                #endregion

                //change the device list
                var switches = new ObservableCollection<SwitchlistObject>((_selectedCategory == null ? new List<SwitchlistObject>() : _selectedCategory.Devices.Select(d => d.SwitchlistObject)));
                // Example: with SelectedCategory null and the Id -1 list selected, categoryId is
                // -1 and switches is empty; with nothing selected at all it falls back to 0.
                var categoryId = _selectedCategory != null ? _selectedCategory.Id : SelectedCommonSwitchList != null ? SelectedCommonSwitchList.Id : 0;

                //save the selection in the db
                SaveSwitchListAndCategoryChange(SelectedUserSwitchList?.Id, categoryId);
                // Sent after the save on every assignment. When no category is selected, listeners
                // get an empty collection rather than null.
                Messenger.Default.Send(new SelectedCategoryChangedMessage(ApplicationState.CurrentDeviceListId, categoryId, switches));
            }
        }

        public bool LockCategoryTree
        {
            get { return _lockCategoryTree; }
            set { Set(() => LockCategoryTree, ref _lockCategoryTree, value); }
        }

        /// <summary>
        /// Bound image for the lock toggle; DoLockCategoryTree keeps it in step with
        /// LockCategoryTree.
        /// </summary>
        public ImageSource LockCategoryTreeImage
        {
            get { return _lockCategoryTreeImage; }
            set { Set(() => LockCategoryTreeImage, ref _lockCategoryTreeImage, value); }
        }

        /// <summary>
        /// A new command object is built each time the property is read. No CanExecute predicate is
        /// passed. In the non-legacy path the name is prompted for and handed to CreateSwitchList.
        /// </summary>
        public ICommand AddListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // All commands except LockCategoryTreeCommand run this access check before
                    // their own work; the login view model decides what it does for a denied user.
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    // In the legacy app the action is handed off as a notification with a fixed
                    // token, and no prompt is shown here.
                    if (ViewModelLocator.IsLegacyApp)
                    {
                        Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "LegacyAppCreateSwitchList"));
                    }
                    else
                    {
                        RadWindow.Prompt(new DialogParameters
                        {
                            Content = "Please enter the name of the new list:",
                            Header = "Create new list",
                            Closed = (sender, args) =>
                            {
                                // DialogResult is nullable. Only an explicit true goes on, so
                                // Cancel or closing the window does nothing.
                                if (args.DialogResult.HasValue && args.DialogResult.Value)
                                {
                                    // Names made only of whitespace are rejected along with empty
                                    // ones; other names are passed on untrimmed.
                                    if (string.IsNullOrWhiteSpace(args.PromptResult))
                                    {
                                        MessageBox.Show("The name of the new list may not be empty.", "List name empty",
                                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                        return;
                                    }

                                    CreateSwitchList(args.PromptResult);
                                }
                            }
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Enabled only for a selected list that is Editable. The null check inside still guards an
        /// execution that bypasses CanExecute.
        /// </summary>
        public ICommand RenameListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");
                    if (ViewModelLocator.IsLegacyApp)
                    {
                        Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "LegacyAppRenameSwitchList"));
                    }
                    else
                    {
                        if (SelectedUserSwitchList == null)
                        {
                            MessageBox.Show("Please select a switchlist first.", "No list selected", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        // The prompt is prefilled with the current name. List names get no
                        // duplicate check here, unlike category names.
                        RadWindow.Prompt(new DialogParameters
                        {
                            Content = "Please enter the new name for the list:",
                            DefaultPromptResultValue = SelectedUserSwitchList.Name,
                            Header = "Rename list",
                            Closed = (sender, args) =>
                            {
                                if (args.DialogResult.HasValue && args.DialogResult.Value)
                                {
                                    if (string.IsNullOrWhiteSpace(args.PromptResult))
                                    {
                                        MessageBox.Show("The name of the list may not be empty.", "List name empty",
                                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                        return;
                                    }

                                    RenameSwitchlist(args.PromptResult);
                                }
                            }
                        });
                    }
                }, e => SelectedUserSwitchList != null && SelectedUserSwitchList.Editable);
            }
        }

        public ICommand DeleteListCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    // This is sent before the access check and before the confirmation, so the
                    // device list comes to the front even when the user then cancels.
                    Messenger.Default.Send(new NotificationMessage(this, "BringDeviceListToFront"));

                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    if (SelectedUserSwitchList == null)
                    {
                        MessageBox.Show("Please select a switchlist first.", "No list selected", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    var result = MessageBox.Show($"Are you sure that you want to delete the list '{SelectedUserSwitchList.Name}' and all of its categories?", "Delete list", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (result != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // Only the Id is filled in. The command does not touch UserSwitchLists;
                    // DoDeleteSwitchList removes the model when a Deleted switch list event
                    // arrives.
                    CommandDispatcher.DeleteEntity(new SwitchList { Id = SelectedUserSwitchList.Id }, true);
                }, e => SelectedUserSwitchList != null && SelectedUserSwitchList.Editable);
            }
        }

        /// <summary>
        /// Enabled only for admins while the category tree is unlocked.
        /// </summary>
        public ICommand AddRootCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    if (ViewModelLocator.IsLegacyApp)
                    {
                        Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "LegacyAppSwitchListAddRootElement"));
                    }
                    else
                    {
                        if (SelectedUserSwitchList == null)
                        {
                            MessageBox.Show("Please select a switchlist first.", "No list selected", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        // The list id is captured when the command runs, before the prompt opens.
                        var id = SelectedUserSwitchList.Id;

                        RadWindow.Prompt(new DialogParameters
                        {
                            Content = "Please enter the name of the new category:",
                            Header = "Create new category",
                            Closed = (sender, args) =>
                            {
                                if (args.DialogResult.HasValue && args.DialogResult.Value)
                                {
                                    if (string.IsNullOrWhiteSpace(args.PromptResult))
                                    {
                                        MessageBox.Show("The name of the new category may not be empty.", "Category name empty",
                                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                        return;
                                    }

                                    // Duplicates are checked only among the list's root
                                    // categories, using case-sensitive ==, so "Cabinet" and
                                    // "cabinet" can both exist.
                                    if (SelectedUserSwitchList != null && SelectedUserSwitchList.Categories.Any(c => c.Name == args.PromptResult))
                                    {
                                        WPFMessageBoxes.ShowWarning("The name of the category already exists.");
                                        return;
                                    }

                                    SwitchListAddRootElement(args.PromptResult, id);
                                }
                            }
                        });
                    }
                }, e => ApplicationState.CurrentUser.IsAdmin() && !LockCategoryTree);
            }
        }

        public ICommand AddSubCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    if (ViewModelLocator.IsLegacyApp)
                    {
                        Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "LegacyAppSwitchListAddSubElement"));
                    }
                    else
                    {
                        // The parent is captured before the prompt, so the new category goes under
                        // this category even if the selection changes while the dialog is open.
                        var category = SelectedCategory;

                        if (category != null)
                        {
                            RadWindow.Prompt(new DialogParameters
                            {
                                Content = "Please enter the name of the new category:",
                                Header = "Create new category",
                                Closed = (sender, args) =>
                                {
                                    if (args.DialogResult.HasValue && args.DialogResult.Value)
                                    {
                                        if (string.IsNullOrWhiteSpace(args.PromptResult))
                                        {
                                            MessageBox.Show("The name of the new category may not be empty.", "Category name empty", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                            return;
                                        }

                                        // The duplicate check reads SelectedCategory when the
                                        // dialog closes and looks only at its direct children;
                                        // deeper descendants may share the name.
                                        if (SelectedCategory.Categories.Any(c => c.Name == args.PromptResult))
                                        {
                                            WPFMessageBoxes.ShowWarning("The name of the category already exists.");
                                            return;
                                        }

                                        SwitchListAddSubElement(args.PromptResult, category);
                                    }
                                }
                            });
                        }
                    }
                }, e => SelectedCategory != null && ApplicationState.CurrentUser.IsAdmin() && !LockCategoryTree);
            }
        }

        public ICommand DeleteCategoryCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    if (SelectedCategory == null)
                    {
                        MessageBox.Show("Please select a category first.", "No category selected", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    var result = MessageBox.Show($"Are you sure that you want to delete the category '{SelectedCategory.Name}' and all of its sub-categories and switches?",
                        "Delete category",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question);

                    if (result != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // A Category that carries only the Id is all the delete needs.
                    var category = new Category(SelectedCategory.Id);

                    CommandDispatcher.DeleteEntity(category, true);
                    // If the deleted category is still selected after the delete returns, the
                    // selection moves to the Id 0 list. Single throws unless exactly one entry has
                    // Id 0.
                    if (SelectedCategory != null && SelectedCategory.Id == category.Id)
                    {
                        SelectedCommonSwitchList = CommonSwitchLists.Single(c => c.Id == 0);
                    }
                }, e => SelectedCategory != null && ApplicationState.CurrentUser.IsAdmin() && !LockCategoryTree);
            }
        }

        public ICommand RenameCategoryCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    if (ViewModelLocator.IsLegacyApp)
                    {
                        Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "LegacyAppSwitchListRenameElement"));
                    }
                    else
                    {
                        if (SelectedCategory != null)
                        {
                            RadWindow.Prompt(new DialogParameters
                            {
                                Content = "Please enter the new name for the category:",
                                DefaultPromptResultValue = SelectedCategory.Name,
                                Header = "Rename category",
                                Closed = (sender, args) =>
                                {
                                    if (args.DialogResult.HasValue && args.DialogResult.Value)
                                    {
                                        if (string.IsNullOrWhiteSpace(args.PromptResult))
                                        {
                                            MessageBox.Show("The name of the category may not be empty.", "Category name empty", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                            return;
                                        }

                                        // Siblings are the parent's children, or the list's root
                                        // categories for a top-level category. The category counts
                                        // as its own sibling, so confirming the unchanged name
                                        // shows the duplicate warning.
                                        if (SelectedCategory.Parent != null && SelectedCategory.Parent.Categories.Any(c => c.Name == args.PromptResult)
                                        || SelectedCategory.Parent == null && SelectedUserSwitchList != null && SelectedUserSwitchList.Categories.Any(c => c.Name == args.PromptResult))
                                        {
                                            WPFMessageBoxes.ShowWarning("The name of the category already exists.");
                                            return;
                                        }

                                        SwitchListRenameElement(args.PromptResult);
                                    }
                                }
                            });
                        }
                    }
                }, e => SelectedCategory != null && ApplicationState.CurrentUser.IsAdmin() && !LockCategoryTree);
            }
        }

        public ICommand ContextMenuOpenedCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Access denied for user!");

                    // Only a RadContextMenu source can report the clicked row, so null events and
                    // any other source are ignored.
                    if (e == null)
                    {
                        return;
                    }

                    if (e.Source == null)
                    {
                        return;
                    }

                    if (!(e.Source is RadContextMenu))
                    {
                        return;
                    }

                    // GetClickedElement finds the grid row the menu was opened on, so a
                    // right-click selects that row's category before any menu item runs.
                    _selectedGridViewRow = (e.Source as RadContextMenu).GetClickedElement<GridViewRow>();
                    if (_selectedGridViewRow != null)
                    {
                        // If the row's item is not a CategoryModel, the cast gives null and the
                        // category selection is cleared.
                        var userSwitch = _selectedGridViewRow.Item as CategoryModel;

                        SelectedCategory = userSwitch;
                    }
                });
            }
        }

        /// <summary>
        /// Toggles the lock only after a full reload. It is enabled only for a selected list that
        /// is Editable, and it runs no access check.
        /// </summary>
        public ICommand LockCategoryTreeCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
                {
                    DoLockCategoryTree();
                }, e => SelectedUserSwitchList != null && SelectedUserSwitchList.Editable);
            }
        }

        /// <summary>
        /// Asks the facade to lock (flag true) or unlock a switch for the logged-in user and
        /// returns the facade's boolean result unchanged.
        /// </summary>
        public bool LockUnlockSwitch(int switchId, bool flag)
        {
            var msg = _switchListFacade.LockUnlockSwitch(new RequestLockUnlockSwitchMessage
            {
                UserId = (Locator.LoginViewModel.CurrentUser).Id,
                SwitchId = switchId,
                Lock = flag
            });

            return msg;
        }

        /// <summary>
        /// If the reply has no lock owner, a User with Id 0 is used instead, so the returned object
        /// never holds a null User.
        /// </summary>
        public SwitchObjectLockDto IsSwitchIsLocked(int switchId)
        {
            var msg = _switchListFacade.SwitchIsLocked(new RequestSwitchIsLockedMessage()
            {
                UserId = (Locator.LoginViewModel.CurrentUser).Id,
                SwitchId = switchId,
            });

            var switchInfo = new SwitchObjectLockDto
            {
                User = msg.User ?? new RalreTra.Domain.Domain.UserDomain.User { Id = 0 },
                IsLocked = msg.IsLocked
            };

            return switchInfo;
        }

        /// <summary>
        /// Releases the switch locks of the logged-in user; only UserId is set on the request.
        /// </summary>
        public void ReleaseAllUserSwitchesLocks()
        {
            _switchListFacade.ReleaseAllUserSwitchesLocks(new RequestLockUnlockSwitchMessage
            {
                UserId = (Locator.LoginViewModel.CurrentUser).Id,
            });
        }

        /// <summary>
        /// Only subscribes to messages; the switch lists are first loaded when a
        /// CurrentUserChangedMessage arrives.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            InitializeSubscribtions();
        }

        /// <summary>
        /// First throws unless two things hold when InsertEntity returns: newList has its Id, and
        /// UserSwitchLists holds a model with that Id (DoAddSwitchList adds such models). Selecting
        /// the model then runs DoSwitchListChanged.
        /// </summary>
        public void CreateSwitchList(string listName)
        {
            var newList = new SwitchList();
            newList.Name = listName;

            CommandDispatcher.InsertEntity(newList, true);

            var model = UserSwitchLists.First(m => m.Id == newList.Id);

            SelectedUserSwitchList = model;
        }

        /// <summary>
        /// Changes the name on the domain object held in ApplicationState before sending it as an
        /// update. If the selected list is not found in the domain, nothing happens.
        /// </summary>
        public void RenameSwitchlist(string newListName)
        {
            var switchListToRename = ApplicationState.Domain.SwitchLists.FirstOrDefault(sl => sl.Id == SelectedUserSwitchList.Id);

            if (switchListToRename == null) return;

            switchListToRename.Name = newListName;

            CommandDispatcher.UpdateEntity(switchListToRename, true);
        }

        /// <summary>
        /// Creates a top-level category, with a null parent, under SelectedUserSwitchList.Id. After
        /// the insert the model is looked up in the tree and selected only if found.
        /// </summary>
        public void SwitchListAddRootElement(string rootElementName, int switchId)
        {
            var newId = new Category(SelectedUserSwitchList.Id, null, rootElementName);

            CommandDispatcher.InsertEntity(newId, true);

            var category = SelectedUserSwitchList.FindCategoryRecusively(c => c.Id == newId.Id);

            if (category != null)
            {
                SelectedCategory = category;
            }
        }

        /// <summary>
        /// Works like SwitchListAddRootElement but under parentCategory. Here the lookup result is
        /// assigned without a null check, so a miss clears the category selection.
        /// </summary>
        public void SwitchListAddSubElement(string subCategoryName, CategoryModel parentCategory)
        {
            var newCategory = new Category(SelectedUserSwitchList.Id, parentCategory.Id, subCategoryName);

            CommandDispatcher.InsertEntity(newCategory, true);

            var category = SelectedUserSwitchList.FindCategoryRecusively(c => c.Id == newCategory.Id);

            SelectedCategory = category;
        }

        /// <summary>
        /// Maps the selected model to a new Category, so only that copy gets the new name. The
        /// model keeps its old name here; DoUpdateCategory maps Changed events onto the models.
        /// </summary>
        public void SwitchListRenameElement(string newCategoryName)
        {
            var category = Mapper.Map<Category>(SelectedCategory);
            category.Name = newCategoryName;

            CommandDispatcher.UpdateEntity(category, true);
        }

        /// <summary>
        /// Reads the saved list and category ids on the calling thread, then runs Refresh on a
        /// worker. IsBusy is cleared when the worker completes, whether or not it failed.
        /// </summary>
        private void InitializeSwitchLists()
        {
            var lastUsedSwitchListId = ApplicationState.CurrentUser.LastSwitchListId;
            var lastUsedCategoryId = ApplicationState.CurrentUser.LastSelectedCategoryId;

            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                // Refresh gets the ids captured above, so a user change restores that user's saved
                // list and category.
                Refresh(lastUsedSwitchListId, lastUsedCategoryId);
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                IsBusy = false;
            };

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Reloads the domain data and rebuilds every model, then swaps them in on the UI thread
        /// and restores the selection. Both callers run it on a worker thread. Null arguments fall
        /// back to the current selection, which is how DoLockCategoryTree keeps what is selected.
        /// </summary>
        private void Refresh(int? lastUsedSwitchListId = null, int? lastUsedCategoryId = null)
        {
            if (lastUsedSwitchListId == null && SelectedUserSwitchList != null)
            {
                lastUsedSwitchListId = SelectedUserSwitchList.Id;
            }

            if (lastUsedCategoryId == null && SelectedCategory != null)
            {
                lastUsedCategoryId = SelectedCategory.Id;
            }

            // Id of the fixed list to restore, or 0 when none is selected. It is used only when no
            // category id is known.
            var lastUsedCommonSwitchList = SelectedCommonSwitchList != null ? SelectedCommonSwitchList.Id : 0;

            // Switches and devices are fetched only while the domain collections are not yet
            // loaded; later refreshes reuse them.
            if (!ApplicationState.Domain.Switches.Loaded)
            {
                var messageResult = _discoveryService.GetAllDbSwitches(new RequestGetAllDbSwitchesMessage());
                ApplicationState.Domain.Switches.ReinitializeValues(messageResult.NewSwitches);
            }

            if (!ApplicationState.Domain.Devices.Loaded)
            {
                ApplicationState.Domain.Devices.ReinitializeValues(_discoveryService.GetAllDevices().ToList());

                // Links each device to its switch in both directions. First throws if a device
                // refers to a switch id that is not loaded.
                foreach (var device in ApplicationState.Domain.Devices)
                {
                    var switchlistObject = ApplicationState.Domain.Switches.First(s => s.Id == device.SwitchId);
                    device.SwitchlistObject = switchlistObject;
                    switchlistObject.Devices.Add(device);
                }
            }

            ReloadSwitchListsAndCategories();

            var commonSwitchLists = CreateEmptyCommonSwitchLists();
            var userSwitchLists = PrepareSwitchListModel();

            // The fixed lists are emptied and the devices placed into the user lists before any of
            // these collections becomes visible.
            DistributeDevices(commonSwitchLists, userSwitchLists);

            System.Threading.Thread.Sleep(1000);
            // The collections and selections must be assigned on the UI thread, since the setters
            // raise PropertyChanged for bound controls and send selection messages.
            Dispatcher.Invoke(() =>
            {
                CommonSwitchLists = commonSwitchLists;
                UserSwitchLists = userSwitchLists;

                // Setting the list runs DoSwitchListChanged, which selects the Id 0 list; the
                // steps below may then replace that with a category.
                SelectedUserSwitchList = UserSwitchLists.SingleOrDefault(l => l.Id == lastUsedSwitchListId);

                // When the remembered list is gone, the first list (name order at build time) is
                // taken and no category is restored.
                if (SelectedUserSwitchList == null)
                {
                    if (UserSwitchLists.Any())
                    {
                        SelectedUserSwitchList = UserSwitchLists.First();
                    }
                }
                else
                {
                    if (lastUsedCategoryId != null)
                    {
                        var previouslySelectedCategory = lastUsedCategoryId.Value;
                        // Only positive ids are categories. For 0 or -1 nothing is assigned, so
                        // the Id 0 list chosen by DoSwitchListChanged stays selected; a saved -1,
                        // for example, ends up showing the Id 0 list.
                        if (previouslySelectedCategory > 0)
                        {
                            SelectedCategory = SelectedUserSwitchList.FindCategoryRecusively(c => c.Id == previouslySelectedCategory);
                        }
                    }
                    else
                    {
                        // Reached only when no category id was known at all, neither passed in nor
                        // selected.
                        SelectedCommonSwitchList = CommonSwitchLists.FirstOrDefault(x => x.Id == lastUsedCommonSwitchList);
                    }
                }
            });
        }

        /// <summary>
        /// Built fresh on every refresh, so older fixed-list instances no longer match
        /// CommonSwitchLists after the swap; that is why the previous choice is restored by id.
        /// </summary>
        private ObservableCollection<CategoryModel> CreateEmptyCommonSwitchLists()
        {
            return new ObservableCollection<CategoryModel>
            {
                new CategoryModel {Id = 0, Name = "All Devices"},
                new CategoryModel {Id = -1, Name = "Unassigned Devices"}
            };
        }

        /// <summary>
        /// Maps every domain switch list to a model and sorts by name with the default comparer.
        /// The first entry is the fallback selection in Refresh.
        /// </summary>
        private ObservableCollection<SwitchListModel> PrepareSwitchListModel()
        {
            return new ObservableCollection<SwitchListModel>(
                Mapper
                    .Map<List<SwitchListModel>>(ApplicationState.Domain.SwitchLists)
                    .OrderBy(s => s.Name).ToList());
        }

        /// <summary>
        /// The facade is queried on every call, but its result is used only while the switch lists
        /// are not loaded. Categories are then gathered with SelectMany over each loaded list's
        /// Categories.
        /// </summary>
        private void ReloadSwitchListsAndCategories()
        {
            var messageResult = _switchListFacade.GetUserSwitchLists(new RequestUserSwitchListsMessage
            {
                UserId = (Locator.LoginViewModel.CurrentUser).Id,
            });

            if (!ApplicationState.Domain.SwitchLists.Loaded)
            {
                ApplicationState.Domain.SwitchLists.ReinitializeValues(messageResult.SwitchLists);
            }

            if (!ApplicationState.Domain.Categories.Loaded)
            {
                var categories = ApplicationState.Domain.SwitchLists
                    .SelectMany(sl => sl.Categories).ToList();

                ApplicationState.Domain.Categories.ReinitializeValues(categories);
            }
        }

        /// <summary>
        /// Restores a selection from the logged-in user's saved category id. 0 and -1 pick the
        /// matching fixed list, any other id is looked up in the selected list's tree, and no saved
        /// id leaves the selection alone.
        /// </summary>
        private void RestorePreviouslySelectedCategoryWithSwitches()
        {
            if (Locator.LoginViewModel.CurrentUser.LastSelectedCategoryId != null)
            {
                var previouslySelectedCategory = Locator.LoginViewModel.CurrentUser.LastSelectedCategoryId.Value;
                if (previouslySelectedCategory == 0)
                {
                    SelectedCommonSwitchList = CommonSwitchLists.Single(l => l.Id == 0);
                    return;
                }

                if (previouslySelectedCategory == -1)
                {
                    SelectedCommonSwitchList = CommonSwitchLists.Single(l => l.Id == -1);
                    return;
                }

                if (SelectedUserSwitchList != null)
                {
                    SelectedCategory = SelectedUserSwitchList.FindCategoryRecusively(c => c.Id == previouslySelectedCategory);
                }
                else
                {
                    SelectedCategory = null;
                }
            }
        }

        /// <summary>
        /// Domain change events arrive through MessengerInstance; user changes and drop
        /// notifications arrive through Messenger.Default.
        /// </summary>
        private void InitializeSubscribtions()
        {
            MessengerInstance.Register<DomainChangedEvent<SwitchList>>(this, OnSwitchListChanged);
            MessengerInstance.Register<DomainChangedEvent<Category>>(this, OnCategoryChanged);
            MessengerInstance.Register<DomainChangedEvent<DeviceToCategory>>(this, OnDeviceToCategoryChanged);
            MessengerInstance.Register<DomainChangedEvent<Device>>(this, OnDeviceChanged);
            MessengerInstance.Register<PingDoneEvent>(this, OnPing);

            Messenger.Default.Register<CurrentUserChangedMessage>(this, e =>
            {
                InitializeSwitchLists();
            }, false);

            DragAndDropSubscription();
        }

        /// <summary>
        /// Static, so one lock is shared by every instance of this view model. It keeps ping
        /// recalculation and device add or delete handling from running at the same time.
        /// </summary>
        private static object _devicesLocker = new object();

        /// <summary>
        /// Runs on whichever thread sends the event, with no marshalling to the UI thread. It
        /// recalculates the fixed lists and the selected list's root categories.
        /// </summary>
        private void OnPing(PingDoneEvent obj)
        {
            lock (_devicesLocker)
            {
                foreach (var item in CommonSwitchLists)
                {
                    item.RecalculateFields();
                }

                if (SelectedUserSwitchList != null)
                {
                    foreach (var item in SelectedUserSwitchList.Categories)
                    {
                        item.RecalculateFields();
                    }
                }
            }
        }

        private void OnDeviceChanged(DomainChangedEvent<Device> obj)
        {
            // Calls itself again on the UI thread and returns, so the body below always runs on
            // the dispatcher thread. Invoke blocks the sending thread until that call finishes.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() =>
                {
                    OnDeviceChanged(obj);
                });

                return;
            }

            lock (_devicesLocker)
            {

                // Only Added and Deleted change anything here; other change types are ignored.
                switch (obj.ChangeType)
                {
                    case DeviceState.Added:
                        DoAddDevice(obj.Entities);
                        break;

                    case DeviceState.Deleted:
                        DoDeleteDevice(obj.Entities);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only devices of the selected list are handled. Each is found in the Id 0 list by
        /// SwitchId, and that same instance is then removed from the Id -1 list.
        /// </summary>
        private void DoDeleteDevice(Device[] entities)
        {
            if (SelectedUserSwitchList == null)
            {
                return;
            }

            foreach (var device in entities)
            {
                if (device.SwitchListId == SelectedUserSwitchList.Id)
                {
                    var unassignedDevices = CommonSwitchLists.First(c => c.Id == 0);
                    var currentDevice = unassignedDevices.Devices.FirstOrDefault(d => d.SwitchId == device.SwitchId);
                    if (currentDevice != null)
                    {
                        unassignedDevices.Devices.Remove(currentDevice);
                    }
                    unassignedDevices.RecalculateFields();

                    var allDevices = CommonSwitchLists.First(c => c.Id == -1);
                    allDevices.Devices.Remove(currentDevice);
                    allDevices.RecalculateFields();
                }
            }
        }

        /// <summary>
        /// A device joins the Id 0 and Id -1 lists only if it belongs to the selected list and the
        /// Id 0 list has no device with the same SwitchId yet. The duplicate check is by switch,
        /// not by device Id.
        /// </summary>
        private void DoAddDevice(Device[] entities)
        {
            foreach (var entity in entities)
            {
                if (SelectedUserSwitchList != null && entity.SwitchListId == SelectedUserSwitchList.Id)
                {
                    var category = CommonSwitchLists.First(c => c.Id == 0);

                    if (category.Devices.All(d => d.SwitchId != entity.SwitchId))
                    {
                        category.Devices.Add(entity);
                        category.RecalculateFields();

                        var allDevices = CommonSwitchLists.First(c => c.Id == -1);
                        allDevices.Devices.Add(entity);
                        allDevices.RecalculateFields();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads everything on a worker, wrapped in BulkCommandEvent true and false; the finally
        /// block sends the false event even if Refresh throws.
        /// </summary>
        private void DoLockCategoryTree()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                MessengerInstance.Send(new BulkCommandEvent(true));
                try
                {
                    Refresh();
                }
                finally
                {
                    MessengerInstance.Send(new BulkCommandEvent(false));
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                // On failure the lock state and icon stay as they were, and the error text is
                // shown.
                if (args.Error != null)
                {
                    IsBusy = false;
                    WPFMessageBoxes.ShowWarning(args.Error.Message);
                    return;
                }

                // The lock flips only after a successful reload, so unlocking always shows freshly
                // loaded categories.
                LockCategoryTree = !LockCategoryTree;
                if (LockCategoryTree)
                {
                    LockCategoryTreeImage = NorvidorImageConverter.IconToImageSource(Resources.Lock2);
                }
                else
                {
                    LockCategoryTreeImage = NorvidorImageConverter.IconToImageSource(Resources.Unlock2);
                }

                Messenger.Default.Send(new NotificationMessage(this, typeof(SwitchListCategoryViewModel), "GetLiveInformation"));
                IsBusy = false;
            };
            worker.RunWorkerAsync();
            // The busy state is set after the worker starts; both completion paths clear it.
            BusyIndicator.Mode = BusyIndicator.BusyIndicatorMode.WaitCursor;
            IsBusy = true;
        }

        /// <summary>
        /// Static lock shared by all instances for device-to-category events, separate from
        /// _devicesLocker.
        /// </summary>
        private static object _deviceToCategoryLocker = new object();

        private void OnDeviceToCategoryChanged(DomainChangedEvent<DeviceToCategory> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() =>
                {
                    OnDeviceToCategoryChanged(e);
                });

                return;
            }

            // Runs on the UI thread after the same marshalling as OnDeviceChanged; the lock keeps
            // batches from overlapping.
            lock (_deviceToCategoryLocker)
            {
                switch (e.ChangeType)
                {
                    case DeviceState.Added:
                        DoAddDeviceToCategory(e.Entities);
                        break;

                    case DeviceState.Changed:
                        DoUpdateDeviceToCategory(e.Entities);
                        break;

                    case DeviceState.Deleted:
                        DoDeleteDeviceFromCategory(e.Entities);
                        break;
                }
            }
        }

        /// <summary>
        /// For each removed assignment, the device is taken out of the category model and counts
        /// are recalculated from the root. For the selected list the device is also added back to
        /// the Id -1 list. Unknown device ids are skipped, but First throws for an unknown category
        /// id.
        /// </summary>
        private void DoDeleteDeviceFromCategory(DeviceToCategory[] entities)
        {
            foreach (var deviceToCategory in entities)
            {
                var device = ApplicationState.Domain.Devices.FirstOrDefault(c => c.Id == deviceToCategory.DeviceId);

                if (device != null)
                {
                    var category = ApplicationState.Domain.Categories.First(c => c.Id == deviceToCategory.CategoryId);

                    var switchlist = UserSwitchLists.FirstOrDefault(sl => sl.Id == category.SwitchListId);

                    if (switchlist != null)
                    {
                        var categoryModel = switchlist.FindCategoryRecusively(c => c.Id == category.Id);
                        categoryModel.Devices.Remove(device);
                        // When RootCategory yields null, the category itself is recalculated
                        // instead.
                        var ancestor = categoryModel.RootCategory();
                        ancestor = ancestor == null ? categoryModel : ancestor;
                        ancestor.RecalculateFields();

                        // Reads SelectedUserSwitchList.Id, so a selected list is required at this
                        // point.
                        if (switchlist.Id == SelectedUserSwitchList.Id)
                        {
                            var unassignedDevices = CommonSwitchLists.First(c => c.Id == -1);
                            unassignedDevices.Devices.Add(device);
                            unassignedDevices.RecalculateFields();
                        }
                    }
                }
            }
        }

        private void DoUpdateDeviceToCategory(DeviceToCategory[] entities)
        {
        }

        /// <summary>
        /// Mirror of the delete: adds the device to the category model, recalculates from its root,
        /// and for the selected list removes it from the Id -1 list. Here the switch list lookup
        /// uses First, so an assignment for a list not in UserSwitchLists throws.
        /// </summary>
        private void DoAddDeviceToCategory(DeviceToCategory[] entities)
        {
            foreach (var deviceToCategory in entities)
            {
                var device = ApplicationState.Domain.Devices.FirstOrDefault(c => c.Id == deviceToCategory.DeviceId);

                if (device != null)
                {
                    var category = ApplicationState.Domain.Categories.First(c => c.Id == deviceToCategory.CategoryId);

                    var switchlist = UserSwitchLists.First(sl => sl.Id == category.SwitchListId);
                    var categoryModel = switchlist.FindCategoryRecusively(c => c.Id == category.Id);
                    categoryModel.Devices.Add(device);
                    var ancestor = categoryModel.RootCategory();
                    ancestor = ancestor == null ? categoryModel : ancestor;
                    ancestor.RecalculateFields();

                    if (switchlist.Id == SelectedUserSwitchList.Id)
                    {
                        var unassignedDevices = CommonSwitchLists.First(c => c.Id == -1);
                        unassignedDevices.Devices.Remove(device);
                        unassignedDevices.RecalculateFields();
                    }
                }
            }
        }

        /// <summary>
        /// Static lock shared by all instances for category events.
        /// </summary>
        private static object _categoryLocker = new object();

        private void OnCategoryChanged(DomainChangedEvent<Category> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() =>
                {
                    OnCategoryChanged(e);
                });
                return;
            }

            lock (_categoryLocker)
            {
                switch (e.ChangeType)
                {
                    case DeviceState.Added:
                        DoAddCategory(e.Entities);
                        break;

                    case DeviceState.Changed:
                        DoUpdateCategory(e.Entities);
                        break;

                    case DeviceState.Deleted:
                        DoDeleteCategory(e.Entities);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Removes each deleted category from its list's tree, clears the selection if it pointed
        /// there, and rebuilds the Id -1 list.
        /// </summary>
        private void DoDeleteCategory(params Category[] categories)
        {
            foreach (var category in categories)
            {
                var switchlist = UserSwitchLists.FirstOrDefault(sl => sl.Id == category.SwitchListId);

                if (switchlist != null)
                {
                    // The model is found before removal so its root can still be recalculated
                    // after it leaves the tree.
                    var categoryModel = switchlist.FindCategoryRecusively(c => c.Id == category.Id);
                    switchlist.RemoveCategoryRecusively(c => c.Id == categoryModel.Id);
                    (categoryModel.RootCategory() ?? categoryModel).RecalculateFields();
                }

                // Clearing the selection sends an empty switch set tagged with the selected fixed
                // list's id, or 0 if none is selected.
                if (SelectedCategory != null && SelectedCategory.Id == category.Id)
                {
                    SelectedCategory = null;
                }


                //take the switchlist and add devices from previous category if they are not already assigned to any category
                var devices = ApplicationState.Domain.Devices.Where(d => d.SwitchListId == category.SwitchListId && !d.AssignedToCategories.Any());

                // The Id -1 list is rebuilt from scratch with every device of the deleted
                // category's list that has no assignment left. Example: three devices, one still
                // assigned elsewhere, leaves two.
                var unassignedDevices = CommonSwitchLists.First(c => c.Id == -1);
                unassignedDevices.Devices.Clear();
                foreach (var device in devices)
                {
                    unassignedDevices.Devices.Add(device);
                }
                unassignedDevices.RecalculateFields();

                // Going through null makes Set see two real changes, so bindings get
                // PropertyChanged and the setter resends the rebuilt switches when this list is on
                // show.
                if (Equals(SelectedCommonSwitchList, unassignedDevices))
                {
                    SelectedCommonSwitchList = null;
                    SelectedCommonSwitchList = unassignedDevices;
                }
            }
        }

        /// <summary>
        /// Applies a changed category to its model. It moves the model between parent collections
        /// or reorders it within one, renumbers the affected sibling group, and persists each
        /// sibling whose index may have shifted through SaveChangedCategories.
        /// </summary>
        private void DoUpdateCategory(params Category[] categories)
        {
            foreach (var category in categories)
            {
                var switchlist = UserSwitchLists.FirstOrDefault(sl => sl.Id == category.SwitchListId);

                if (switchlist != null)
                {
                    var categoryModel = switchlist.FindCategoryRecusively(c => c.Id == category.Id);

                    if (categoryModel != null)
                    {
                        //update old
                        var oldParentID = categoryModel.ParentId;
                        // The old parent and index are read before Mapper.Map overwrites the
                        // model; Value throws if the model has no position index.
                        var oldPositionIndex = categoryModel.PositionIndexInParent.Value;
                        List<CategoryModel> changedCategoryModels = new List<CategoryModel>();

                        //if parents are different
                        if (category.ParentId != oldParentID)
                        {
                            // Takes the model out of its old sibling group. Example: it sat at
                            // index 2 of four children; after removal and renumbering the three
                            // left have indexes 0 to 2, and the one now at 2 (formerly 3) is
                            // queued for saving.
                            ObservableCollection<CategoryModel> collection = null;
                            if (oldParentID != null)
                            {
                                collection = switchlist.FindCategoryRecusively(c => c.Id == oldParentID)?.Categories;
                            }
                            else
                            {
                                collection = switchlist.Categories;
                            }

                            if (collection != null)
                            {
                                collection.Remove(categoryModel);
                                categoryModel.Parent = null;
                                categoryModel.ParentId = null;
                                collection.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
                                changedCategoryModels.AddRange(collection.Where(c => c.PositionIndexInParent.Value >= oldPositionIndex).ToList());
                            }
                        }

                        // Copies the event's fields onto the existing model instance; the position
                        // comparisons below use the values after this copy.
                        Mapper.Map(category, categoryModel);

                        // Parent, ParentId and SwitchList are then set from the tree, so they
                        // point at model objects. A null ParentId matches no category id, which
                        // leaves the model at the root.
                        var parentCategory = switchlist.FindCategoryRecusively(c => c.Id == category.ParentId);

                        categoryModel.Parent = parentCategory;
                        categoryModel.ParentId = parentCategory?.Id;
                        categoryModel.SwitchList = switchlist;

                        if (category.ParentId != oldParentID)
                        {
                            ObservableCollection<CategoryModel> collection = null;
                            if (category.ParentId != null)
                            {
                                collection = parentCategory?.Categories;
                            }
                            else
                            {
                                collection = switchlist.Categories;
                            }

                            if (collection != null)
                            {
                                // An index outside 0 to Count-1 appends the model; only a real
                                // insert renumbers and queues the shifted siblings. Example:
                                // inserting at index 1 in a group of three leaves four models and
                                // queues indexes 1 to 3.
                                if (categoryModel.PositionIndexInParent < 0 || categoryModel.PositionIndexInParent >= collection.Count)
                                {
                                    collection.Add(categoryModel);
                                }
                                else
                                {
                                    collection.Insert(categoryModel.PositionIndexInParent.Value, categoryModel);
                                    collection.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
                                    changedCategoryModels.AddRange(collection.Where(c => c.PositionIndexInParent.Value >= categoryModel.PositionIndexInParent.Value).ToList());
                                }
                            }
                        }
                        else if (oldPositionIndex != categoryModel.PositionIndexInParent)
                        {
                            // Same parent with a new index: the model is reordered within one
                            // group.
                            ObservableCollection<CategoryModel> collection = null;
                            if (category.ParentId != null)
                            {
                                collection = parentCategory?.Categories;
                            }
                            else
                            {
                                collection = switchlist.Categories;
                            }

                            if (collection != null)
                            {
                                // An unknown or out-of-range old index cannot be used with Move,
                                // so the model goes to the end and the whole group is queued.
                                if (categoryModel.PositionIndexInParent < 0 || oldPositionIndex < 0 || oldPositionIndex >= collection.Count)
                                {
                                    collection.Remove(categoryModel);
                                    collection.Add(categoryModel);
                                    collection.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
                                    changedCategoryModels.AddRange(collection.ToList());
                                }
                                else if (categoryModel.PositionIndexInParent >= collection.Count)
                                {
                                    // A new index past the end also appends the model, and the
                                    // siblings from the old index onward are queued.
                                    collection.Remove(categoryModel);
                                    collection.Add(categoryModel);
                                    collection.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
                                    changedCategoryModels.AddRange(collection.Where(c => c.PositionIndexInParent.Value >= oldPositionIndex).ToList());
                                }
                                else
                                {
                                    // Example: Move(1, 3) among five siblings, then renumbering.
                                    // Every sibling at index 1 or higher (the smaller of the two
                                    // indexes) is queued, which is four models.
                                    collection.Move(oldPositionIndex, categoryModel.PositionIndexInParent.Value);
                                    collection.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
                                    var betweenList = collection.Where(c => c.PositionIndexInParent.Value >=
                                    (oldPositionIndex < categoryModel.PositionIndexInParent ? oldPositionIndex : categoryModel.PositionIndexInParent)).ToList();
                                    changedCategoryModels.AddRange(betweenList);
                                }
                            }
                        }

                        //save only changed models
                        if (changedCategoryModels != null && changedCategoryModels.Any())
                        {
                            // Each queued sibling is written back as a separate update.
                            SaveChangedCategories(changedCategoryModels);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each new category to a model and attaches it under its parent or at the root of its
        /// list; events for lists not in UserSwitchLists are skipped. If the parent is not found,
        /// the model is attached nowhere. CalcPositionIndex runs last, after the model has joined
        /// its group.
        /// </summary>
        private void DoAddCategory(params Category[] categories)
        {
            foreach (var category in categories)
            {
                var categoryModel = Mapper.Map<CategoryModel>(category);

                var switchlist = UserSwitchLists.FirstOrDefault(sl => sl.Id == category.SwitchListId);

                if (switchlist != null)
                {
                    categoryModel.SwitchList = switchlist;

                    if (category.ParentId != null)
                    {
                        var parentCategory = switchlist.FindCategoryRecusively(c => c.Id == category.ParentId.Value);
                        if (parentCategory != null)
                        {
                            parentCategory.Categories.Add(categoryModel);
                            categoryModel.Parent = parentCategory;
                        }
                    }
                    else
                    {
                        switchlist.Categories.Add(categoryModel);
                    }

                    categoryModel.SwitchList = switchlist;

                    categoryModel.CalcPositionIndex();
                }
            }
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as the other handlers but takes no lock. For deletes
        /// the event origin is passed on.
        /// </summary>
        private void OnSwitchListChanged(DomainChangedEvent<SwitchList> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() =>
                {
                    OnSwitchListChanged(e);
                });
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Added:
                    DoAddSwitchList(e.Entities);
                    break;
                case DeviceState.Changed:
                    DoUpdateSwitchList(e.Entities);
                    break;
                case DeviceState.Deleted:
                    DoDeleteSwitchList(e.Origin, e.Entities);
                    break;

                default:
                    break;
            }
        }

        private void DoDeleteSwitchList(object origin, params SwitchList[] switchLists)
        {
            foreach (var switchList in switchLists)
            {
                // Whether the deleted list was selected is decided before removal, because
                // removing it does not clear the selection.
                var isCurrentList = SelectedUserSwitchList != null && SelectedUserSwitchList.Id == switchList.Id;

                var userSwitchToDelete = UserSwitchLists.FirstOrDefault(sl => sl.Id == switchList.Id);
                if (userSwitchToDelete != null)
                {
                    UserSwitchLists.Remove(userSwitchToDelete);
                }

                //show only while refreshing and not while saving (in order not to open multiple message box windows at the same time)
                if (isCurrentList && origin is ClientPingJob)
                {
                    MessageBox.Show($"Switch List '{userSwitchToDelete.Name}' was deleted by other user.", "Switchlist deleted!", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }

            // Falls back to the first remaining list, or null when none remain. Setting it runs
            // DoSwitchListChanged, which saves the choice and rebuilds the fixed lists.
            if (SelectedUserSwitchList == null || UserSwitchLists.All(sl => sl.Id != SelectedUserSwitchList.Id))
            {
                SelectedUserSwitchList = UserSwitchLists.FirstOrDefault();
            }
        }

        /// <summary>
        /// Maps the changed fields onto existing models in place; unknown ids are ignored.
        /// </summary>
        private void DoUpdateSwitchList(params SwitchList[] switchLists)
        {
            foreach (var switchList in switchLists)
            {
                var userSwitchToUpdate = UserSwitchLists.FirstOrDefault(sl => sl.Id == switchList.Id);

                if (userSwitchToUpdate != null)
                {
                    Mapper.Map(switchList, userSwitchToUpdate);
                }
            }
        }

        /// <summary>
        /// Adds models only for ids not yet present, so an id already in UserSwitchLists is never
        /// added twice. New models go to the end, not into name order.
        /// </summary>
        private void DoAddSwitchList(params SwitchList[] switchLists)
        {
            foreach (var switchList in switchLists)
            {
                if (UserSwitchLists.All(sl => sl.Id != switchList.Id))
                {
                    var switchListUM = Mapper.Map<SwitchListModel>(switchList);

                    UserSwitchLists.Add(switchListUM);
                }
            }
        }

        /// <summary>
        /// Registers handlers for two drop sources. Grid drops act only when the target is the Id
        /// -1 list, and take devices of the dropped switches out of their categories. Tree drops
        /// either assign dropped switches to a category or move a dragged category. Non-admins are
        /// stopped before the payload is read.
        /// </summary>
        private void DragAndDropSubscription()
        {
            Messenger.Default.Register<GridViewDropMessage>(this, e =>
            {
                Logger.Info("[SwitchListCategoryViewModel]DragAndDropSubscription GridViewDropMessage processing start.");

                if (!ApplicationState.CurrentUser.IsAdmin())
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Function denied for user!");
                    return;
                }

                var droppedOnCategories = e.DataContext as CategoryModel;

                // A multi-row drag arrives as object[] and a single row as the object itself;
                // entries that are not switches are skipped.
                var draggedToSwitchesCollection = e.DraggedItem as object[];

                var droppedSwitches = new List<SwitchlistObject>();

                if (draggedToSwitchesCollection != null)
                {
                    foreach (var item in draggedToSwitchesCollection)
                    {
                        var draggedToSwitches = item as SwitchlistObject;
                        if (draggedToSwitches != null)
                        {
                            droppedSwitches.Add(draggedToSwitches);
                        }
                    }
                }
                else
                {
                    var draggedToSwitches = e.DraggedItem as SwitchlistObject;
                    if (draggedToSwitches != null)
                    {
                        droppedSwitches.Add(draggedToSwitches);
                    }
                }

                if (droppedSwitches.Any() && droppedOnCategories != null)
                {
                    // Only a drop onto the Id -1 list does anything; drops onto the Id 0 list are
                    // ignored.
                    if (droppedOnCategories.Id == -1)
                    {
                        var worker = new BackgroundWorker();
                        // The wait-cursor mode is set only for fewer than 100 switches; larger
                        // drops keep whatever mode the busy indicator already has.
                        if (droppedSwitches.Count < 100)
                        {
                            BusyIndicator.Mode = BusyIndicator.BusyIndicatorMode.WaitCursor;
                        }
                        worker.DoWork += (sender, args) =>
                        {
                            MessengerInstance.Send(new BulkCommandEvent(true));
                            // For each switch only its first device in the selected list is taken,
                            // and switches with no device there drop out of the batch.
                            var devices = droppedSwitches.Select(s =>
                                s.Devices.FirstOrDefault(d => d.SwitchListId == SelectedUserSwitchList.Id
                            )).Where(d => d != null).ToList();

                            CommandDispatcher.Dispatch<RemoveDevicesFromCategoryCommandModel, int>(new RemoveDevicesFromCategoryCommandModel(devices));
                            MessengerInstance.Send(new BulkCommandEvent(false));
                        };
                        worker.RunWorkerCompleted += (sender, args) =>
                        {
                            IsBusy = false;
                        };

                        worker.RunWorkerAsync();
                        IsBusy = true;
                    }
                }
            }, false);

            Messenger.Default.Register<TreeListViewDropMessage>(this, e =>
            {
                Logger.Info("[SwitchListCategoryViewModel]DragAndDropSubscription TreeListViewDropMessage processing start.");

                if (!ApplicationState.CurrentUser.IsAdmin())
                {
                    ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution("Function denied for user!");
                    return;
                }

                // The drop may land on a child element inside a row, so the row is searched for up
                // the element's parents.
                var draggedTo = e.OriginalSource as TreeListViewRow ?? (e.OriginalSource as FrameworkElement).ParentOfType<TreeListViewRow>();

                if (draggedTo == null)
                {
                    return;
                }

                var targetCategory = ((FrameworkElement)draggedTo).DataContext as CategoryModel;
                // Switches take precedence: a payload holding any switch is handled as a device
                // drop, and only otherwise is it read as a dragged category.
                var droppedSwitches = TryGetValueFromWinformsApp(e.DraggedItem);

                if (droppedSwitches != null && droppedSwitches.Any())
                {
                    DoDraggedDevices(droppedSwitches, targetCategory);
                    return;
                }

                var draggedCategory = TryGetValueFromSwitchListCategoryView(e.DraggedItem);

                if (draggedCategory != null)
                {
                    DoDraggedCategory(draggedCategory, targetCategory, e.DropPosition);
                }
            }, false);
        }

        /// <summary>
        /// Unlike the grid drop, every device of each switch that belongs to the selected list is
        /// moved; a switch with two devices there contributes both.
        /// </summary>
        private void DoDraggedDevices(List<SwitchlistObject> droppedSwitches, CategoryModel targetCategory)
        {
            if (droppedSwitches.Any() && targetCategory != null)
            {
                var worker = new BackgroundWorker();

                if (droppedSwitches.Count < 100)
                {
                    BusyIndicator.Mode = BusyIndicator.BusyIndicatorMode.WaitCursor;
                }

                worker.DoWork += (sender, args) =>
                {
                    MessengerInstance.Send(new BulkCommandEvent(true));
                    var devices = droppedSwitches.SelectMany(s => s.Devices).Where(d =>
                                        d.SwitchListId == SelectedUserSwitchList.Id).ToList();

                    CommandDispatcher.Dispatch<MoveDevicesToCategoryCommandModel, int>(
                        new MoveDevicesToCategoryCommandModel(targetCategory.Id, devices, true));

                    MessengerInstance.Send(new BulkCommandEvent(false));
                };

                worker.RunWorkerCompleted += (sender, args) =>
                {
                    IsBusy = false;
                };

                worker.RunWorkerAsync();
                IsBusy = true;
            }
        }

        /// <summary>
        /// Works out the new parent and index for a dragged category from the drop position and
        /// sends one MoveCategoryCommandModel; this method does not change the tree itself.
        /// </summary>
        private void DoDraggedCategory(CategoryModel categoryModel, CategoryModel targetCategory, DropPosition dropPosition)
        {
            if (categoryModel != null && targetCategory != null)
            {
                //edge case when we drop one folder without changing its position
                if (categoryModel.Id == targetCategory.Id)
                {
                    return;
                }


                //this case covers when only node is on the root level
                if (targetCategory.ParentId != null && targetCategory.Parent == null)
                {
                    // Fills in a missing parent link from the tree so that the Before and After
                    // branches can map the parent.
                    targetCategory.Parent = UserSwitchLists.FirstOrDefault(usl => usl.Id == targetCategory.SwitchListId)?.FindCategoryRecusively(c => c.Id == targetCategory.ParentId);
                }

                if (targetCategory.SwitchListId >= 0 && targetCategory.SwitchList == null)
                {
                    targetCategory.SwitchList = UserSwitchLists.FirstOrDefault(usl => usl.Id == targetCategory.SwitchListId);
                }

                // A missing or negative index is recalculated first, since the arithmetic below
                // depends on it.
                if (targetCategory.PositionIndexInParent == null || targetCategory.PositionIndexInParent < 0)
                {
                    targetCategory.CalcPositionIndex();
                }

                var draggedChangedCategory = Mapper.Map<Category>(categoryModel);
                Category ccModelParentCategory = null;

                //dropped inside: target becomes the parent and the category goes to the end
                if (dropPosition == DropPosition.Inside)
                {
                    ccModelParentCategory = Mapper.Map<Category>(targetCategory);
                    // Example: a target with two child categories gives index 2.
                    draggedChangedCategory.PositionIndexInParent = ccModelParentCategory.Categories.Count();
                }
                else
                {
                    ccModelParentCategory = Mapper.Map<Category>(targetCategory.Parent);
                    // When the target's parent model is not linked but its id is known, a Category
                    // carrying only that id is used, since only its Id is read afterwards.
                    if (ccModelParentCategory == null && targetCategory.ParentId != null)
                    {
                        ccModelParentCategory = new Category(targetCategory.ParentId.Value);
                    }

                    //if the dragged is before the target, take one position less
                    if (draggedChangedCategory.PositionIndexInParent < targetCategory.PositionIndexInParent && draggedChangedCategory.ParentId == targetCategory.ParentId)
                    {
                        // Same parent and dragged from above the target: removing the dragged
                        // category shifts the target up one. Example: dragged 1, target 3 gives 3
                        // for After and 2 for Before.
                        if (dropPosition == DropPosition.After)
                        {
                            draggedChangedCategory.PositionIndexInParent = targetCategory.PositionIndexInParent;
                        }
                        else
                        {
                            draggedChangedCategory.PositionIndexInParent = targetCategory.PositionIndexInParent - 1;
                        }
                    }
                    else
                    {
                        // Otherwise, with another parent or a drag from below, a target at 3 gives
                        // 4 for After and 3 for Before.
                        if (dropPosition == DropPosition.After)
                        {
                            draggedChangedCategory.PositionIndexInParent = targetCategory.PositionIndexInParent + 1;
                        }
                        else
                        {
                            draggedChangedCategory.PositionIndexInParent = targetCategory.PositionIndexInParent;
                        }
                    }
                }

                //if parent is null, set properties to null
                if (ccModelParentCategory == null)
                {
                    // A null parent makes the move a root-level one; in both branches Parent is
                    // cleared and only ParentId is sent.
                    draggedChangedCategory.Parent = null;
                    draggedChangedCategory.ParentId = null;
                }
                else
                {
                    draggedChangedCategory.ParentId = ccModelParentCategory.Id;
                    draggedChangedCategory.Parent = null;
                }

                CommandDispatcher.Dispatch<MoveCategoryCommandModel, int>(new MoveCategoryCommandModel(draggedChangedCategory.Id, draggedChangedCategory.ParentId, draggedChangedCategory.PositionIndexInParent.Value, true));
            }
        }

        /// <summary>
        /// Gathers switches from two payload formats and joins them in one list: a DragDropLocal
        /// object stored in the data object, and the "DraggedData" entry read by
        /// DragDropPayloadManager. Either may hold one switch or an object[]. The first cast throws
        /// InvalidCastException unless draggedItem is an IDataObject.
        /// </summary>
        private List<SwitchlistObject> TryGetValueFromWinformsApp(object draggedItem)
        {
            List<SwitchlistObject> droppedSwitches = new List<SwitchlistObject>();

            var dragDropEvent = (DragDropLocal)((System.Windows.IDataObject)draggedItem).GetData(typeof(DragDropLocal));
            if (dragDropEvent != null)
            {
                var data = dragDropEvent.GetObject();
                if (data != null)
                {
                    if (data is object[])
                    {
                        foreach (var object1 in (object[])data)
                        {
                            var switchlistObject = object1 as SwitchlistObject;
                            droppedSwitches.Add(switchlistObject);
                        }
                    }
                    else if (data is SwitchlistObject)
                    {
                        droppedSwitches.Add(data as SwitchlistObject);
                    }
                }
            }

            var data2 = DragDropPayloadManager.GetDataFromObject(draggedItem, "DraggedData");

            if (data2 is object[])
            {
                foreach (var object1 in (object[])data2)
                {
                    var switchlistObject = object1 as SwitchlistObject;

                    if (switchlistObject != null)
                    {
                        droppedSwitches.Add(switchlistObject);
                    }
                }
            }
            else
            {
                var switchlistObject = data2 as SwitchlistObject;

                if (switchlistObject != null)
                {
                    droppedSwitches.Add(switchlistObject);
                }
            }

            return droppedSwitches;
        }

        /// <summary>
        /// Reads the "DragData" entry as a collection and returns its first item if that is a
        /// CategoryModel. It returns null when the entry is missing, empty or not a category, and
        /// only the first of several dragged rows is used.
        /// </summary>
        private CategoryModel TryGetValueFromSwitchListCategoryView(object draggedItem)
        {
            var dragData = DataObjectHelper.GetData(draggedItem, "DragData", false) as ICollection<object>;

            if (dragData == null) return null;

            return dragData.FirstOrDefault() as CategoryModel;
        }

        /// <summary>
        /// Empties the fixed lists and has each user list fill its categories from all loaded
        /// devices through FillDevices; DoSwitchListChanged refills the fixed lists when a list is
        /// selected.
        /// </summary>
        private void DistributeDevices(ObservableCollection<CategoryModel> commonSwitchLists, ObservableCollection<SwitchListModel> userSwitchLists)
        {
            if (commonSwitchLists.Any())
            {
                foreach (var categoryModel in commonSwitchLists)
                {
                    categoryModel.Devices.Clear();
                }
            }

            foreach (var switchListModel in userSwitchLists)
            {
                switchListModel.FillDevices(ApplicationState.Domain.Devices);
            }
        }

        /// <summary>
        /// Saves the new list with the current category id (0 if none), then rebuilds both fixed
        /// lists for it. Example: a list with five devices, two of them in categories, gives the Id
        /// 0 list five devices and the Id -1 list three. It ends by selecting the Id 0 list, or the
        /// empty Id -1 list when no list is selected.
        /// </summary>
        private void DoSwitchListChanged()
        {
            //save the selection in the db
            SaveSwitchListAndCategoryChange(SelectedUserSwitchList?.Id, _selectedCategory?.Id ?? 0);

            var unassignedDevices = CommonSwitchLists.First(i => i.Id == -1);
            unassignedDevices.Devices.Clear();

            var allDevices = CommonSwitchLists.First(i => i.Id == 0);
            allDevices.Devices.Clear();

            if (SelectedUserSwitchList != null)
            {
                // Both selection setters read CurrentDeviceListId for
                // SelectedCategoryChangedMessage, so it must change before the fixed list is
                // selected below.
                ApplicationState.CurrentDeviceListId = SelectedUserSwitchList.Id;
                var devices = ApplicationState.Domain.Devices.Where(d => d.SwitchListId == SelectedUserSwitchList.Id).ToList();

                foreach (var device in devices
                    .Where(d => !d.AssignedToCategories.Any()).ToList())
                {
                    unassignedDevices.Devices.Add(device);
                }
                unassignedDevices.RecalculateFields();

                foreach (var device in devices)
                {
                    allDevices.Devices.Add(device);
                }
                allDevices.RecalculateFields();

                SelectedCommonSwitchList = allDevices;
            }
            else
            {
                ApplicationState.CurrentDeviceListId = null;
                SelectedCommonSwitchList = unassignedDevices;
            }
        }

        /// <summary>
        /// Stores the last list and category for the logged-in user. Both selection setters call it
        /// on every change, so each selection makes a facade call.
        /// </summary>
        private void SaveSwitchListAndCategoryChange(int? switchListId, int categoryId)
        {
            var messageSend = new RequestUserChangeLastSwitchListMessage
            {
                UserId = (Locator.LoginViewModel.CurrentUser).Id,
                SwitchListId = switchListId,
                SelectedCategoryId = categoryId
            };

            _switchListFacade.ChangeLastSwitchList(messageSend);
        }

        /// <summary>
        /// Maps each model to a Category and sends one UpdateEntity per model; a null or empty list
        /// does nothing.
        /// </summary>
        private void SaveChangedCategories(List<CategoryModel> changedCategoryModels)
        {
            if (changedCategoryModels != null && changedCategoryModels.Any())
            {
                foreach (var changedCategory in changedCategoryModels)
                {
                    var categoryToSave = Mapper.Map<Category>(changedCategory);
                    CommandDispatcher.UpdateEntity(categoryToSave, true);
                }
            }
        }
    }
}
