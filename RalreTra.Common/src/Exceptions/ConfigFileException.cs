using System;

namespace RalreTra.Common.Exceptions
{
    /// <summary>
    /// The settings files cannot be used (missing, write-protected, no valid folders); the message is shown and the program ends.
    /// </summary>
    public class ConfigFileException : Exception
    {
        public ConfigFileException(string message) : base(message)
        {
        }
    }
}
