/*
 * Binds this control to the ServerErrorMessageViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for ServerErrorMessageView
    /// </summary>
    public partial class ServerErrorMessageView : UserControl
    {
        public ServerErrorMessageView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<ServerErrorMessageViewModel>();
            InitializeComponent();
        }
    }
}
