/*
 * Returns the product categories as an array for the given culture.
 */
using  System.Globalization;


namespace Talrovel.Material.TechnicalData.ProductCategories
{
    public interface ICategoryRepository

    {
        Category[] GetCategories(CultureInfo cultureInfo);
    }
}
