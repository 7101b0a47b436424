/*
 * Binds this control to the AddDeviceQuestionViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for AddDeviceQuestionView
    /// </summary>
    public partial class AddDeviceQuestionView : UserControl
    {
        public AddDeviceQuestionView()
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already find it.
            this.DataContext = ServiceLocator.Current.GetInstance<AddDeviceQuestionViewModel>();
            InitializeComponent();
        }
    }
}
