/*
 * Root of the command models here: it implements both ICommandModel<T> and ICommandModel and fixes
 * Origin and CallServer at construction through private setters.
 */
using RalreTra.Application.Controls.Business.CommandModels.Base;

namespace RalreTra.Application.Controls.Business
{
    public class RemoteDomainCommandModel<T> : ICommandModel<T>, ICommandModel where T : class
    {
        public bool CallServer { get; private set; }
        public object Origin { get; private set; }

        public RemoteDomainCommandModel(object origin, bool callServer)
        {
            Origin = origin;
            CallServer = callServer;
        }
    }
}
