/*
 * Holds an immutable pairing of a product category enum value with its display name. The debugger
 * shows it as "Id: Name".
 */
namespace Talrovel.Material.TechnicalData.ProductCategories
{
    using System.Diagnostics;

    [DebuggerDisplay("{Id}: {Name}")]
    public class Category
    {
        /// <summary>
        /// Stores both values as given. A null name is kept as null.
        /// </summary>
        public Category(ProductCategory id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public ProductCategory Id { get; }

        public string Name { get; }
    }
}
