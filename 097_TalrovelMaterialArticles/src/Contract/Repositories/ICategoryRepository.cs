/*
 * Contract for fetching the category list in a given culture.
 */
using Talrovel.Material.Articles.Model;
using System.Globalization;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface ICategoryRepository
    {
        Category[] GetCategories(CultureInfo cultureInfo);
    }
}
