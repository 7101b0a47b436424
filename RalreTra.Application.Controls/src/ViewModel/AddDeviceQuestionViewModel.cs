/*
 * View model for a closable question about a device being added. Each of its three commands
 * records an answer in Result and then closes through the base class's CloseCommand.
 */
using System.Windows.Input;

using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    public class AddDeviceQuestionViewModel
        : ClosableViewModelBase<AddDeviceQuestionViewModel>
    {
        private string _content;

        public string Content
        {
            get { return _content;}
            set { Set(() => Content, ref _content, value); }
        }

        /// <summary>
        /// Set to Cancel in the constructor, so a close that runs none of these commands still
        /// reports Cancel.
        /// </summary>
        public AddDeviceQuestionResult Result { get; set; }


        public AddDeviceQuestionViewModel(CommonServicesBundle commonServicesBundle) : base(commonServicesBundle)
        {
            Result = AddDeviceQuestionResult.Cancel;
        }

        /// <summary>
        /// Every read of the property builds a new command instance, and its can-execute test
        /// always returns true.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<System.EventArgs>(
                       e =>
                       {
                           // Result is stored before CloseCommand runs, so code reacting to the
                           // close already sees the choice.
                           Result = AddDeviceQuestionResult.Cancel;
                           CloseCommand.Execute(null);
                       }
                       , e => true
                       );
            }
        }

        public ICommand UpdateCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<System.EventArgs>(
                       e =>
                       {
                           // Same order as cancel: the answer is recorded, then the dialog closes.
                           Result = AddDeviceQuestionResult.Update;
                           CloseCommand.Execute(null);
                       }
                       , e => true
                       );
            }
        }

        public ICommand UpdateAndRemoveCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<System.EventArgs>(
                       e =>
                       {
                           // Records the third answer, UpdateAndRemove, before the same close
                           // call.
                           Result = AddDeviceQuestionResult.UpdateAndRemove;
                           CloseCommand.Execute(null);
                       }
                       , e => true
                       );
            }
        }
    }
}
