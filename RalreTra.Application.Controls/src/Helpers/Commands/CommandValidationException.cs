using System;

namespace RalreTra.Application.Controls.Helpers.Commands
{
    /// <summary>
    /// Thrown by a check a command makes before it acts; its message is meant for the user.
    /// </summary>
    public class CommandValidationException : Exception
    {
        public CommandValidationException(string message)
            : base(message)
        {
        }
    }
}
