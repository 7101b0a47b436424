/*
 * Two abstract bases for commands whose model is an EntitiesListCommandModel. The three-parameter
 * form accepts a derived model type, while the two-parameter form fixes it to
 * EntitiesListCommandModel<T>. Both only forward the bundle to DomainCommandBase.
 */
namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class EntitiesListCommandBase<TEntityModel, T, TResult> : DomainCommandBase<TEntityModel, TResult> where TEntityModel : EntitiesListCommandModel<T> where T : class
    {
        public EntitiesListCommandBase(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }

    internal abstract class EntitiesListCommandBase<T, TResult> : EntitiesListCommandBase<EntitiesListCommandModel<T>, T, TResult> where T : class
    {
        public EntitiesListCommandBase(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }
}
