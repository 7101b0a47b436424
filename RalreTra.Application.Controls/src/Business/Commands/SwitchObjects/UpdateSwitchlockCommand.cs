using System.ServiceModel;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Business.Commands.SwitchObjects
{
  /// <summary>
  /// Update switchlock is not supported right now
  /// </summary>
  internal class UpdateSwitchlockCommand : UpdateEntityCommand<SwitchLock>
  {
    /// <summary>
    /// Updating a switch lock does nothing; no server call and no event.
    /// </summary>
    public UpdateSwitchlockCommand(CommonCommandInjectionBundle commanInjectionBundle)
      : base(commanInjectionBundle)
    {
      
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    protected override int ExecuteInner(UpdateEntityCommandModel<SwitchLock> model)
    {
      // Zero tells the caller that nothing was updated.
      return 0;
    }
  }
}
