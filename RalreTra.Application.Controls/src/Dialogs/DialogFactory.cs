/*
 * Each Create method builds a fresh WPF Window around one view, sends both the window's close
 * button and the view model's Cancel action through DialogWindow_Closing, and wraps the window in
 * a DialogObject without showing it. DialogWindow_Closing cancels every close it receives and
 * hides the window unless the shared BusyIndicator reports busy. The user editor adds a second
 * Closing handler that lets a close after a save go through. Some methods wire view-model
 * lifecycle hooks through SetupWindowEvents. Some attach a BeforeOpen callback that receives the
 * window, prepares the view model and sets the title for one opening. View models are read from
 * ViewModelLocator.Current at call time, so a Create method's assignments replace earlier ones
 * made on the same instance.
 */
using System;
using System.Windows;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.View.User;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Properties;
using RalreTra.Controller.Resources;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.Dialogs
{
    /// <summary>
    /// Builds the program's dialog windows; each is reused by hiding it instead of closing it, with
    /// its view model taken from the shared ViewModelLocator.
    /// </summary>
    public static class DialogFactory
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A property rather than a cached field, so each access goes through
        /// ViewModelLocator.Current as it is at that moment, including inside lambdas that run long
        /// after the window was built.
        /// </summary>
        private static ViewModelLocator Locator { get { return ViewModelLocator.Current; } }

        /// <summary>
        /// Has no SetupWindowEvents and no BeforeOpen, so the title stays fixed and the view model
        /// gets no load, show or hide callbacks.
        /// </summary>
        public static DialogObject CreateChangePasswordChangeDialog()
        {
            // The window is only built here and never shown, so the caller decides when and how it
            // opens.
            var dialogWindow =
                new Window {
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Title = "Change password",
                    Width = 800,
                    Height = 150,
                    Content = new ChangePasswordView(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    ResizeMode = ResizeMode.NoResize
                };

            // Attached before any other Closing handler, so it runs first: before the view-model
            // hook from SetupWindowEvents and before the save check in the user editor.
            dialogWindow.Closing += DialogWindow_Closing;
            // The view model's Cancel runs the same hide logic as the window's close button.
            Locator.ChangePasswordViewModel.Cancel = new Action(() =>
            {
                // The CancelEventArgs exists only for this call and is then dropped, so the Cancel
                // flag the handler sets has no effect. What matters is the hide, which is skipped
                // while the busy indicator is on.
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            return new DialogObject { Window = dialogWindow };
        }


        /// <summary>
        /// Sets no ResizeMode, so, unlike the fixed-size dialogs here, it keeps WPF's default
        /// resizable frame.
        /// </summary>
        public static DialogObject CreateUserManagementDialog()
        {
            var dialogWindow =
                new Window {
                    Content = new UserManagementView(),
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Title = "User Management",
                    Width = 850,
                    Height = 480,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            // If the locator returns the same instance each time, calling this method again points
            // the view model's Cancel at the newer window.
            UserManagementViewModel viewModel = Locator.UserManagementViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });
            SetupWindowEvents(dialogWindow, viewModel);

            return new DialogObject { Window = dialogWindow };
        }

        /// <summary>
        /// Wires optional view-model hooks: Initialize on Loaded, plus closing, closed, show and
        /// hide callbacks; view models implementing neither interface get no hooks.
        /// </summary>
        private static void SetupWindowEvents(Window window, object viewModel)
        {
            // A plain as cast, so a view model implementing only one of the two interfaces gets
            // just that interface's hooks.
            IInitializedViewModel initializedViewModel = viewModel as IInitializedViewModel;
            if (initializedViewModel != null)
            {
                // Initialize is tied to Loaded. Showing the window again after a hide is reported
                // through OnShow below instead.
                window.Loaded += (s, e) =>
                {
                    initializedViewModel.Initialize();
                };
            }

            IWindowViewModel windowViewModel = viewModel as IWindowViewModel;
            if (windowViewModel != null)
            {
                window.Closing += (s, e) =>
                {
                    // Runs after DialogWindow_Closing, which was attached earlier and has already
                    // set e.Cancel to true, so the view model sees the cancel flag set.
                    windowViewModel.OnClosing(e);
                };
                // DialogWindow_Closing cancels each close, so Closed is reached when a later
                // Closing handler, such as OnClosing, clears e.Cancel.
                window.Closed += (s, e) =>
                {
                    windowViewModel.OnClosed();
                };
                // Fires on hide and show, since DialogWindow_Closing hides rather than closes the
                // window.
                window.IsVisibleChanged += (s, e) =>
                {
                    // Reads the window's Visibility rather than the event's new value, so Hidden
                    // and Collapsed both count as a hide.
                    if (window.Visibility == Visibility.Visible)
                    {
                        windowViewModel.OnShow();
                    }
                    else
                    {
                        windowViewModel.OnHide();
                    }
                };
            }
        }

        /// <summary>
        /// Sets no Title. BeforeOpen fills it in as Add User or Edit User each time the dialog
        /// opens.
        /// </summary>
        public static DialogObject CreateUserEditDialog()
        {
            var dialogWindow =
                new Window {
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Width = 670,
                    Height = 750,
                    ResizeMode = ResizeMode.NoResize,
                    Content = new UsersEditView(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            // A save ends the dialog with DialogResult true. WPF sets DialogResult back to null when a
            // close is cancelled, so that close goes through; a closed window can't be shown again,
            // so BeforeOpen then takes a new one.
            dialogWindow.Closing += (s, e) => e.Cancel = dialogWindow.DialogResult != true;
            // Cancel calls the hide logic directly instead of closing the window, so no Closing
            // handler runs, including the save check, and DialogResult is left unchanged.
            Locator.UsersEditViewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });
            // WPF throws when DialogResult is set on a window not opened with ShowDialog, so
            // Accept works only while this window is shown modally. There, setting it starts a
            // close that passes through both Closing handlers.
            Locator.UsersEditViewModel.Accept = () => dialogWindow.DialogResult = true;

            // BeforeOpen reads the selection each time, so one window serves both adding (id 0, no
            // user selected) and editing the selected user.
            DialogObject dialog = null;
            // The assignment inside the return stores the object in the captured variable, so
            // BeforeOpen can later write a replacement window back onto this same DialogObject.
            return dialog = new DialogObject {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    // DialogResult true means the previous opening ended with a save and the
                    // window really closed, and WPF cannot show a closed window again.
                    if (d.DialogResult == true)
                    {
                        // The new window is stored on this DialogObject and used for the rest of
                        // the callback. Calling CreateUserEditDialog also rebinds the edit view
                        // model's Cancel and Accept to the new window, while the extra
                        // DialogObject it returns, with its own BeforeOpen, is dropped.
                        d = dialog.Window = CreateUserEditDialog().Window;
                    }
                    string dialogTitle;
                    var selected = Locator.UsersViewModel.SelectedUser;
                    int id = 0;

                    if (selected == null)
                    {
                        dialogTitle = "Add User";
                    }
                    else
                    {
                        dialogTitle = "Edit User";
                        // Only this branch reads the selected user's Id. For example, a selected
                        // user with Id 7 gives Prepare(7) and the title Edit User.
                        id = selected.Id;
                    }

                    Locator.UsersEditViewModel.Prepare(id);
                    d.Title = dialogTitle;
                }
            };
        }

        /// <summary>
        /// No Width or Height is set, so the window opens at the size WPF picks by default.
        /// </summary>
        public static DialogObject CreateDatabaseManagmentDialog()
        {
            var dialogWindow =
                new Window {
                    Content = new DatabaseManagementView(),
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Title = "Database Management",
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.DatabaseManagmentViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            SetupWindowEvents(dialogWindow, viewModel);
            return new DialogObject { Window = dialogWindow };
        }

        public static DialogObject CreateLevel2DiscoveryDialog()
        {
            var dialogWindow =
                new Window {
                    Content = new DiscoverLifePaketsView(),
                    Title = "Discover Layer-2",
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.DiscoverLifePaketsViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            SetupWindowEvents(dialogWindow, viewModel);
            // The title is chosen when the dialog opens, so a change to DiscoverLocally is shown
            // the next time it opens.
            Action<Window> beforeOpend = (w) =>
              {
                  // The application state is resolved through the service locator at every
                  // opening. Any value other than true gives the plain title.
                  if (CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().DiscoverLocally == true) {
                      w.Title = "Discover Layer-2 (Locally)";
                  } else {
                      w.Title = "Discover Layer-2";
                  }
              };
            // This BeforeOpen calls no Prepare. It only picks the title, while the view model's
            // setup comes from the SetupWindowEvents hooks above.
            return new DialogObject { Window = dialogWindow, BeforeOpen = beforeOpend };
        }

        /// <summary>
        /// Text, size and title are fixed at creation, and with no BeforeOpen every opening shows
        /// the window unchanged.
        /// </summary>
        public static DialogObject CreateLevel3DiscoveryDialog()
        {
            var dialogWindow =
                new Window {
                    Content = new DiscoverL3DialogView(),
                    Title = "Layer-3 Discovery",
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Width = 800,
                    Height = 500,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.DiscoverL3DialogViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            SetupWindowEvents(dialogWindow, viewModel);
            return new DialogObject { Window = dialogWindow };
        }

        public static DialogObject CreateAddSwitchManualyDialog()
        {
            var dialogWindow = new Window
            {
                Title = "Add new devices",
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 360,
                Height = 150,
                ResizeMode = ResizeMode.NoResize,
                Content = new AddSwitchToDatabaseView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.AddSwitchToDatabaseViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });


            SetupWindowEvents(dialogWindow, viewModel);
            return new DialogObject { Window = dialogWindow };
        }

        /// <summary>
        /// Always cancels the close so the window object can be shown again; while busy the window
        /// also stays visible.
        /// </summary>
        private static void DialogWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            // While busy the window stays on screen. So does any window whose view model calls
            // Cancel, since those calls end here too.
            if (Locator.BusyIndicator.IsBusy)
            {
                return;
            }

            // The Cancel actions always pass their dialog window, so the cast succeeds there. A
            // sender that is not a Window is left as it is.
            var window = sender as Window;
            if (window != null)
            {
                // Hidden, not Collapsed, and for windows wired by SetupWindowEvents the
                // IsVisibleChanged hook then reports OnHide.
                window.Visibility = Visibility.Hidden;
            }
        }

        public static DialogObject CreateIPAddress_Range4AutoconfigurationDialog()
        {
            // Title has a leading space, e.g. " Autoconfigure Devices - " followed by the tool
            // name.
            var dialogWindow = new Window {
                Title = String.Format(" {0} - {1}", "Autoconfigure Devices", Controller.Resources.Resources.ToolName),
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 632,
                Height = 550,
                ResizeMode = ResizeMode.NoResize,
                Content = new IPAddress_Range4AutoConfigurationView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            // The title is built once at creation from the tool name resource, so it does not
            // follow later changes to that resource.
            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.IPAddress_Range4AutoConfigurationViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            SetupWindowEvents(dialogWindow, viewModel);
            return new DialogObject { Window = dialogWindow };
        }

        /// <summary>
        /// Has no Title until BeforeOpen first runs, and no SetupWindowEvents, so the view model
        /// gets its per-opening setup only from Prepare.
        /// </summary>
        public static DialogObject CreateServerSettingsDialog()
        {
            var dialogWindow =
                new Window {
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Width = 1300,
                    Height = 580,
                    ResizeMode = ResizeMode.CanResizeWithGrip,
                    Content = new ServerSettingsView(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.ServerSettingsViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            return new DialogObject {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Controller Settings";

                    // Reads the view model from the locator at opening time, not through the
                    // viewModel local captured at creation. The two differ if the locator's value
                    // changes in between.
                    Locator.ServerSettingsViewModel.Prepare();
                    d.Title = dialogTitle;
                },
            };
        }

        /// <summary>
        /// Same pattern as the settings dialog: a resizable window whose view model is prepared
        /// afresh on each opening and gets no load, show or hide hooks.
        /// </summary>
        public static DialogObject CreatePredefinedDevicesDialog()
        {
            var dialogWindow = new Window
            {
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 850,
                Height = 600,
                ResizeMode = ResizeMode.CanResizeWithGrip,
                Content = new PredefinedDevicesListView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.PredefinedDevicesListViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            return new DialogObject
            {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Predefined Devices";

                    // Prepare runs before the title is set on every opening, so a reused hidden
                    // window is set up again each time it is shown.
                    Locator.PredefinedDevicesListViewModel.Prepare();
                    d.Title = dialogTitle;
                },
            };
        }


        public static DialogObject CreatePredefinedDevicesConfigFilesDialog()
        {
            var dialogWindow = new Window
            {
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 600,
                Height = 400,
                ResizeMode = ResizeMode.CanResizeWithGrip,
                Content = new PredefinedDevicesConfigFilesView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.PredefinedDevicesConfigFilesViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            // Like the devices list, the window has no title until its first opening, when
            // BeforeOpen sets it.
            return new DialogObject
            {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Config Files Known By Controller";

                    Locator.PredefinedDevicesConfigFilesViewModel.Prepare();
                    d.Title = dialogTitle;
                },
            };
        }


        /// <summary>
        /// The title comes from the shared TextWarning resource at creation. With no BeforeOpen, it
        /// stays the same on every opening.
        /// </summary>
        public static DialogObject CreateAddDeviceQuestionDialog()
        {
            var dialogWindow = new Window
            {
                Title = Controller.Resources.ResourcesGlobal.TextWarning,
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 450,
                Height = 145,
                ResizeMode = ResizeMode.NoResize,
                Content = new AddDeviceQuestionView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.AddDeviceQuestionViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            SetupWindowEvents(dialogWindow, viewModel);
            return new DialogObject { Window = dialogWindow };
        }

        /// <summary>
        /// No SetupWindowEvents, so the only per-opening work is Prepare and the title in
        /// BeforeOpen.
        /// </summary>
        public static DialogObject CreateSelectInterfacesDialog()
        {
            var dialogWindow = new Window
            {
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 850,
                Height = 400,
                ResizeMode = ResizeMode.NoResize,
                Content = new SelectInterfacesView(),
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.SelectInterfacesViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            return new DialogObject
            {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Select Interfaces for Discovery";

                    Locator.SelectInterfacesViewModel.Prepare();
                    d.Title = dialogTitle;
                },
            };
        }


        public static DialogObject CreateLogMessagesServerDialog()
        {

            var dialogWindow =
                new Window
                {
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Width = 900,
                    Height = 500,
                    ResizeMode = ResizeMode.CanResizeWithGrip,
                    Content = new LogMessagesServerView(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.LogMessagesServerViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            // This dialog gets both the view-model hooks and a BeforeOpen. The hooks cover load,
            // show and hide, and BeforeOpen only sets the title.
            SetupWindowEvents(dialogWindow, viewModel);

            return new DialogObject
            {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Log-Messages Server";

                    // The view model is read but not used here; only the title is set.
                    var vm = Locator.LogMessagesServerViewModel;
                    d.Title = dialogTitle;
                },
            };
        }

        public static DialogObject CreateConfirmationYesToAllViewDialog()
        {
            var dialogWindow =
                new Window
                {
                    Title = "Update items?",
                    Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                    Width = 500,
                    Height = 125,
                    ResizeMode = ResizeMode.NoResize,
                    Content = new ConfirmationYesToAllView(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.ConfirmationYesToAllViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            // The hooks report show and hide to the view model, while BeforeOpen below calls
            // Prepare at every opening.
            SetupWindowEvents(dialogWindow, viewModel);
            // No title is set here, so the window keeps "Update items?" from its creation.
            return new DialogObject
            {
                Window = dialogWindow, BeforeOpen = d =>
                {
                    Locator.ConfirmationYesToAllViewModel.Prepare();
                }
            };
        }

        public static DialogObject CreateTimeScheduledConfigurationDialog()
        {
            var dialogWindow = new Window
            {
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 1200, 
                Height = 600,
                ResizeMode = ResizeMode.CanResizeWithGrip, 
                Content = new TimeScheduledConfigurationView(), 
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            // As with the other resizable dialogs here, closing only hides the window, so its size
            // and position carry over to the next opening.
            dialogWindow.Closing += DialogWindow_Closing;
            var viewModel = Locator.TimeScheduledConfigurationViewModel;
            viewModel.Cancel = new Action(() =>
            {
                DialogWindow_Closing(dialogWindow, new System.ComponentModel.CancelEventArgs(false));
            });

            return new DialogObject {
                Window = dialogWindow,
                BeforeOpen = d =>
                {
                    string dialogTitle = "Time Scheduled Configuration";
                    // Prepare runs at every opening, before the title is set, and a window that
                    // has never been opened still has no title.
                    Locator.TimeScheduledConfigurationViewModel.Prepare();
                    d.Title = dialogTitle;
                },
            };
        }
    }
}
