/*
 * Answers IResourceLoader lookups from this assembly's compiled resources. It returns the string
 * stored under the given name for the requested culture, with the resource manager's usual culture
 * fallback.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Properties;

namespace Talrovel.Material.Articles.Utils
{
    internal class MaterialArticlesResourceLoader : Resources, IResourceLoader
    {
        #region Implementation of IResourceLoader

        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            var rm = Resources.ResourceManager;
            return rm.GetString(resourceName, cultureInfo);
        }

        #endregion
    }
}
