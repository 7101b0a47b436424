using System;

namespace RalreTra.Common.Exceptions
{
    /// <summary>
    /// A file or an entry in it (e.g. a MAC address in the CSV device list) that the master copy needs is missing.
    /// </summary>
    public class NotFoundException : Exception
    {
        public NotFoundException(string message) : base(message)
        {
        }
    }
}
