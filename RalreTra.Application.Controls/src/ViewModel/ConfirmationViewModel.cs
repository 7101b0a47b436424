using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog asking the user to confirm an action.
    /// </summary>
    public class ConfirmationViewModel : ClosableViewModelBase<ConfirmationViewModel>
    {
        public ConfirmationViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }
    }
}
