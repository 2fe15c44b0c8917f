/*
 * Resource loader for the display texts of the UpwMedium values (EnumDescription); the texts
 * stand in Properties/ApiUpwResources.resx.
 */
using System.Globalization;
using System.Resources;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Api.Upw.Properties
{
    /// <summary>
    /// Serves the medium display texts in two ways. Through IResourceLoader they are looked up by
    /// name in a given culture; through the static properties, one per medium value, they are read
    /// in the current UI culture.
    /// </summary>
    internal class ApiUpwResourceLoader : IResourceLoader
    {
        /// <summary>
        /// Created on first access and then kept for all later lookups.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must equal the manifest name of the embedded ApiUpwResources; otherwise
        /// every lookup throws MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Talrovel.Api.Upw.Properties.ApiUpwResources", typeof(ApiUpwResourceLoader).Assembly));

        /// <summary>
        /// A null culture means the current UI culture. An unknown name returns null.
        /// </summary>
        public string GetStringResource(string resourceName, CultureInfo cultureInfo) => ResourceManager.GetString(resourceName, cultureInfo);

        /// <summary>
        /// nameof keeps each resource key equal to its property name, so renaming a property also
        /// changes the key it looks up in the resx.
        /// </summary>
        public static string UpwMedium_None => ResourceManager.GetString(nameof(UpwMedium_None));

        public static string UpwMedium_PWC => ResourceManager.GetString(nameof(UpwMedium_PWC));

        public static string UpwMedium_PWH => ResourceManager.GetString(nameof(UpwMedium_PWH));

        public static string UpwMedium_PWH_C => ResourceManager.GetString(nameof(UpwMedium_PWH_C));

        public static string UpwMedium_PWC_C => ResourceManager.GetString(nameof(UpwMedium_PWC_C));

        public static string UpwMedium_PWC_AB => ResourceManager.GetString(nameof(UpwMedium_PWC_AB));

        public static string UpwMedium_NPW => ResourceManager.GetString(nameof(UpwMedium_NPW));

        public static string UpwMedium_HYDR => ResourceManager.GetString(nameof(UpwMedium_HYDR));

        public static string UpwMedium_SW => ResourceManager.GetString(nameof(UpwMedium_SW));

        public static string UpwMedium_SW_G => ResourceManager.GetString(nameof(UpwMedium_SW_G));

        public static string UpwMedium_RW => ResourceManager.GetString(nameof(UpwMedium_RW));

        public static string UpwMedium_RW_G => ResourceManager.GetString(nameof(UpwMedium_RW_G));

        public static string UpwMedium_LT => ResourceManager.GetString(nameof(UpwMedium_LT));

        public static string UpwMedium_RWDR => ResourceManager.GetString(nameof(UpwMedium_RWDR));

        public static string UpwMedium_NEDR => ResourceManager.GetString(nameof(UpwMedium_NEDR));

        public static string UpwMedium_AMW => ResourceManager.GetString(nameof(UpwMedium_AMW));

        public static string UpwMedium_NE => ResourceManager.GetString(nameof(UpwMedium_NE));

        public static string UpwMedium_FT => ResourceManager.GetString(nameof(UpwMedium_FT));

        public static string UpwMedium_VAC => ResourceManager.GetString(nameof(UpwMedium_VAC));

        public static string UpwMedium_VL => ResourceManager.GetString(nameof(UpwMedium_VL));

        public static string UpwMedium_RL => ResourceManager.GetString(nameof(UpwMedium_RL));

        public static string UpwMedium_KVL => ResourceManager.GetString(nameof(UpwMedium_KVL));

        public static string UpwMedium_KRL => ResourceManager.GetString(nameof(UpwMedium_KRL));

        /// <summary>
        /// Like every property here, this returns null when the resx has no entry of that name.
        /// </summary>
        public static string UpwMedium_EH => ResourceManager.GetString(nameof(UpwMedium_EH));
    }
}
