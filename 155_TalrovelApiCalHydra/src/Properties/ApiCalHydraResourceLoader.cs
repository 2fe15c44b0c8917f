/*
 * Resource loader for the display texts of the CalHydraTrade values (EnumDescription); the texts
 * stand in Properties/ApiCalHydraResources.resx, under the names of ApiCalHydraResxKeys.
 */
using System.Globalization;
using System.Resources;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Api.CalHydra.Properties
{
    internal class ApiCalHydraResourceLoader : IResourceLoader
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Talrovel.Api.CalHydra.Properties.ApiCalHydraResources", typeof(ApiCalHydraResourceLoader).Assembly));

        public string GetStringResource(string resourceName, CultureInfo cultureInfo) => ResourceManager.GetString(resourceName, cultureInfo);
    }

    /// <summary>
    /// Names of the texts in ApiCalHydraResources.resx.
    /// </summary>
    internal static class ApiCalHydraResxKeys
    {
        public const string CalHydraTrade_PotableWater = nameof(CalHydraTrade_PotableWater);
        public const string CalHydraTrade_WasteWater = nameof(CalHydraTrade_WasteWater);
        public const string CalHydraTrade_Heating = nameof(CalHydraTrade_Heating);
    }
}
