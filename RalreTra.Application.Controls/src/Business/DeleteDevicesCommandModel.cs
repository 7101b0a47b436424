/*
 * Command model for deleting a list of Device objects, with an optional origin and a call-server
 * flag; all three constructors forward to EntitiesListCommandModel<Device>, and the one-argument
 * form leaves CallServer true.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    public class DeleteDevicesCommandModel : EntitiesListCommandModel<Device>
    {
        public DeleteDevicesCommandModel(IEnumerable<Device> entities, bool callServer)
            : base(entities, callServer)
        {
        }

        public DeleteDevicesCommandModel(IEnumerable<Device> entities) : base(entities)
        {
        }

        public DeleteDevicesCommandModel(object origin, IEnumerable<Device> entities, bool callServer)
            : base(origin, entities, callServer)
        {
        }
    }
}
