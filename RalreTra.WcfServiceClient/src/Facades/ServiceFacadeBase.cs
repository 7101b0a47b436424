using System;
using System.ServiceModel;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.WcfServiceClient.Exceptions;
using RalreTra.WcfServiceClient.Messages;

namespace RalreTra.WcfServiceClient.Facades
{
    /// <summary>
    /// Base class for service facade. Provides handling of communication exceptions with norvidor service.
    /// </summary>
    /// <typeparam name="TServiceClient">Wcf service client with which this facade is communicating</typeparam>
    public abstract class ServiceFacadeBase<TServiceClient> where TServiceClient : ICommunicationObject
    {
        protected virtual void BeforeExecute<TInput>(TInput message)
        {}

        /// <summary>
        /// Handles NORVIDOR service exceptions
        /// </summary>
        /// <param name="ex">Exception thrown by NORVIDOR service</param>
        /// <param name="continueWithAction">action which is to be executed after this exceptions is handled. Required for aborting client object which throwed this exceptions</param>
        private bool HandleServiceFaultException(FaultException ex,  Action continueWithAction)
        {
           try
           {
                // The fault code name picks the path. Session and token faults are broadcast, and
                // any other code is raised as an error.
                switch (ex.Code.Name)
                {
                    case "OvertakingSessionException":
                    case "NoAuthenticationTokenException":
                    case "InvalidTokenException":
                    case "SessionTimeoutException":
                    case "KilledSessionException":
                        // Subscribers handle session loss. The fault is treated as handled and is
                        // not rethrown.
                        Messenger.Default.Send(new NORVIDORServiceFaultMessage(this, ex.Code.Name, ex.Message));
                        return true;
                    default:
                        // Wraps the fault in a new error and throws it. The finally block still
                        // runs first, so the client is aborted before this error leaves.
                        throw new InternalNORVIDORServiceError(string.Format("Internal Nortavel server error. {0}", ex.Message), ex);
                }
            }
            finally
            {
                continueWithAction();   
            }
        }

        /// <summary>
        /// Handles communication exception with the service
        /// </summary>
        /// <param name="ex">Exception thrown by the service</param>
        /// <param name="continueWithAction">action which is to be executed after this exceptions is handled. Required for aborting client object which throwed this exceptions</param>
        private void HandleServiceCommunicationException(CommunicationException ex, Action continueWithAction)
        {
            try
            { 
                // Connection failures are only broadcast, never rethrown, so the caller sees a
                // normal return.
                Messenger.Default.Send(new CommunicationExceptionMessage(this, ex.Message));
            }
            finally
            {
                continueWithAction();   
            }
        }
     
        /// <summary>
        /// Tries to execute actions on the Norvidor service for which given WCF client is to be used.
        /// Performes appropriate actions in case of exception.
        /// </summary>
        /// <param name="message">message containing all the data required to perform service method</param>
        /// <param name="method">
        /// Method which creates the client and actually calls the service methods.
        /// The client object used is expected to be returned from this method so that it can be
        /// closed after the call, or aborted in case of exception.
        /// </param>
        protected void ExecuteServiceMethod<TInput>(TInput message, Func<TInput, TServiceClient> method)
        {
            // Stays default until the delegate returns. The catch blocks check for null because a
            // failure before assignment leaves nothing to abort.
            TServiceClient client = default(TServiceClient);
            try
            {
                BeforeExecute(message);
                client = method(message);
                // Close runs only after a successful call. If Close itself fails, the catch blocks
                // below abort the client.
                client.Close();
            }
            catch (FaultException ex)
            {
                // FaultException derives from CommunicationException, so this catch must come
                // before the next one or faults would be handled as connection failures.
                HandleServiceFaultException(ex, () => { if (client != null) client.Abort(); });
            }
            catch (CommunicationException ex)
            {
                HandleServiceCommunicationException(ex, () => { if (client != null) client.Abort(); });
            }
            catch (Exception)
            {
                if (client != null) client.Abort();
                // Rethrows with the original stack after the abort.
                throw;
            }
        }
    }
}
