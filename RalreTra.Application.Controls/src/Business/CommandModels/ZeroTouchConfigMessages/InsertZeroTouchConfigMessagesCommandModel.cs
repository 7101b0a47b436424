/*
 * Bundles ZeroTouchConfigMessage entities for insertion, with constructors that forward origin,
 * entities and callServer to EntitiesListCommandModel. The overloads without origin or callServer
 * leave those values to the base class.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Application.Controls.Business.CommandModels.ZeroTouchConfigMessages
{
  public class InsertZeroTouchConfigMessagesCommandModel : EntitiesListCommandModel<ZeroTouchConfigMessage>
  {
    public InsertZeroTouchConfigMessagesCommandModel(object origin, IEnumerable<ZeroTouchConfigMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public InsertZeroTouchConfigMessagesCommandModel(IEnumerable<ZeroTouchConfigMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public InsertZeroTouchConfigMessagesCommandModel(IEnumerable<ZeroTouchConfigMessage> entities)
      : base(entities)
    {
    }
  }
}
