/*
 * Bundles the client domain, logger, messenger and command dispatcher into one object, so each
 * command constructor takes a single argument and hands it to its base class; the properties are
 * set only by the constructor.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using NLog;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class CommonCommandInjectionBundle
    {
        public CommonCommandInjectionBundle(IClientDomain domain, ILogger logger, IMessenger messenger, ICommandDispatcher dispatcher)
        {
            Domain = domain;
            Logger = logger;
            Messenger = messenger;
            Dispatcher = dispatcher;
        }

        public ICommandDispatcher Dispatcher { get; private set; }

        public IClientDomain Domain { get; private set; }

        public ILogger Logger { get; private set; }

        public IMessenger Messenger { get; private set; }
    }
}
