/*
 * Deletes a mixed batch of log messages in two steps. When the model's CallServer flag is set, all
 * entities go to the discovery service in one call. Then each entity gets a HasBeenDeleted
 * DomainChangedEvent typed to its concrete class, SyslogMessage, ControllerMessage,
 * ZeroTouchConfigMessage or SnmpTrapMessage. ExecuteInner returns 0 whatever the batch size.
 */
using System.Linq;
using RalreTra.Application.Controls.Business.CommandModels.SyslogMessages;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.Base
{
  internal class DeleteILogMessageCommand : DomainCommandBase<DeleteILogMessagesCommandModel, int>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly IDiscoveryFacade _discoveryService;

    #endregion

    public DeleteILogMessageCommand(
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
    protected override int ExecuteInner(DeleteILogMessagesCommandModel model)
    {
      // first delete all log messages on the server
      int result = 0;
      // When CallServer is false the discovery service is skipped, and only the events below are
      // sent.
      if (model.CallServer)
      {
        // ToArray materialises the sequence for this call, and the loop below then enumerates
        // model.Entities a second time.
        _discoveryService.DeleteLogMessages(model.Entities.ToArray());
      }

      // and send a domain changed event to all entities that are registered
      foreach (var syslogMessage in model.Entities)
      {
        // The first matching type wins. Each branch casts so that the event's generic argument is
        // the concrete type rather than ILogMessage, and an element of any other type gets no
        // event.
        if (syslogMessage is SyslogMessage)
        {
          Messenger.Send(new DomainChangedEvent<SyslogMessage>(DeviceState.HasBeenDeleted, syslogMessage as SyslogMessage));
        }
        else if (syslogMessage is ControllerMessage)
        {
          Messenger.Send(new DomainChangedEvent<ControllerMessage>(DeviceState.HasBeenDeleted, syslogMessage as ControllerMessage));
        }
        else if (syslogMessage is ZeroTouchConfigMessage)
        {
          Messenger.Send(new DomainChangedEvent<ZeroTouchConfigMessage>(DeviceState.HasBeenDeleted, syslogMessage as ZeroTouchConfigMessage));
        }
        else if (syslogMessage is SnmpTrapMessage)
        {
          Messenger.Send(new DomainChangedEvent<SnmpTrapMessage>(DeviceState.HasBeenDeleted, syslogMessage as SnmpTrapMessage));
        }
      }
      return result;
    }
  }
}
