/*
 * Update command for user switch list assignments that ignores its model, leaves Domain unchanged,
 * sends no event, and always returns 0.
 */
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class UpdateUserSwitchListsCommand : UpdateEntityCommand<UserSwitchLists>
    {
        public UpdateUserSwitchListsCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<UserSwitchLists> model)
        {
            return 0;
        }
    }
}
