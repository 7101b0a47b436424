/*
 * Binds this control to the ConfirmationYesToAllViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for ConfirmationYesToAllView
    /// </summary>
    public partial class ConfirmationYesToAllView : UserControl
    {
        public ConfirmationYesToAllView()
        {
            // The container registration decides whether this is a shared or a new instance;
            // DataContext is set before InitializeComponent.
            this.DataContext = ServiceLocator.Current.GetInstance<ConfirmationYesToAllViewModel>();
            InitializeComponent();
        }
    }
}
