/*
 * Binds this control to the DatabaseManagmentViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for DatabaseManagementView
    /// </summary>
    public partial class DatabaseManagementView : UserControl
    {
        public DatabaseManagementView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<DatabaseManagmentViewModel>();
            InitializeComponent();
        }
    }
}
