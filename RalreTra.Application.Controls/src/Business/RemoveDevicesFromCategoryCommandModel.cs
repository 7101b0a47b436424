/*
 * Command model for taking a list of Device objects out of their category, with an optional origin
 * and a call-server flag; every constructor forwards to EntitiesListCommandModel<Device>, and the
 * one-argument form sets CallServer to true.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    public class RemoveDevicesFromCategoryCommandModel : EntitiesListCommandModel<Device>
    {
        public RemoveDevicesFromCategoryCommandModel(IEnumerable<Device> entities, bool callServer)
            : base(entities, callServer)
        {
        }

        public RemoveDevicesFromCategoryCommandModel(object origin, IEnumerable<Device> entities, bool callServer)
            : base(origin, entities, callServer)
        {
        }

        public RemoveDevicesFromCategoryCommandModel(IEnumerable<Device> entities)
            : base(entities)
        {
        }
    }
}
