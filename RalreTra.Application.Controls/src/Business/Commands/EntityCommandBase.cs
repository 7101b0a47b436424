
/*
 * Two abstract bases for commands working on a single-entity EntityCommandModel. The
 * three-parameter form admits a derived model type; the two-parameter form fixes it to
 * EntityCommandModel<T>. Both just pass the bundle to DomainCommandBase.
 */
namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class EntityCommandBase<TEntityModel, T, TResult> : DomainCommandBase<TEntityModel, TResult> where TEntityModel : EntityCommandModel<T> where T : class
    {
        public EntityCommandBase(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }

    internal abstract class EntityCommandBase<T, TResult> : EntityCommandBase<EntityCommandModel<T>, T, TResult> where T : class
    {
        public EntityCommandBase(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }
}
