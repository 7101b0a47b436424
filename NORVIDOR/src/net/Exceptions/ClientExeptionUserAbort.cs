using System;

namespace NORVIDOR.net.Exceptions
{
    /// <summary>
    /// The user cancelled a running client request.
    /// </summary>
    public class ClientExeptionUserAbort : Exception
    {
        public ClientExeptionUserAbort() : base("User Abort")
        {
        }
    }
}
