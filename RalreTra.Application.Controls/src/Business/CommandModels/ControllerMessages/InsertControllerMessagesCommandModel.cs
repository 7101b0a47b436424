/*
 * Wraps a batch of ControllerMessage entities as an insert command model. Every constructor passes
 * its arguments unchanged to EntitiesListCommandModel and adds no logic of its own.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.ControllerDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.ControllerMessages
{
    public class InsertControllerMessagesCommandModel : EntitiesListCommandModel<ControllerMessage>
    {
        /// <summary>
        /// The overloads differ only in whether an origin object and the callServer flag are
        /// supplied. Omitted values are left to the base constructors.
        /// </summary>
        public InsertControllerMessagesCommandModel(object origin, IEnumerable<ControllerMessage> entities, bool callServer)
			: base(origin, entities, callServer)
		{
		}

        public InsertControllerMessagesCommandModel(IEnumerable<ControllerMessage> entities, bool callServer) : base(entities, callServer)
        {
        }

        public InsertControllerMessagesCommandModel(IEnumerable<ControllerMessage> entities) : base(entities)
        {
        }
    }
}
