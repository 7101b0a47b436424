using System.Linq;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.CommandModels.ControllerMessages;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.ControllerMessages
{
  /// <summary>
  /// Deletes a batch of controller messages with a single server call, then removes each one
  /// locally.
  /// </summary>
  internal class DeleteControllerMessagesCommand : DomainCommandBase<DeleteControllerMessagesCommandModel, int>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly IDiscoveryFacade _discoveryService;

    #endregion

    public DeleteControllerMessagesCommand(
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
    protected override int ExecuteInner(DeleteControllerMessagesCommandModel model)
    {
      // first delete all controller messages on the server
      int result = 0;
      if (model.CallServer)
      {
        // All ids go in one request, so the server is hit once for the whole batch.
        _discoveryService.DeleteControllerMessages(model.Entities.Select(s => s.Id).ToArray());
      }

      // then delete all controller messages locally
      foreach (var syslogMessage in model.Entities)
      {
        // The false flag keeps each local delete from calling the server again. Results add up, so
        // two successful deletes give 2.
        result += Dispatcher.DeleteEntity(syslogMessage, false);
      }

      return result;
    }
  }
}
