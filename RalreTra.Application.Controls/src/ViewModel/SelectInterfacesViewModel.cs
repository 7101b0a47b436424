using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Classes;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog for choosing the network interface a layer-2 discovery listens on, or all of them.
    /// It counts as cancelled until the user confirms a choice.
    /// </summary>
    public class SelectInterfacesViewModel : ClosableViewModelBase<SelectInterfacesViewModel>
    {
        private NetworkDevice _selectedInterface;
        private bool _useAllInterfaces;

        public SelectInterfacesViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
            AvailableInterfaces = new ObservableCollection<NetworkDevice>();
        }

        public ObservableCollection<NetworkDevice> AvailableInterfaces { get; private set; }

        public NetworkDevice SelectedInterface
        {
            get { return _selectedInterface; }
            set { Set(() => SelectedInterface, ref _selectedInterface, value); }
        }

        public bool UseAllInterfaces
        {
            get { return _useAllInterfaces; }
            set { Set(() => UseAllInterfaces, ref _useAllInterfaces, value); }
        }

        public bool IsCanceled { get; set; }

        /// <summary>
        /// Confirms the choice and closes the dialog.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    IsCanceled = false;
                    Close();
                });
            }
        }

        public void Prepare()
        {
            IsCanceled = true;
            SelectedInterface = AvailableInterfaces.FirstOrDefault();
        }
    }
}
