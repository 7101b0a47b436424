/*
 * Command model that moves a Category, identified by CategoryId, under the parent given by
 * ParentCategoryId at index PositionIndexInParent. ParentCategoryId is nullable, while the
 * position index is a plain int with no range check here.
 */
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business
{
    public class MoveCategoryCommandModel : RemoteDomainCommandModel<Category>
    {
        /// <summary>
        /// Chains to the origin form with a null origin; callServer defaults to true in both
        /// constructors.
        /// </summary>
        public MoveCategoryCommandModel(int categoryId, int? parentCategoryId, int positionIndexInParent, bool callServer = true)
            : this(null, categoryId, parentCategoryId, positionIndexInParent, callServer)
        {
            CategoryId = categoryId;
            ParentCategoryId = parentCategoryId;
            PositionIndexInParent = positionIndexInParent;
        }

        public MoveCategoryCommandModel(object origin, int categoryId, int? parentCategoryId, int positionIndexInParent, bool callServer = true)
            : base(origin, callServer)
        {
            CategoryId = categoryId;
            ParentCategoryId = parentCategoryId;
            PositionIndexInParent = positionIndexInParent;
        }

        /// <summary>
        /// All three values stay settable after construction.
        /// </summary>
        public int CategoryId { get; set; }

        public int? ParentCategoryId { get; set; }

        public int PositionIndexInParent { get; set; }
    }
}
