/*
 * Binds this control to the TimeScheduledConfigurationViewModel resolved from the service locator.
 */
using System.Windows.Controls;

using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for TimeScheduledConfigurationView
    /// </summary>
    public partial class TimeScheduledConfigurationView : UserControl
    {
        public TimeScheduledConfigurationView()
        {
            // The container registration decides whether this is a shared or a new instance;
            // DataContext is set before InitializeComponent.
            this.DataContext = ServiceLocator.Current.GetInstance<TimeScheduledConfigurationViewModel>();
            InitializeComponent();
        }
    }
}
