/*
 * Looks up a named string for the given culture in this assembly's resources, for the
 * resource-loader interface.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Properties
{
    internal class BauteileResourceLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            // Null when no resource has this name.
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
