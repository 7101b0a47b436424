/*
 * Holds a batch of ControllerMessage entities to delete, and each constructor forwards its
 * arguments unchanged to EntitiesListCommandModel. DeleteControllerMessagesCommand reads the
 * model's Entities and CallServer to decide whether to delete on the server before it deletes
 * locally.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.ControllerDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.ControllerMessages
{
  public class DeleteControllerMessagesCommandModel : EntitiesListCommandModel<ControllerMessage>
  {
    public DeleteControllerMessagesCommandModel(object origin, IEnumerable<ControllerMessage> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeleteControllerMessagesCommandModel(IEnumerable<ControllerMessage> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public DeleteControllerMessagesCommandModel(IEnumerable<ControllerMessage> entities)
      : base(entities)
    {
    }
  }
}
