/*
 * Looks up a named string in the assembly's generated resources for a given culture, exposed
 * through IResourceLoader.
 */
using Talrovel.Common.Utilities.Attributes;
using System.Globalization;

namespace Talrovel.Core.Partslist.UI.Properties
{
    internal class ResourceLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
