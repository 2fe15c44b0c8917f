/*
 * Resolves resource keys to localized strings from the project's generated resources for a
 * requested culture.
 */
using Talrovel.VDI3805.Tools;
using System.Globalization;

namespace Talrovel.VDI3805.Blatt44
{
    public class EinsatzBereichLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            // An unknown key returns null rather than throwing.
            return Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
