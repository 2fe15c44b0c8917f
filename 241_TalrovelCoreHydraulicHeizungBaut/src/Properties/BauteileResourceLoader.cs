/*
 * Implements IResourceLoader by looking up a named string in this assembly's Resources for the
 * given culture, returning whatever the ResourceManager yields.
 */
using System.Globalization;
using System.Text;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties
{
    internal class BauteileResourceLoader : IResourceLoader
    {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
