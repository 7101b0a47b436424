/*
 * A view model for setting a new password on one selected user model. Assigning SelectedUser
 * switches the model to password-only validation, refreshes the bound header text and ties CanSave
 * to the model's error changes. The save command runs validation, maps the model into a domain
 * user carrying a hash of the new password, sends it through the users facade, stores the result
 * in Saved and closes the view.
 */
using System;
using System.Windows.Input;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Helper;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Users;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.ViewModel.User
{
    using User = RalreTra.Domain.Domain.UserDomain.User;

    /// <summary>
    /// The view model for changing the password of a <see cref="RalreTra.Application.Controls.Model.UserModel"/>.
    /// </summary>
    public class ChangePasswordViewModel : ClosableViewModelBase<ChangePasswordViewModel>
    {
        private readonly IUsersFacade _userFacade;
        private UserModel _selectedUser;
        #region Properties

        /// <summary>
        /// Gets or sets whether the user has been saved.
        /// </summary>
        public bool Saved
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selected user.
        /// </summary>
        public UserModel SelectedUser
        {
            get { return _selectedUser; }
            set
            {
                if (!ReferenceEquals(_selectedUser, value))
                {
                    _selectedUser = value;
                    // Only the password rules apply in this dialog; the username is not validated.
                    _selectedUser.ValidateUsername = false;
                    _selectedUser.ValidatePassword = true;

                    RaisePropertyChanged(() => SelectedUser);
                    RaisePropertyChanged(() => PasswordText);

                    // CanSave reads HasErrors, so bindings are told to re-query it whenever the
                    // model's errors change.
                    _selectedUser.ErrorsChanged += (sender, args) => RaisePropertyChanged(() => CanSave);
                    SelectedUser.ValidateAll();
                }
            }
        }

        public string PasswordText
        {
            get
            {
                return $"Change password for user '{(SelectedUser == null ? string.Empty : SelectedUser.Username)}':";
            }
        }
        #endregion

        #region ICommands

        /// <summary>
        /// Each read builds a new command instance; CanSave serves as its can-execute check.
        /// </summary>
        public ICommand SaveUserCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<System.Windows.RoutedEventArgs>(
                    args =>
                    {
                        if (!SelectedUser.ValidateAll())
                        {
                            User user = new User();
                            // Mapping copies the model's fields into the new domain user before
                            // the password is set.
                            user = AutoMapper.Mapper.Map(this.SelectedUser, user);
                            // The hash overwrites whatever Password value the mapper copied, so
                            // only the hashed NewPassword is sent.
                            user.Password = Cryptography.CreateHash(SelectedUser.NewPassword);
                            Saved = _userFacade.UpdateUserInformation(new RequestUpdateUserMessage() { UpdatedUser = user });
                            // The view is closed whatever the facade returned; callers read Saved
                            // to learn whether the update succeeded.
                            Cancel();
                        }
                    },
                    args => CanSave);
            }
        }

        #endregion
        public bool CanSave
        {
            get
            {
                return SelectedUser != null && !SelectedUser.HasErrors;
            }
        }
        /// <summary>
        /// Creates a new instance of the <see cref="ChangePasswordViewModel"/> class.
        /// </summary>
        public ChangePasswordViewModel(IUsersFacade userFacade, CommonServicesBundle commonServices): base(commonServices)
        {
            if (userFacade == null)
            {
                throw new Exception("[LoginViewModel]creation failed. IUsersFacade not initialized.");
            }
            _userFacade = userFacade;
        }
    }
}
