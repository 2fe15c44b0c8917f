/*
 * Adds a lookup of a single category by its enum value to any ICategoryRepository.
 */
namespace Talrovel.Material.TechnicalData.ProductCategories
{
    using System.Globalization;
    using System.Linq;

    public static class CategoryRepositoryExtensions
    {
        /// <summary>
        /// Fetches the full category array for the culture and returns the first entry whose Id
        /// matches, or null when none does. Each call rebuilds every category, so repeated lookups
        /// in a loop should share one GetCategories result.
        /// </summary>
        public static Category TryGetCategory(this ICategoryRepository categoriesRepository, ProductCategory productCategory, CultureInfo cultureInfo)
        {
            return categoriesRepository.GetCategories(cultureInfo)
                .FirstOrDefault(m => m.Id == productCategory);
        }
    }
}
