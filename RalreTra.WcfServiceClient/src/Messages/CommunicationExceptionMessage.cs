namespace RalreTra.WcfServiceClient.Messages {

    /// <summary>
    /// Represents message which is send to the UI when the communication exception occurs
    /// </summary>
    public class CommunicationExceptionMessage {

        // Holds the string message
        public string Message { get; private set; }

        /// <summary>
        /// Object that raised the error, so the UI can tell which part of the client failed.
        /// </summary>
        public object Sender { get; private set; }

        public CommunicationExceptionMessage(object sender, string message) {
            Message = message;
            Sender = sender;
        }
    }
}
