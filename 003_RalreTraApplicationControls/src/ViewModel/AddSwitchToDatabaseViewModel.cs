using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog for adding devices to the database by hand.
    /// </summary>
    public class AddSwitchToDatabaseViewModel : ClosableViewModelBase<AddSwitchToDatabaseViewModel>
    {
        public AddSwitchToDatabaseViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }
    }
}
