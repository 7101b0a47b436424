using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog asking whether items are to be updated.
    /// </summary>
    public class ConfirmationYesToAllViewModel : ClosableViewModelBase<ConfirmationYesToAllViewModel>
    {
        public ConfirmationYesToAllViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }

        /// <summary>
        /// The question is fixed, so there is nothing to load before the dialog opens.
        /// </summary>
        public void Prepare()
        {
        }
    }
}
