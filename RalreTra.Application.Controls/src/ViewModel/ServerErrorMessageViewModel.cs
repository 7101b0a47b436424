using CommonServiceLocator;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Content of the server notification dialog: the message the dialog put into the application
    /// state. Closing closes that dialog.
    /// </summary>
    public class ServerErrorMessageViewModel : ClosableViewModelBase<ServerErrorMessageViewModel>
    {
        public ServerErrorMessageViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }

        public string ServerError
        {
            get { return ApplicationState.ServerError; }
        }

        public override void Close()
        {
            ServiceLocator.Current.GetInstance<ServerNotificationDialog>().Close();
        }
    }
}
