using System.Linq;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.CommandModels.SnmpTrapMessages;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.SnmpTrapMessages
{
  /// <summary>
  /// Deletes a batch of SNMP trap messages with a single server call, then removes each one
  /// locally.
  /// </summary>
  internal class DeleteSnmpTrapMessagesCommand : DomainCommandBase<DeleteSnmpTrapMessagesCommandModel, int>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly IDiscoveryFacade _discoveryService;

    #endregion

    public DeleteSnmpTrapMessagesCommand(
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
    protected override int ExecuteInner(DeleteSnmpTrapMessagesCommandModel model)
    {
      // first delete all snmp trap messages on the server
      int result = 0;
      if (model.CallServer)
      {
        // All ids go in one request, so the server is hit once however many entries there are.
        _discoveryService.DeleteSnmpTrapMessages(model.Entities.Select(s => s.Id).ToArray());
      }

      // then delete all snmp trap messages locally
      foreach (var syslogMessage in model.Entities)
      {
        // The false flag keeps each local delete from calling the server again for an entry
        // already removed above. Three entries each reporting one give a result of 3.
        result += Dispatcher.DeleteEntity(syslogMessage, false);
      }

      // An empty list yields zero.
      return result;
    }
  }
}
