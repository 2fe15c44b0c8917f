/*
 * Returns a named string resource for a given culture.
 */
using System.Globalization;

namespace Talrovel.VDI3805.Tools
{
    public interface IResourceLoader
    {
        string GetStringResource(string resourceName, CultureInfo cultureInfo);
    }
}
