/*
 * Exception with no message or data of its own; callers can tell it apart only by its type.
 */
using System;

namespace NORVIDOR.net.Exceptions
{
    public class ClientExeptionWrongUserPassword : Exception
    {
        public ClientExeptionWrongUserPassword()
        {
        }
    }
}
