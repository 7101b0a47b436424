using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using NLog;

namespace RalreTra.Application.Controls.Helpers.Commands
{
    /// <summary>
    /// Command that runs an action with the command parameter. An exception of the action does not
    /// leave Execute: it is logged and handed on as a GenericMessage&lt;Exception&gt; on the default
    /// messenger, where the ViewModelLocator shows it to the user.
    /// </summary>
    public class ExceptionHandlingGenericRelayCommand<T> : ICommand
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public ExceptionHandlingGenericRelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter is T ? (T)parameter : default(T));
        }

        public void Execute(object parameter)
        {
            try
            {
                _execute(parameter is T ? (T)parameter : default(T));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Messenger.Default.Send(new GenericMessage<Exception>(this, ex));
            }
        }
    }
}
