using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Enums;
using RalreTra.Application.Controls.Business.Events;

namespace RalreTra.Application.Controls.Business.Commands.SnmpTrapMessages
{
  /// <summary>
  /// Deletes one SNMP trap message on the server when asked, then tells local listeners it is gone.
  /// </summary>
  internal class DeleteSnmpTrapMessageCommand : DeleteEntityCommand<SnmpTrapMessage>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly IDiscoveryFacade _discoveryService;

    #endregion

    public DeleteSnmpTrapMessageCommand(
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
    protected override int ExecuteInner(DeleteEntityCommandModel<SnmpTrapMessage> model)
    {
      // delete the snmpmessage
      int result = 1;
      // With CallServer false only listeners are told, for example when the server already removed
      // the entry.
      if (model.CallServer)
      {
        // The entity must not be null here; its Id is read without a check.
        _discoveryService.DeleteSnmpTrapMessage(model.Entity.Id);
      }

      // and send a domain changed event to all entities that are registered
      Messenger.Send(new DomainChangedEvent<SnmpTrapMessage>(DeviceState.HasBeenDeleted, model.Entity));
      // Always one, because the server call returns nothing that could lower it.
      return result;
    }
  }
}
