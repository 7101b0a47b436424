/*
 * Binds this control to the UserManagementViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;

namespace RalreTra.Application.Controls.View.User
{
    /// <summary>
    /// Interaction logic for UserManagementView
    /// </summary>
    public partial class UserManagementView : UserControl
    {
        public UserManagementView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<UserManagementViewModel>();
            InitializeComponent();
        }
    }
}
