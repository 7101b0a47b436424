/*
 * Code-behind that gives the confirmation view its view model from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for ConfirmationView
    /// </summary>
    public partial class ConfirmationView : UserControl
    {


        public ConfirmationView()
        {
            // The view model is assigned before InitializeComponent, so bindings parsed from the
            // XAML already find their DataContext.
            this.DataContext = ServiceLocator.Current.GetInstance<ConfirmationViewModel>();
            InitializeComponent();
        }
    }
}
