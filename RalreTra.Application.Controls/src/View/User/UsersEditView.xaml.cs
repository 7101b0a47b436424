/*
 * Binds this control to the UsersEditViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;

namespace RalreTra.Application.Controls.View.User
{
    /// <summary>
    /// Interaction logic for UsersEditView
    /// </summary>
    public partial class UsersEditView : UserControl
    {
        public UsersEditView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads find it.
            this.DataContext = ServiceLocator.Current.GetInstance<UsersEditViewModel>();
            InitializeComponent();
        }
    }
}
