using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Client access to the server's categories of a switchlist.
    /// </summary>
    public interface ICategoriesFacade
    {
        Category AddRootCategory(int switchListId, string categoryName);

        Category AddSubCategory(int parentCategoryId, string categoryName);

        bool DeleteCategory(int categoryId);

        bool UpdateCategory(Category category);
    }
}
