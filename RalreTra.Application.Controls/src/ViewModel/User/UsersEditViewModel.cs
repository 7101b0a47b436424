using System;
using System.Windows.Input;
using AutoMapper;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Helper;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Users;

namespace RalreTra.Application.Controls.ViewModel.User
{
    using User = RalreTra.Domain.Domain.UserDomain.User;

    /// <summary>
    /// Dialog for adding (id 0) or editing a user; the user is read from the server each time it
    /// opens, and its name is checked for uniqueness.
    /// </summary>
    public class UsersEditViewModel : ClosableViewModelBase<UsersEditViewModel>
    {
        private readonly IUsersFacade _userFacade;
        private UserModel _selectedUser;

        public UsersEditViewModel(IUsersFacade userFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _userFacade = userFacade;
        }

        public UserModel SelectedUser
        {
            get { return _selectedUser; }
            set { Set(() => SelectedUser, ref _selectedUser, value); }
        }

        /// <summary>
        /// Ends the dialog as saved; set with Cancel by DialogFactory.CreateUserEditDialog.
        /// </summary>
        public Action Accept { get; set; }

        /// <summary>
        /// Adds the user (id 0, with its new password hashed) or updates it, then ends the dialog;
        /// a user with validation errors is not saved.
        /// </summary>
        public ICommand SaveUserCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    // ValidateAll returns HasErrors.
                    if (SelectedUser.ValidateAll())
                    {
                        return;
                    }
                    var user = Mapper.Map<User>(SelectedUser);
                    if (user.Id == 0)
                    {
                        user.Password = Cryptography.CreateHash(SelectedUser.NewPassword);
                        _userFacade.AddUser(new RequestAddUserMessage { NewUser = user });
                    }
                    else
                    {
                        _userFacade.UpdateUserInformation(new RequestUpdateUserMessage { UpdatedUser = user });
                    }
                    Accept();
                });
            }
        }

        public void Prepare(int id)
        {
            var user = id == 0 ? new UserModel() : Mapper.Map<UserModel>(_userFacade.GetUserById(id));
            user.ValidateUsername = true;
            user.ValidatePassword = id == 0;
            SelectedUser = user;
        }
    }
}
