using System;

namespace RalreTra.Controller.IO.Exceptions
{
    /// <summary>
    /// Class ChecksumException
    /// </summary>
    public class ChecksumException : Exception
    {
        /// <summary>
        /// The associated message of this exception
        /// </summary>
        public String message;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChecksumException" /> class.
        /// </summary>
        public ChecksumException()
        {
            // The parameterless form leaves the public field null, so readers of this field must
            // handle null as well as the base Message.
            message = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChecksumException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ChecksumException(String message)
            : base(message)
        {
            // The field mirrors the base message so callers can read it directly; both hold the
            // same text.
            this.message = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChecksumException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="myNew">My new.</param>
        public ChecksumException(string message, Exception myNew)
            : base(message, myNew)
        {
            // The inner exception goes only to the base class; this field keeps just the text.
            this.message = message;
        }
    }
}
