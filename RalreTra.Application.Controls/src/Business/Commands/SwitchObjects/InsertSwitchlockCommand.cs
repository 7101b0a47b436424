/*
 * Defines an insert command for SwitchLock entities that does nothing: ExecuteInner ignores its
 * model, contacts no service, sends no event and returns 0.
 */
using System.ServiceModel;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Interfaces;

namespace RalreTra.Application.Controls.Business.Commands.SwitchObjects
{
  /// <summary>
  /// Right now - not used
  /// </summary>
  internal class InsertSwitchlockCommand : InsertEntityCommand<SwitchLock>
  {
    public InsertSwitchlockCommand(CommonCommandInjectionBundle commanInjectionBundle)
      : base(commanInjectionBundle)
    {
      
    }

    protected override int ExecuteInner(InsertEntityCommandModel<SwitchLock> model)
    {
      // This is the same 0 that the other insert commands return when their entity is null.
      return 0;
    }
  }
}
