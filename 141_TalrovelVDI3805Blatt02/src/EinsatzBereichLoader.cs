/*
 * Serves IResourceLoader lookups from the Blatt02 resource set via ResourceManager.GetString,
 * returning null when the name is not defined.
 */
using Talrovel.VDI3805.Blatt02.Properties;
using Talrovel.VDI3805.Tools;
using System.Globalization;

namespace Talrovel.VDI3805.Blatt02
{
    public class EinsatzBereichLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
