/*
 * Adds id lookups and sorting on top of any manufacturer repository. The article overload follows
 * the article's link to its manufacturer id. Each call re-reads GetManufacturers, and lookups scan
 * the array in order.
 */
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Implementation;

namespace Talrovel.Material.Articles.Extensions
{
    public static class ManufacturerRepositoryExtensions
    {
        public static Manufacturer TryGetManufacturer(this IManufacturerRepository manufacturerRepository,
            IArticle article)
        {
            return manufacturerRepository.TryGetManufacturer(article.ArticleLink.ManufacturerId);
        }

        public static Manufacturer TryGetManufacturer(this IManufacturerRepository manufacturerRepository,
            string manufacturerId)
        {
            // The match is exact and case-sensitive, while Manufacturer stores lowercased ids, so
            // "ACME" never matches. Returns null when nothing matches.
            return manufacturerRepository.GetManufacturers()
                .FirstOrDefault(m => m.Id == manufacturerId);
        }

        public static IManufacturerRepository SortedById(this IManufacturerRepository manufacturerRepository)
        {
            var sortedById = GetManufacturersSortedById(manufacturerRepository.GetManufacturers());
            var manufacturerRepositorySortedById = new InMemoryManufacturerRepository(sortedById);
            return manufacturerRepositorySortedById;
        }

        public static Manufacturer[] GetManufacturersSortedById(Manufacturer[] manufacturers)
        {
            var neutralManufacturers = manufacturers.Where(m => m.Id == "neutral");

            var otherManufacturers = manufacturers.Where(m => m.Id != "neutral");

            // Union appends the "neutral" entries after the sorted rest and drops repeated
            // references, since Manufacturer keeps reference equality. For example, ids neutral,
            // b, a become a, b, neutral.
            var manufacturersAfterSorting = otherManufacturers.OrderBy(m => m.Id.ToLower()).Union(neutralManufacturers)
                .ToArray();
            return manufacturersAfterSorting;
        }
    }
}
