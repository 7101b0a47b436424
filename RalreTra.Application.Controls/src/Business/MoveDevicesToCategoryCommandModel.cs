/*
 * Command model that moves a list of Device objects into the category whose id is CategoryId, with
 * an optional origin and a call-server flag.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    public class MoveDevicesToCategoryCommandModel : EntitiesListCommandModel<Device>
    {
        /// <summary>
        /// Private setter, so only the constructors assign it.
        /// </summary>
        public int CategoryId { get; private set; }


        public MoveDevicesToCategoryCommandModel(object origin, int categoryId, IEnumerable<Device> entities, bool callServer)
            : base(origin, entities, callServer)
        {
            CategoryId = categoryId;
        }

        public MoveDevicesToCategoryCommandModel(int categoryId, IEnumerable<Device> entities, bool callServer)
            : this(null, categoryId, entities, callServer)
        {
            CategoryId = categoryId;
        }


        /// <summary>
        /// Uses the base one-argument constructor, giving Origin null and CallServer true.
        /// </summary>
        public MoveDevicesToCategoryCommandModel(int categoryId, IEnumerable<Device> entities)
            : base(entities)
        {
            CategoryId = categoryId;
        }
    }
}
