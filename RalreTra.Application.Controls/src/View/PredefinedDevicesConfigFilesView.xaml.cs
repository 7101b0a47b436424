/*
 * Binds this control to the PredefinedDevicesConfigFilesViewModel resolved from the service
 * locator; its file list stays empty until Prepare runs.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for PredefinedDevicesConfigFilesView
    /// </summary>
    public partial class PredefinedDevicesConfigFilesView : UserControl
    {
        public PredefinedDevicesConfigFilesView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<PredefinedDevicesConfigFilesViewModel>();
            InitializeComponent();
        }
    }
}
