/*
 * Base for client-domain commands. It gets the domain, logger, messenger and dispatcher from one
 * shared bundle, and it serializes Execute on each instance before it hands off to the subclass's
 * ExecuteInner.
 */
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Business.CommandModels;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Common.Interfaces;
using NLog;
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class DomainCommandBase<TModel, TResult> : ICommandBase<TModel, TResult>
        where TModel : ICommandModel
    {
        /// <summary>
        /// All four protected properties read through this bundle, so subclasses never hold their
        /// own copies of these services.
        /// </summary>
        private CommonCommandInjectionBundle _commonCommandInjectionBundle;

        protected IClientDomain Domain => _commonCommandInjectionBundle.Domain;

        protected ILogger Logger => _commonCommandInjectionBundle.Logger;

        protected IMessenger Messenger => _commonCommandInjectionBundle.Messenger;

        protected ICommandDispatcher Dispatcher => _commonCommandInjectionBundle.Dispatcher;

        public DomainCommandBase(CommonCommandInjectionBundle commanInjectionBundle)
        {
            _commonCommandInjectionBundle = commanInjectionBundle;
        }

        public TResult Execute(TModel model)
        {
            // Calls to one command instance run one at a time. Monitor locks are reentrant, so if
            // the same instance is reached again on the same thread through the dispatcher, that
            // call goes through and does not block.
            lock (this)
            {
                return ExecuteInner(model);
            }
        }

        protected abstract TResult ExecuteInner(TModel model);
    }
}
