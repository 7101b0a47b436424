using AutoMapper;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.ViewModel.User
{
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

        public void Prepare(int id)
        {
            var user = id == 0 ? new UserModel() : Mapper.Map<UserModel>(_userFacade.GetUserById(id));
            user.ValidateUsername = true;
            user.ValidatePassword = id == 0;
            SelectedUser = user;
        }
    }
}
