/*
 * Builds display categories from a fixed set of product category values, labelling each with the
 * translation whose key is the category's numeric value, or with a generated label when no
 * translation exists.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class CategoryRepository : ICategoryRepository
    {
        private readonly IEnumerable<ProductCategory> _categories;
        private readonly ITranslationRepository _translationRepository;

        public CategoryRepository(IEnumerable<ProductCategory> categories,
            ITranslationRepository translationRepository)
        {
            // Duplicates are dropped and the sequence is materialized once, so later calls
            // enumerate a fixed array in first-seen order.
            _categories = categories.Distinct().ToArray();
            _translationRepository = translationRepository;
        }

        public Category[] GetCategories(CultureInfo cultureInfo)
        {
            return _categories.Select(CreateCategory).ToArray();
        }

        private Category CreateCategory(ProductCategory productCategory)
        {
            var categoryId = (int) productCategory;
            // For example, a category with underlying value 7 is looked up under the key "7" and,
            // without an entry, labelled "Blatt 7".
            var key = $"{categoryId}";

            var text = _translationRepository.Translations.ContainsKey(key)
                ? _translationRepository.Translations[key]
                : $"Blatt {categoryId}";

            return new Category(productCategory, text);
        }
    }
}
