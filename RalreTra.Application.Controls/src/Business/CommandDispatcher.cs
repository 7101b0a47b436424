/*
 * Resolves command handlers from an IServiceProvider by their closed generic interface type and
 * runs them on command models. Each entity operation (update, insert or delete) builds the
 * matching EntityCommandModel subclass from an optional origin, the entity and a call-server flag.
 * It then looks up ICommandBase<model, int> and returns the int that Execute yields. The
 * two-argument overloads pass a null origin to the three-argument ones, and Dispatch does the same
 * lookup for any ICommandModel with a result type the caller chooses.
 */
using RalreTra.Application.Controls.Business.CommandModels.Base;
using System;

namespace RalreTra.Application.Controls.Business
{
    internal class CommandDispatcher : ICommandDispatcher
    {
        /// <summary>
        /// Container asked on every lookup; this class keeps no handler of its own, so each call
        /// resolves again.
        /// </summary>
        private readonly IServiceProvider _container;

        public CommandDispatcher(IServiceProvider container)
        {
            _container = container;
        }

        /// <summary>
        /// Asks for the exact closed type, e.g.
        /// ICommandBase&lt;UpdateEntityCommandModel&lt;Device&gt;, int&gt; when TEntity is Device;
        /// the as cast gives null when nothing of that type comes back.
        /// </summary>
        public ICommandBase<UpdateEntityCommandModel<TEntity>, int> GetUpdateCommand<TEntity>() where TEntity : class
        {
            return
                _container.GetService(typeof(ICommandBase<UpdateEntityCommandModel<TEntity>, int>)) as
                    ICommandBase<UpdateEntityCommandModel<TEntity>, int>;
        }

        /// <summary>
        /// Shortcut with a null origin; callRemoteServer defaults to true and ends up as the
        /// model's CallServer.
        /// </summary>
        public int UpdateEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class
        {
            return this.UpdateEntity<TEntity>(null, entity, callRemoteServer);
        }

        public ICommandBase<InsertEntityCommandModel<TEntity>, int> GetInsertCommand<TEntity>() where TEntity : class
        {
            return
                _container.GetService(typeof(ICommandBase<InsertEntityCommandModel<TEntity>, int>)) as
                    ICommandBase<InsertEntityCommandModel<TEntity>, int>;
        }

        /// <summary>
        /// Same shape as UpdateEntity: a null origin is passed to the three-argument overload.
        /// </summary>
        public int InsertEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class
        {
            return this.InsertEntity<TEntity>(null, entity, callRemoteServer);
        }

        public ICommandBase<DeleteEntityCommandModel<TEntity>, int> GetDeleteCommand<TEntity>() where TEntity : class
        {
            return
                _container.GetService(typeof(ICommandBase<DeleteEntityCommandModel<TEntity>, int>)) as
                    ICommandBase<DeleteEntityCommandModel<TEntity>, int>;
        }

        public int DeleteEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class
        {
            return this.DeleteEntity<TEntity>(null, entity, callRemoteServer);
        }

        /// <summary>
        /// Generic form of the three typed lookups above, keyed on the model type and the result
        /// type together.
        /// </summary>
        public ICommandBase<TModel, TResult> GetCommand<TModel, TResult>() where TModel : ICommandModel
        {
            return
                _container.GetService(typeof(ICommandBase<TModel, TResult>)) as ICommandBase<TModel, TResult>;
        }

        /// <summary>
        /// Resolves and executes in one step; a missing registration shows up as a
        /// NullReferenceException on Execute.
        /// </summary>
        public TResult Dispatch<TModel, TResult>(TModel model) where TModel : ICommandModel
        {
            return GetCommand<TModel, TResult>().Execute(model);
        }

        /// <summary>
        /// A new model is built per call, so the handler receives origin, entity and flag exactly
        /// as passed here.
        /// </summary>
        public int UpdateEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true)
            where TEntity : class
        {
            var service = GetUpdateCommand<TEntity>();
            var updateEntityCommandModel = new UpdateEntityCommandModel<TEntity>(origin, entity, callRemoteServer);

            return service.Execute(updateEntityCommandModel);
        }

        public int InsertEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true)
            where TEntity : class
        {
            var service = GetInsertCommand<TEntity>();
            var updateEntityCommandModel = new InsertEntityCommandModel<TEntity>(origin, entity, callRemoteServer);

            return service.Execute(updateEntityCommandModel);
        }

        public int DeleteEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true)
            where TEntity : class
        {
            var service = GetDeleteCommand<TEntity>();
            var deleteEntityCommandModel = new DeleteEntityCommandModel<TEntity>(origin, entity, callRemoteServer);

            return service.Execute(deleteEntityCommandModel);
        }
    }
}
