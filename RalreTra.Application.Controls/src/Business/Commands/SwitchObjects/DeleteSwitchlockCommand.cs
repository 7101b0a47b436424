using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Business.Commands.SwitchObjects
{
  /// <summary>
  /// Delete switchlock is not supported right now
  /// </summary>
  internal class DeleteSwitchlockCommand : DeleteEntityCommand<SwitchLock>
  {

    /// <summary>
    /// Deleting a switch lock does nothing and changes no state.
    /// </summary>
    public DeleteSwitchlockCommand(CommonCommandInjectionBundle commanInjectionBundle)
      : base(commanInjectionBundle)
    {
      
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    /// <returns></returns>
    protected override int ExecuteInner(DeleteEntityCommandModel<SwitchLock> model)
    {
      // Zero tells the caller that no entry was affected, whatever the model holds.
      return 0;
    }
  }
}
