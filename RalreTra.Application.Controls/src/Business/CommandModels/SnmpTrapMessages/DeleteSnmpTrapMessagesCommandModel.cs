/*
 * Wraps SnmpTrapMessage entities for a batch delete. When CallServer is set,
 * DeleteSnmpTrapMessagesCommand sends the entities' ids to the discovery service; it then deletes
 * each entity locally through the dispatcher and sums the results.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SnmpDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.SnmpTrapMessages
{
  public class DeleteSnmpTrapMessagesCommandModel : EntitiesListCommandModel<SnmpTrapMessage>
  {
    public DeleteSnmpTrapMessagesCommandModel(object origin, IEnumerable<SnmpTrapMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeleteSnmpTrapMessagesCommandModel(IEnumerable<SnmpTrapMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public DeleteSnmpTrapMessagesCommandModel(IEnumerable<SnmpTrapMessage> entities)
      : base(entities)
    {
    }
  }
}
