/*
 * Binds this control to the PredefinedDevicesListViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for PredefinedDevicesListView
    /// </summary>
    public partial class PredefinedDevicesListView : UserControl
    {
        public PredefinedDevicesListView()
        {
            // The container registration decides whether this is a shared or a new instance;
            // DataContext is set before InitializeComponent.
            this.DataContext = ServiceLocator.Current.GetInstance<PredefinedDevicesListViewModel>();
            InitializeComponent();
        }
    }
}
