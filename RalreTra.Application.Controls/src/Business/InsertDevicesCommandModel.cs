/*
 * Command model for inserting SwitchlistObject entries into the switch list whose id is
 * SwitchListId; the entities are copied into Entities by the base class.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    public class InsertDevicesCommandModel : EntitiesListCommandModel<SwitchlistObject>
    {
        public int SwitchListId { get; set; }

        public InsertDevicesCommandModel(object origin, int switchListId, IEnumerable<SwitchlistObject> entities, bool callServer) :
        base(origin, entities, callServer)
        {
            SwitchListId = switchListId;
        }

        /// <summary>
        /// Shorter forms set a null origin; the two-argument one also sets CallServer to true.
        /// </summary>
        public InsertDevicesCommandModel(int switchListId, IEnumerable<SwitchlistObject> entities, bool callServer)
            : this(null, switchListId, entities, callServer)
        {
        }

        public InsertDevicesCommandModel(int switchListId, IEnumerable<SwitchlistObject> entities)
            : this(null, switchListId, entities, true)
        {
        }
    }
}
