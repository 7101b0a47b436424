/*
 * Uploads files through a WCF file-service client, running each upload through the base class's
 * ExecuteServiceMethod. Before each call, BeforeExecute puts the token of the IUsersFacade
 * resolved from the service locator on BaseMessage inputs. Each lambda then creates a client,
 * calls its upload operation and returns the client so the base class can close it.
 */
using CommonServiceLocator;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Files;
using RalreTra.WcfServiceClient.FileService;

namespace RalreTra.WcfServiceClient.Facades
{
    /// <summary>
    ///   Facade to the service for uploading files to the host
    /// </summary>
    public class FileServiceFacade : ServiceFacadeBase<FileServiceClient>, IFileServiceFacade
    {
        #region Overrides of ServiceFacadeBase<FileServiceClient>

        /// <summary>
        /// Runs inside ExecuteServiceMethod before the lambda; messages not derived from
        /// BaseMessage go out without a token.
        /// </summary>
        protected override void BeforeExecute<TInput>(TInput message)
        {
            var messageb = message as BaseMessage;
            if (messageb != null)
            {
                messageb.UserToken = ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
            }
        }

        #endregion

        #region Implementation of IFileServiceFacade

        public void UploadDefaultFile(UploadFileMessage message)
        {
            ExecuteServiceMethod(message, msg =>
                {
                    var client = ClientFactory.CreateFileService(ClientFactory.GetFileServiceLocation());
                    try
                    {
                        client.UploadDefaultFile(msg.FileName, msg.FileStream);
                    }
                    catch
                    {
                        // If the call throws, the lambda returns nothing, so the base class never
                        // holds this client and cannot abort it; the rethrow leaves fault handling
                        // to the base class.
                        client.Abort();
                        throw;
                    }
                    return client;
                });
        }
        
        public void UploadPredefinedFile(UploadFileMessage message)
        {
            ExecuteServiceMethod(message, msg =>
                {
                    var client = ClientFactory.CreateFileService(ClientFactory.GetFileServiceLocation());
                    try
                    {
                        client.UploadPredefinedFile(msg.FileName, msg.FileStream);
                    }
                    catch
                    {
                        // Same reason as in UploadDefaultFile: if the call throws, only this catch
                        // can abort the client.
                        client.Abort();
                        throw;
                    }
                    return client;
                });
        }

        #endregion
    }
}
