/*
 * Binds this control to the SelectInterfacesViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for SelectInterfacesView
    /// </summary>
    public partial class SelectInterfacesView : UserControl
    {
        public SelectInterfacesView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<SelectInterfacesViewModel>();
            InitializeComponent();
        }
    }
}
