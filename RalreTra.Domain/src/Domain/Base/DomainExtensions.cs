/*
 * Extension that copies creation metadata from one modifyable domain object onto another.
 */
using RalreTra.Domain.Interfaces;

namespace RalreTra.Domain.Domain.Base
{
    public static class DomainExtensions
    {
        /// <summary>
        /// Only CreatedBy and DateCreated are copied; DateModified, ModifiedBy and State keep their
        /// values on myDomain.
        /// </summary>
        public static void UpdateModifyables(this RalreTra.Domain.Interfaces.IModifyableDomain myDomain, RalreTra.Domain.Interfaces.IModifyableDomain modifyableDomain)
        {
            myDomain.CreatedBy = modifyableDomain.CreatedBy;
            myDomain.DateCreated = modifyableDomain.DateCreated;
        }
    }
}
