/*
 * Base exception type for the service client; each constructor passes its arguments unchanged to
 * System.Exception and adds no state of its own.
 */
using System;

namespace RalreTra.WcfServiceClient.Exceptions
{
    public class NORVIDORServiceClientExceptionBase : Exception
    {
        public NORVIDORServiceClientExceptionBase()
            : base()
        {

        }

        public NORVIDORServiceClientExceptionBase(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Passing innerException through keeps the wrapped lower-level failure reachable from
        /// InnerException.
        /// </summary>
        public NORVIDORServiceClientExceptionBase(string message, Exception innerException)
            : base(message, innerException)
        {

        }

    }
}
