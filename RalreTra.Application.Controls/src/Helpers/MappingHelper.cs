using System.Linq;
using AutoMapper;

namespace RalreTra.Application.Controls.Helpers
{
    public static class MappingHelper
    {
        private static readonly string[] AuditableMembers = { "DateCreated", "CreatedBy", "DateModified", "ModifiedBy", "State" };

        /// <summary>
        /// Leaves the audit fields of the destination (who created or changed it and when, and its
        /// change state) as they are; only those the destination has are named.
        /// </summary>
        public static IMappingExpression<TSource, TDestination> IgnoreAuditable<TSource, TDestination>(IMappingExpression<TSource, TDestination> expression)
        {
            foreach (var member in AuditableMembers.Where(m => typeof(TDestination).GetProperty(m) != null))
            {
                expression.ForMember(member, o => o.Ignore());
            }
            return expression;
        }
    }

    public static partial class AutoMapperConfig
    {
        /// <summary>
        /// Leaves every destination property that has no source property of the same name as it is.
        /// </summary>
        private static IMappingExpression<TSource, TDestination> IgnoreAllNonExisting<TSource, TDestination>(IMappingExpression<TSource, TDestination> expression)
        {
            foreach (var property in typeof(TDestination).GetProperties().Where(p => typeof(TSource).GetProperty(p.Name) == null))
            {
                expression.ForMember(property.Name, o => o.Ignore());
            }
            return expression;
        }
    }
}
