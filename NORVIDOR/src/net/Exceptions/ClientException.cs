using System;

namespace NORVIDOR.net.Exceptions
{
    /// <summary>
    /// A transfer client (SNMPv3) could not get or put a file; the message says why.
    /// </summary>
    public class ClientException : Exception
    {
        public ClientException(string message) : base(message)
        {
        }
    }
}
