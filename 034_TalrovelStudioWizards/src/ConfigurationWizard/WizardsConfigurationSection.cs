/*
 * Holds three yes/no switches in a configuration section; each property reads and writes the
 * section's value store under the key its ConfigurationProperty attribute declares, and reads true
 * when the file leaves it unset.
 */
using System.Configuration;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Wizards.ConfigurationWizard
{
    /// <summary>
    /// Which project wizards the studio uses, and whether the terms of use still wait for their first acceptance.
    /// </summary>
    public class WizardsConfigurationSection : ExtendedConfigurationSection
    {
        /// <summary>
        /// The key in the attribute and in both indexer calls must be the same string, because the
        /// indexer finds the value by the name this attribute declares.
        /// </summary>
        [ConfigurationProperty("UseOpenProjectWizard", DefaultValue = true)]
        public bool UseOpenProjectWizard
        {
            get { return (bool)this["UseOpenProjectWizard"]; }
            set { this["UseOpenProjectWizard"] = value; }
        }

        [ConfigurationProperty("UseCreateProjectWizard", DefaultValue = true)]
        public bool UseCreateProjectWizard
        {
            get { return (bool)this["UseCreateProjectWizard"]; }
            set { this["UseCreateProjectWizard"] = value; }
        }

        [ConfigurationProperty("StudioConfigurationWizardFirstRun", DefaultValue = true)]
        public bool StudioConfigurationWizardFirstRun
        {
            get { return (bool)this["StudioConfigurationWizardFirstRun"]; }
            set { this["StudioConfigurationWizardFirstRun"] = value; }
        }
    }
}
