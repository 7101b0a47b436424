/*
 * Binds this control to the ChangePasswordViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;

namespace RalreTra.Application.Controls.View.User
{
    /// <summary>
    /// Interaction logic for ChangePasswordView
    /// </summary>
    public partial class ChangePasswordView : UserControl
    {
        public ChangePasswordView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<ChangePasswordViewModel>();
            InitializeComponent();
        }
    }
}
