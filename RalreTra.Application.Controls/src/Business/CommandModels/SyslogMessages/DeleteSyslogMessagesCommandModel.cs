/*
 * Defines two delete list models that differ only in their element type, and both pass every
 * argument straight to EntitiesListCommandModel.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Interfaces;

namespace RalreTra.Application.Controls.Business.CommandModels.SyslogMessages
{
  /// <summary>
  /// Typed on ILogMessage so that one batch can mix message kinds; DeleteILogMessageCommand checks
  /// each element's runtime type to send the matching event.
  /// </summary>
  public class DeleteILogMessagesCommandModel : EntitiesListCommandModel<ILogMessage>
  {

    public DeleteILogMessagesCommandModel(object origin, IEnumerable<ILogMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeleteILogMessagesCommandModel(IEnumerable<ILogMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public DeleteILogMessagesCommandModel(IEnumerable<ILogMessage> entities)
      : base(entities)
    {
    }
  }


  /// <summary>
  /// Restricts the batch to SyslogMessage, so a list of mixed message kinds cannot be passed to it.
  /// </summary>
  public class DeleteSyslogMessagesCommandModel : EntitiesListCommandModel<SyslogMessage>
  {
    public DeleteSyslogMessagesCommandModel(object origin, IEnumerable<SyslogMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeleteSyslogMessagesCommandModel(IEnumerable<SyslogMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public DeleteSyslogMessagesCommandModel(IEnumerable<SyslogMessage> entities)
      : base(entities)
    {
    }
  }
}
