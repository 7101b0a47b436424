/*
 * Bundles ZeroTouchConfigMessage entities for deletion and keeps the batch to this one concrete
 * type. DeleteILogMessageCommand also handles this type when it arrives inside a mixed ILogMessage
 * batch.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Application.Controls.Business.CommandModels.ZeroTouchConfigMessages
{
  public class DeleteZeroTouchConfigMessagesCommandModel : EntitiesListCommandModel<ZeroTouchConfigMessage>
  {
    public DeleteZeroTouchConfigMessagesCommandModel(object origin, IEnumerable<ZeroTouchConfigMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeleteZeroTouchConfigMessagesCommandModel(IEnumerable<ZeroTouchConfigMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    /// <summary>
    /// Passing only the entities leaves callServer at the base class's default.
    /// </summary>
    public DeleteZeroTouchConfigMessagesCommandModel(IEnumerable<ZeroTouchConfigMessage> entities)
      : base(entities)
    {
    }
  }
}
