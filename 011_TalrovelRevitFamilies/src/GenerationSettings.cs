/*
 * The settings of the family generation: the culture and configuration chosen in the configuration
 * dialog (kept for the Revit session), and the data standard of that configuration, read from the
 * Configuration folder beside the plug-in (Properties.xml names each configuration's file).
 */
using System.IO;
using System.Linq;
using Talrovel.Revit.Families.Contracts.Configuration;
using Talrovel.Revit.Families.Contracts.Configuration.DataStandards;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families
{
    public class GenerationSettings : ISettings
    {
        private static string _currentCulture;
        private static string _currentConfiguration;

        public static string ConfigurationFolder =>
            Path.Combine(Path.GetDirectoryName(typeof(GenerationSettings).Assembly.Location), "Configuration");

        public string CurrentCurlture
        {
            get => _currentCulture;
            set => _currentCulture = value;
        }

        public string CurrentConfiguration
        {
            get => _currentConfiguration;
            set => _currentConfiguration = value;
        }

        public string GenerationIdPropertyName => "Talrovel_GenerationId";

        /// <summary>
        /// The property set of the current configuration whose TGA prefix fits the number longest;
        /// with no configuration chosen the first of the first culture is used.
        /// </summary>
        public propertyset GetPropertySet(TgaNummer tgaNummer)
        {
            configurations configs = configurations.LoadFromFile(Path.Combine(ConfigurationFolder, "Properties.xml"));
            configuration current =
                configs.culture.FirstOrDefault(c => c.id == CurrentCurlture)?.configuration.FirstOrDefault(c => c.id == CurrentConfiguration)
                ?? configs.culture.First().configuration.First();
            datastandard standard = datastandard.LoadFromFile(Path.Combine(ConfigurationFolder, current.file));
            string nummer = tgaNummer.Nummer ?? string.Empty;
            return standard.propertyset?
                .Where(p => nummer.StartsWith(p.tga ?? string.Empty))
                .OrderByDescending(p => (p.tga ?? string.Empty).Length)
                .FirstOrDefault();
        }
    }
}
