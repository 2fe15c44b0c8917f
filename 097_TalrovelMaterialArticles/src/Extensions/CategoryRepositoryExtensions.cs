/*
 * Looks up one category by its enum id in the list the repository returns for a culture.
 */
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;
using System.Globalization;
using System.Linq;

namespace Talrovel.Material.Articles.Extensions
{
    public static class CategoryRepositoryExtensions
    {
        public static Category TryGetCategory(this ICategoryRepository categoriesRepository, ProductCategory productCategory, CultureInfo cultureInfo)
        {
            // Returns null when no Id matches, and the first match when several share an Id.
            return categoriesRepository.GetCategories(cultureInfo).FirstOrDefault(m => m.Id == productCategory);
        }
    }
}
