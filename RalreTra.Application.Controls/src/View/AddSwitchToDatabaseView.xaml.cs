/*
 * Code-behind that resolves its view model from the service locator and sets it as DataContext
 * before InitializeComponent, so the XAML bindings find it when they are created.
 */
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel;
using System.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
	/// <summary>
	/// Interaction logic for AddSwitchToDatabaseView.xaml
	/// </summary>
	public partial class AddSwitchToDatabaseView : UserControl
	{
		public AddSwitchToDatabaseView()
		{
			this.DataContext = ServiceLocator.Current.GetInstance<AddSwitchToDatabaseViewModel>();
			this.InitializeComponent();
		}
	}
}
