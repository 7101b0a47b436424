/*
 * Backs the ribbon menu with commands that open registered dialogs for user management, database
 * management, password change and server log messages, plus one that sends an exit request over
 * the MvvmLight messenger. Each command wraps its action in ExceptionHandlingGenericRelayCommand.
 * The admin-only and non-admin commands gate themselves with a predicate on
 * ApplicationState.CurrentUser, while the IsAdmin, IsUser and VisibleForAdmin bindings read the
 * login view model instead.
 */
using System.Windows;
using System.Windows.Input;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.View.User;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.ViewModel
{
    public class RibbonMenuViewModel : BaseViewModel
    {
        #region Constructors

        public RibbonMenuViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every read of this getter builds a new command instance. It has no can-execute
        /// predicate, so the bound control stays enabled for every user.
        /// </summary>
        public ICommand UserManagementCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(
                    (e) =>
                    {
                        // The restriction call runs before the dialog lookup, so the dialog opens
                        // only if this call returns normally.
                        ViewModelLocator.Current.LoginViewModel.RestrictUserFromCommandExecution(
                            "Access denied for user!");
                        ServiceLocator.Current.GetInstance<DialogRegistrator>()
                            .ShowRegisteredDialogForView<UserManagementView>();
                    });
            }
        }

        public ICommand ShowDatabaseCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                        .ShowRegisteredDialogForView<DatabaseManagementView>();
                },
                    (e) => ApplicationState.CurrentUser.IsAdmin());
            }
        }

        public ICommand ChangePasswordCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    // The selected user is set before the dialog is shown, so the dialog opens
                    // already bound to a UserModel mapped from the current user.
                    Locator.ChangePasswordViewModel.SelectedUser =
                        AutoMapper.Mapper.Map<UserModel>(ApplicationState.CurrentUser);
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                        .ShowRegisteredDialogForView<ChangePasswordView>();
                },
                    (e) => !ApplicationState.CurrentUser.IsAdmin());
            }
        }

        public ICommand LogMessagesServerCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>((e) =>
                {
                    ServiceLocator.Current.GetInstance<DialogRegistrator>()
                        .ShowRegisteredDialogForView<LogMessagesServerView>();
                },
                    (e) => ApplicationState.CurrentUser.IsAdmin());
            }
        }

        public bool IsAdmin => ViewModelLocator.Current.LoginViewModel.CurrentUserIsAdmin;

        public bool IsUser => !ViewModelLocator.Current.LoginViewModel.CurrentUserIsAdmin;

        /// <summary>
        /// Hidden, unlike Collapsed, keeps the element's layout space, so the ribbon layout does
        /// not shift for non-admins.
        /// </summary>
        public Visibility VisibleForAdmin => IsAdmin ? Visibility.Visible : Visibility.Hidden;

        public ICommand ExitCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<object>((e) =>
                {
                    // The action ignores its parameter, so the command can be bound with any
                    // argument, including null.
                    Messenger.Default.Send(new ExitApplicationMessage(this, false));
                });
            }
        }

        #endregion
    }
}
