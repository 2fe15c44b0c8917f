/*
 * Looks up named strings in the project's resource table for a requested culture, satisfying
 * IResourceLoader.
 */
using System.Globalization;
using System.Resources;
using Talrovel.VDI3805.Properties;

namespace Talrovel.VDI3805.Tools {
    public class EnumTypeLoader : IResourceLoader {
        public string GetStringResource(string resourceName, CultureInfo cultureInfo) {
            // ResourceManager applies culture fallback and returns null when no resource matches
            // the name.
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
