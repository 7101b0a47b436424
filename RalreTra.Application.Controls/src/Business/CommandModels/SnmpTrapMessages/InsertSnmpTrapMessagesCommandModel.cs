/*
 * Carries a list of SnmpTrapMessage entities to insert and defines nothing beyond three
 * constructors. These pass origin, entities and callServer through to EntitiesListCommandModel in
 * whatever combination the caller supplies.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SnmpDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.SnmpTrapMessages
{
  public class InsertSnmpTrapMessagesCommandModel : EntitiesListCommandModel<SnmpTrapMessage>
  {
    public InsertSnmpTrapMessagesCommandModel(object origin, IEnumerable<SnmpTrapMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public InsertSnmpTrapMessagesCommandModel(IEnumerable<SnmpTrapMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public InsertSnmpTrapMessagesCommandModel(IEnumerable<SnmpTrapMessage> entities)
      : base(entities)
    {
    }
  }
}
