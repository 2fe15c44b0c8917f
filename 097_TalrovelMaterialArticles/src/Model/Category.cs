/*
 * Immutable pairing of a category enum id with its display name, both set once in the constructor.
 */
namespace Talrovel.Material.Articles.Model
{
    public class Category
    {
        public ProductCategory Id { get; }
        public string Name { get; }

        public Category(ProductCategory id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}
