using System;

namespace RalreTra.Common.CustomExceptions
{
    /// <summary>
    /// An error whose message is meant to be shown to the user as it is.
    /// </summary>
    public class UserFriendlyException : Exception
    {
        public UserFriendlyException(string message) : base(message)
        {
        }
    }
}
