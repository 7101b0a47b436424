/*
 * Declares the command contract and a dispatcher that finds commands by model type and runs them.
 * Callers either fetch a command with a Get method and call Execute themselves, or pass an entity
 * straight to the Update, Insert or Delete shortcuts.
 */
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Common;

namespace RalreTra.Application.Controls.Business
{
	/// <summary>
	/// TModel is the command's input and TResult is what Execute returns, such as the int returned
	/// by the entity commands.
	/// </summary>
	public interface ICommandBase<TModel, TResult> where TModel : ICommandModel
	{
		TResult Execute(TModel model);
	}

	#region Command pattern

	#region Command Dispatcher

	public interface ICommandDispatcher
	{
        ICommandBase<UpdateEntityCommandModel<TEntity>, int> GetUpdateCommand<TEntity>() where TEntity : class;

        /// <summary>
        /// callRemoteServer defaults to true, so leaving it out still asks for the remote server
        /// call.
        /// </summary>
        int UpdateEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class;
		int UpdateEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true) where TEntity : class;

        ICommandBase<InsertEntityCommandModel<TEntity>, int> GetInsertCommand<TEntity>() where TEntity : class;
		int InsertEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class;
		int InsertEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true) where TEntity : class;

        ICommandBase<DeleteEntityCommandModel<TEntity>, int> GetDeleteCommand<TEntity>() where TEntity : class;
        int DeleteEntity<TEntity>(TEntity entity, bool callRemoteServer = true) where TEntity : class;
		int DeleteEntity<TEntity>(object origin, TEntity entity, bool callRemoteServer = true) where TEntity : class;

		ICommandBase<TModel, TResult> GetCommand<TModel, TResult>() where TModel : ICommandModel;
		/// <summary>
		/// Dispatch handles any ICommandModel, while the typed members cover only update, insert
		/// and delete.
		/// </summary>
		TResult Dispatch<TModel, TResult>(TModel model) where TModel : ICommandModel;
	}     
	#endregion
}
#endregion
