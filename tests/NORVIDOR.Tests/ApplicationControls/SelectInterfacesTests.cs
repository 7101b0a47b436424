using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Classes;
using Xunit;

namespace NORVIDOR.Tests.ApplicationControls
{
	/// <summary>
	/// The answer of the interface dialog as DatabaseManagmentViewModel reads it once the dialog is
	/// gone: each opening (Prepare) counts as cancelled until OK is pressed. The window's hiding that
	/// follows OK needs WPF (CloseDialogNotificationMessage), so it does not run under Mono.
	/// </summary>
	public class SelectInterfacesTests
	{
		[Fact]
		public void OnlyAConfirmedChoiceIsTaken()
		{
			var dialog = new SelectInterfacesViewModel(new CommonServicesBundle(null, Messenger.Default, null, null));
			dialog.AvailableInterfaces.Add(new NetworkDevice { IPAddress = "127.0.0.1" });
			dialog.Prepare();
			Assert.True(dialog.IsCanceled);

			dialog.OkCommand.Execute(null);
			Assert.False(dialog.IsCanceled);
			Assert.Equal("127.0.0.1", dialog.SelectedInterface.IPAddress);

			dialog.Prepare();
			Assert.True(dialog.IsCanceled);
		}
	}
}
