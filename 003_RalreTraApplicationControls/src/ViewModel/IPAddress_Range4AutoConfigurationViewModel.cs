using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog for the address range or CSV file that auto basic configuration hands out.
    /// </summary>
    public class IPAddress_Range4AutoConfigurationViewModel : ClosableViewModelBase<IPAddress_Range4AutoConfigurationViewModel>
    {
        public IPAddress_Range4AutoConfigurationViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }
    }
}
