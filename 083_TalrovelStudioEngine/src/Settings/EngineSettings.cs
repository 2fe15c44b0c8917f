/*
 * Configuration section marked user editable under the name "Allgemein". It holds the auto-save
 * interval and a recent-projects string, and both are stored through the section's indexer by
 * their attribute names.
 */
using System.Configuration;
using System.ComponentModel;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Engine.Settings
{
    [UserEditableConfigurationSection("Allgemein")]
    public class EngineSettings : ExtendedConfigurationSection
    {
        private const string CONFIGURATION_ELEMENT_NAME_RECENTPROJECTS = "recentProject";

        /// <summary>
        /// Measured in seconds; the default of 1800 is 30 minutes, and this is the only property
        /// marked as user editable.
        /// </summary>
        [DisplayName("Intervall Autospeichern")]
        [Description("Zeitintervall in Sekunden")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("AutoSaveInterval", IsRequired = false, DefaultValue = 1800)]
        public int AutoSaveInterval
        {
            get
            {
                return (int) this["AutoSaveInterval"];
            }
            set
            {
                this["AutoSaveInterval"] = value;
            }
        }

        /// <summary>
        /// Stored as one string rather than an element collection, and it has no user-editable
        /// attribute.
        /// </summary>
        [ConfigurationProperty(CONFIGURATION_ELEMENT_NAME_RECENTPROJECTS, IsRequired = false)]
        public string RecentProjects
        {
            get
            {
                return (string)this[CONFIGURATION_ELEMENT_NAME_RECENTPROJECTS];
            }
            set
            {
                this[CONFIGURATION_ELEMENT_NAME_RECENTPROJECTS] = value;
            }
        }
    }
}
