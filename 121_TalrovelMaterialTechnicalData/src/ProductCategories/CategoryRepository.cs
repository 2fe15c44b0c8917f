/*
 * Turns a fixed set of product category enum values into Category objects whose names are taken
 * for a requested culture. The constructor removes duplicates and takes a snapshot of the input
 * once. GetCategories then rebuilds the Category objects on every call, so changing the culture
 * only affects later calls. The static GetAll lists every defined enum value and can be used to
 * feed the constructor.
 */
namespace Talrovel.Material.TechnicalData.ProductCategories
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Talrovel.Common.Utilities.Attributes;

    public class CategoryRepository : ICategoryRepository
    {
        /// <summary>
        /// Holds a deduplicated array snapshot of the constructor input, so later changes to the
        /// caller's sequence have no effect here.
        /// </summary>
        private readonly IEnumerable<ProductCategory> _categories;

        /// <summary>
        /// Yields lazily, in the order returned by Enum.GetValues, which sorts by underlying value.
        /// </summary>
        public static IEnumerable<ProductCategory> GetAll()
        {
            foreach (ProductCategory category in Enum.GetValues(typeof(ProductCategory)))
            {
                yield return category;
            }
        }

        public CategoryRepository(IEnumerable<ProductCategory> categories)
        {
            // Distinct keeps the first occurrence of each value in input order. For example, input
            // A, B, A is stored as A, B. The ToArray call enumerates the input once, here in the
            // constructor, so a deferred query passed in is not run again later. A null argument
            // makes Distinct throw.
            _categories = categories.Distinct().ToArray();
        }

        /// <summary>
        /// Builds new Category instances on every call, one per stored value and in stored order.
        /// An empty input gives an empty array.
        /// </summary>
        public Category[] GetCategories(CultureInfo cultureInfo)
        {
            return _categories
                .Select(pc => this.CreateCategory(pc, cultureInfo))
                .ToArray();
        }

        private Category CreateCategory(ProductCategory productCategory, CultureInfo cultureInfo)
        {
            // The display name comes from the GetDisplayValue extension for the given culture.
            return new Category(productCategory, productCategory.GetDisplayValue(cultureInfo));
        }
    }
}
