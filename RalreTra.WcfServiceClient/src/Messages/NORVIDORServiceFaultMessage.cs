namespace RalreTra.WcfServiceClient.Messages {
    /// <summary>
    /// Represents message which is send to the UI when the NORVIDOR fault exception occurs
    /// </summary>
    public class NORVIDORServiceFaultMessage {
        // Holds the string message
        public string FaultMessage { get; private set; }

        /// <summary>
        /// Code of the service fault, passed through from the server unchanged.
        /// </summary>
        public string FaultCode { get; private set; }

        /// <summary>
        /// Object that caught the fault and published this message.
        /// </summary>
        public object Sender { get; private set; }

        public NORVIDORServiceFaultMessage(object sender,string faultCode,string faultMessage) {
            FaultMessage = faultMessage;
            FaultCode = faultCode;
            Sender = sender;
        }
    }
}
