/*
 * Contract for looking up a named string resource in a given culture.
 */
using System.Globalization;

namespace Talrovel.Material.Articles.Attributes
{
    public interface IResourceLoader
    {
        string GetStringResource(string resourceName, CultureInfo cultureInfo);
    }
}
