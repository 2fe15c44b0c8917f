/*
 * Looks up localized strings by resource name and culture in this assembly's embedded resources,
 * through the generated Resources class.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties
{
    internal class BauteileResourceLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
