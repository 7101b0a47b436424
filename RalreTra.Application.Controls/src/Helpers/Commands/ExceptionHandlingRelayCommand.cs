/*
 * Runs a parameterless action with the same logging and messenger reporting of its exceptions.
 */
using System;

namespace RalreTra.Application.Controls.Helpers.Commands
{
    /// <summary>
    /// Parameterless form of <see cref="ExceptionHandlingGenericRelayCommand{T}"/>.
    /// </summary>
    public class ExceptionHandlingRelayCommand : ExceptionHandlingGenericRelayCommand<object>
    {
        /// <summary>
        /// The command parameter is dropped and no check is given, so CanExecute always returns
        /// true.
        /// </summary>
        public ExceptionHandlingRelayCommand(Action execute)
            : base(parameter => execute())
        {
        }
    }
}
