using System;

namespace RalreTra.Controller.Exceptions
{
    /// <summary>
    /// The UDP access check got no usable answer (device down, no response).
    /// </summary>
    public class UDPCheckAccessException : Exception
    {
        public UDPCheckAccessException(string message) : base(message) { }
    }

    /// <summary>
    /// A device answered, but not in the form the controller expects.
    /// </summary>
    public class NORVIDORControllerException : Exception
    {
        public NORVIDORControllerException(string message) : base(message) { }
    }

    /// <summary>
    /// Access accepted by a device that runs firmware V2.xx.
    /// </summary>
    public class UDPResponseTypeAccessAcceptV2Exception : Exception
    {
        public UDPResponseTypeAccessAcceptV2Exception(string message) : base(message) { }
    }

    /// <summary>
    /// Access accepted because the device has authentication switched off.
    /// </summary>
    public class UDPResponseTypeAccessAcceptAuthDisabledException : Exception
    {
        public UDPResponseTypeAccessAcceptAuthDisabledException(string message) : base(message) { }
    }

    /// <summary>
    /// The device accepts SNMPv3 authentication only.
    /// </summary>
    public class TFTPClientOnlySNMPException : Exception
    {
        public TFTPClientOnlySNMPException(string message) : base(message) { }
    }

    /// <summary>
    /// The device accepts SCP authentication only.
    /// </summary>
    public class TFTPClientOnlySCPException : Exception
    {
        public TFTPClientOnlySCPException(string message) : base(message) { }
    }

    /// <summary>
    /// A UDP request to a device failed; the inner exception holds the transport error.
    /// </summary>
    public class NscmUDPClientException : Exception
    {
        public NscmUDPClientException(string message) : base(message) { }

        public NscmUDPClientException(string message, Exception innerException) : base(message, innerException) { }
    }
}
