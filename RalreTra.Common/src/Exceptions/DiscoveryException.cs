using System;

namespace RalreTra.Common.Exceptions
{
    /// <summary>
    /// Discovery cannot start, e.g. for want of a broadcast interval.
    /// </summary>
    public class DiscoveryException : Exception
    {
        public DiscoveryException(string message) : base(message)
        {
        }
    }
}
