using System;

namespace RalreTra.WcfServiceClient.Exceptions
{
    /// <summary>
    /// Derives from the client base class, so handlers catching NORVIDORServiceClientExceptionBase
    /// also catch this error.
    /// </summary>
    public class InternalNORVIDORServiceError : NORVIDORServiceClientExceptionBase
    {
        public InternalNORVIDORServiceError()
            : base()
        {

        }

        public InternalNORVIDORServiceError(string message)
            : base(message)
        {

        }

        public InternalNORVIDORServiceError(string message, Exception innerException)
            : base(message, innerException)
        {

        }

    }
}
