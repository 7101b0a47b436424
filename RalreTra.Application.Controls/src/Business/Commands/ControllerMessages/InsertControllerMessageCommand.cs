using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.ControllerMessages
{
  /// <summary>
  /// Publishes a new entity of type <see cref="ControllerMessage"/> to all registered listeners.
  /// </summary>
  internal class InsertControllerMessageCommand : InsertEntityCommand<ControllerMessage>
  {
    public InsertControllerMessageCommand(CommonCommandInjectionBundle commanInjectionBundle)
      : base(commanInjectionBundle)
    {
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    /// <returns></returns>
    protected override int ExecuteInner(InsertEntityCommandModel<ControllerMessage> model)
    {
      // A null entity publishes nothing and reports zero.
      if (model.Entity == null)
      {
        return 0;
      }

      // get the new entity
      var entityToSave = model.Entity;

      // the new entity is local related - it does not care whether it works on the client or server side
      // it's job is dedicated to domain model related tasks - return it
      Messenger.Send(new DomainChangedEvent<ControllerMessage>(DeviceState.HasBeenSet, entityToSave));

      // One means listeners were told; nothing reaches the server.
      return 1;
    }
  }
}
