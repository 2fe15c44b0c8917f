/*
 * Reads localized strings for the heating assembly from its embedded resource table, by name and
 * culture.
 */
using System.Globalization;
using System.Resources;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Heizung.Properties
{
    internal class HeizungResourceLoader : IResourceLoader
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("Talrovel.Core.Hydraulic.Heizung.Properties.Resources", typeof(HeizungResourceLoader).Assembly);

        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            // A name found in none of the culture's fallback tables gives null rather than an
            // exception.
            return ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
