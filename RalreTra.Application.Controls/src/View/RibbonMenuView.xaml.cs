/*
 * Code-behind that takes the ribbon menu's view model from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;

using RalreTra.Application.Controls.ViewModel;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for RibbonMenuView
    /// </summary>
    public partial class RibbonMenuView : UserControl
    {
        public RibbonMenuView()
        {
            // Assigned before InitializeComponent so XAML bindings resolve against it at once.
            this.DataContext = ServiceLocator.Current.GetInstance<RibbonMenuViewModel>();
            InitializeComponent();
        }
    }
}
