/*
 * Exception that copies its message into a public field next to the inherited Message, and can
 * wrap an inner exception.
 */
using System;

namespace NORVIDOR.net.Exceptions
{
    public class TFTP_Client_Exception : System.Exception
    {
        /// <summary>
        /// Holds the constructor's message argument; it stays null after the parameterless
        /// constructor.
        /// </summary>
        public String message;

        public TFTP_Client_Exception()
        {
            this.message = null;
        }

        public TFTP_Client_Exception(String message)
            : base(message)
        {
            this.message = message;
        }

        public TFTP_Client_Exception(String message, Exception myNew)
            : base(message, myNew)
        {
            this.message = message;
        }
    }
}
