/*
 * Code-behind for a busy indicator control that builds its XAML content, hooks a Loaded handler
 * and calls a subscription setup method.
 */
using RalreTra.Application.Controls.ViewModel;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.View
{
	/// <summary>
	/// Interaction logic for BusyIndicatorView.xaml
	/// </summary>
	public partial class BusyIndicatorView : UserControl
	{
		public BusyIndicatorView()
		{
			this.InitializeComponent();

			// The handler runs each time the control enters a loaded visual tree, which is after
			// the constructor has finished.
			this.Loaded += new RoutedEventHandler(LoginView_Loaded);

			InitSubscriptions();
		}

		private void InitSubscriptions()
		{
		}


		void LoginView_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
