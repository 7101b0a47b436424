/*
 * Two list command models for SwitchlistObject entries, one for deleting and one for inserting,
 * that differ only by type. Both forward each constructor to EntitiesListCommandModel, which
 * copies the entities into Entities and defaults to a null origin and CallServer true.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    /// <summary>
    /// Delete variant; only its type sets it apart from the insert model below.
    /// </summary>
    public class DeleteSwitchesCommandModel : EntitiesListCommandModel<SwitchlistObject>
    {
        public DeleteSwitchesCommandModel(object origin, IEnumerable<SwitchlistObject> entities, bool callServer)
            : base(origin, entities, callServer)
        {
        }

        public DeleteSwitchesCommandModel(IEnumerable<SwitchlistObject> entities, bool callServer)
            : base(entities, callServer)
        {
        }

        public DeleteSwitchesCommandModel(IEnumerable<SwitchlistObject> entities)
            : base(entities)
        {
        }
    }

    /// <summary>
    /// Insert variant; unlike InsertDevicesCommandModel it carries no switch list id.
    /// </summary>
    public class InsertSwitchesCommandModel : EntitiesListCommandModel<SwitchlistObject>
    {
        public InsertSwitchesCommandModel(object origin, IEnumerable<SwitchlistObject> entities, bool callServer)
            : base(origin, entities, callServer)
        {
        }

        public InsertSwitchesCommandModel(IEnumerable<SwitchlistObject> entities, bool callServer)
            : base(entities, callServer)
        {
        }

        public InsertSwitchesCommandModel(IEnumerable<SwitchlistObject> entities)
            : base(entities)
        {
        }
    }
}
