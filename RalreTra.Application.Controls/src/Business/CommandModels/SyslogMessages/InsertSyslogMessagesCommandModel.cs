/*
 * Carries a list of SyslogMessage entities to insert and has no fields. Its constructors differ
 * only in whether origin and callServer are supplied to EntitiesListCommandModel or left to that
 * base class.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SyslogDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.SyslogMessages
{
  public class InsertSyslogMessagesCommandModel : EntitiesListCommandModel<SyslogMessage>
  {
    public InsertSyslogMessagesCommandModel(object origin, IEnumerable<SyslogMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public InsertSyslogMessagesCommandModel(IEnumerable<SyslogMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public InsertSyslogMessagesCommandModel(IEnumerable<SyslogMessage> entities)
      : base(entities)
    {
    }
  }
}
