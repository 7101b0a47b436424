using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.SnmpTrapMessages
{
  /// <summary>
  /// Publishes a new entity of type <see cref="SnmpTrapMessage"/> to all registered listeners.
  /// </summary>
  internal class InsertSnmpTrapMessageCommand : InsertEntityCommand<SnmpTrapMessage>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly IDiscoveryFacade _discoveryService;

    #endregion

    /// <summary>
    /// The discovery service is stored but not used by this command's execution.
    /// </summary>
    public InsertSnmpTrapMessageCommand(
      CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService)
      : base(commanInjectionBundle)
    {
      _discoveryService = discoveryService;
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    /// <returns></returns>
    protected override int ExecuteInner(InsertEntityCommandModel<SnmpTrapMessage> model)
    {
      // A null entity publishes nothing and reports zero affected entries.
      if (model.Entity == null)
      {
        return 0;
      }

      // get the new entity
      var entityToSave = model.Entity;

      // the new entity is local related - it does not care whether it works on the client or server side
      // it's job is dedicated to domain model related tasks - return it
      Messenger.Send(new DomainChangedEvent<SnmpTrapMessage>(DeviceState.HasBeenSet, entityToSave));

      // One means listeners were told; nothing reaches the server.
      return 1;
    }
  }


}
