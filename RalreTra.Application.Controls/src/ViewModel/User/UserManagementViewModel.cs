/*
 * Wraps user management as a closable view model whose Initialize runs the base setup first and
 * then initializes the locator's UsersViewModel.
 */
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Application.Controls.ViewModel.User;

namespace RalreTra.Application.Controls.ViewModel.User
{
    public class UserManagementViewModel : ClosableViewModelBase<UserManagementViewModel>
    {
        public UserManagementViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            this.Locator.UsersViewModel.Initialize();
        }
    }
}
