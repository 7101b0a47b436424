/*
 * A window that hides itself when any NotificationMessage aimed at the CustomWindow type carries
 * the text "Close".
 */
using GalaSoft.MvvmLight.Messaging;
using System.Windows;

namespace RalreTra.Application.Controls.Windows
{
	/// <summary>
	/// Interaction logic for CustomWindow.xaml
	/// </summary>
	public partial class CustomWindow : Window
	{
		public CustomWindow()
		{
			this.InitializeComponent();
			Messenger.Default.Register<NotificationMessage>(this, (e) =>
			{
				if (e.Target != null && e.Target.Equals(typeof(CustomWindow)))
				{
					if (e.Notification == "Close")
					{
						// Hide keeps the instance alive, so the window can be shown again.
						this.Hide();
					}
				}
			});
		}
	}
}
