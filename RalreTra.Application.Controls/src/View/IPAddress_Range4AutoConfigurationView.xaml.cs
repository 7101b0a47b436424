/*
 * Binds this control to the IPAddress_Range4AutoConfigurationViewModel resolved from the service
 * locator, whose Apply command checks and sends its entries.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for IPAddress_Range4AutoConfigurationView
    /// </summary>
    public partial class IPAddress_Range4AutoConfigurationView : UserControl
    {
        public IPAddress_Range4AutoConfigurationView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<IPAddress_Range4AutoConfigurationViewModel>();
            InitializeComponent();
        }
    }
}
