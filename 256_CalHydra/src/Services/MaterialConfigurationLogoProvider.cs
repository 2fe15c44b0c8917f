/*
 * The logo of a trade's material configuration for the toolbar: logo.png in the configuration's
 * folder, laid out as the material selection (229) reads it:
 * <ProgramData>/MaterialConfigurations/<old trade id>/<options id>/.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Installation;

namespace CalHydra.Services
{
    public class MaterialConfigurationLogoProvider
    {
        private readonly string _materialConfigurationsPath;

        public MaterialConfigurationLogoProvider(string programDataPath)
        {
            _materialConfigurationsPath = Path.Combine(programDataPath, "MaterialConfigurations");
        }

        /// <summary>Null without a configuration or without a logo in its folder.</summary>
        public ImageSource TryGetMaterialConfigurationLogo(MaterialConfiguration materialConfiguration, string oldGewerkId)
        {
            if (materialConfiguration?.OptionsId == null || oldGewerkId == null)
            {
                return null;
            }

            var logoFile = Path.Combine(_materialConfigurationsPath, oldGewerkId, materialConfiguration.OptionsId, "logo.png");
            return File.Exists(logoFile) ? new BitmapImage(new Uri(logoFile, UriKind.Absolute)) : null;
        }
    }
}
