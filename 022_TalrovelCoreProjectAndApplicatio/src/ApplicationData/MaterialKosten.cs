/*
 * Configuration section holding two material-cost percentages, VkMaterialkostenZuschlag and
 * EkMaterialkostenRabatt. Each one is required, stored under a key of the same name and defaults
 * to 0. ProjektDeckblattFactory copies both into the MaterialOptionen of each new cover sheet.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Configuration;

namespace Talrovel.Core.ProjectAndApplicationData.ApplicationData
{
    [UserEditableConfigurationSection("Material")]
    public class MaterialKosten : ExtendedConfigurationSection
    {       

        /// <summary>
        /// The default is written as 0d so that it matches the double property type, which the
        /// getter's unboxing cast needs.
        /// </summary>
        [Display(Name = "VK Materialkosten Zu-/Abschlag in %", Order = 2, Description = "Ein prozentualer Zu- oder Abschlag zu den Materialkosten.")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("VkMaterialkostenZuschlag", DefaultValue = 0d, IsRequired = true)]
        public double VkMaterialkostenZuschlag
        {
            // The indexer returns the declared default when the key was never set, so an unset
            // value reads as 0.
            get { return (double)this["VkMaterialkostenZuschlag"]; }
            set { this["VkMaterialkostenZuschlag"] = value; }
        }

        [Display(Name = "EK Materialkosten Rabatt in %", Order = 3, Description = "Ein prozentualer Rabatt zu den Materialkosten.")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("EkMaterialkostenRabatt", DefaultValue = 0d, IsRequired = true)]
        public double EkMaterialkostenRabatt
        {
            get { return (double)this["EkMaterialkostenRabatt"]; }
            set { this["EkMaterialkostenRabatt"] = value; }
        }
    }
}
