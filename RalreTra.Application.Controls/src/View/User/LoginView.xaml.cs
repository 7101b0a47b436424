/*
 * Login form code-behind that moves keyboard focus into the form on load and exposes the password
 * box's secure password.
 */
using System.Security;
using System.Windows.Input;

using RalreTra.Application.Controls.Interfaces;

namespace RalreTra.Application.Controls.View.User
{
    /// <summary>
    /// Interaction logic for LoginView
    /// </summary>
    public partial class LoginView : IHavePassword
    {
        public LoginView()
        {
            InitializeComponent();
            Loaded += LoginView_Loaded;
        }

        private void LoginView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Focus moves to the next focusable element after LoginUc.
            LoginUc.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        public SecureString Password
        {
            // PasswordBox.Password is not a dependency property and cannot be bound, so the view
            // hands out SecurePassword through IHavePassword.
            get { return PasswordBox.SecurePassword; }
        }
    }
}
