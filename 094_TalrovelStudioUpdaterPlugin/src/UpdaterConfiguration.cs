/*
 * Holds the updater's settings as a configuration section: whether automatic checks run, how many
 * days lie between them, and the date of the last check. The first two carry user-editable
 * attributes under a settings page title, while LastUpdateCheck does not. Each property reads and
 * writes the section's indexer by key, casting the stored object to its type.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.UpdaterPlugin
{
    [UserEditableConfigurationSection("Aktualisierungen")]
    public class UpdaterConfiguration : ExtendedConfigurationSection
    {
        public static UpdaterConfiguration Default
        {
            // Resolved through the service locator on every access. Nothing is cached in this
            // class, so each read of Default asks the repository again.
            get { return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<UpdaterConfiguration>(null); }
        }

        [ConfigurationProperty("AutoUpdateEnabled", DefaultValue = true), Description("Gibt an, ob beim starten der Anwendung automatisch nach Aktualisierungen gesucht werden soll."), DisplayName("Automatisch nach Aktualisierungen suchen")]
        [UserEditableConfigurationProperty]
        public bool AutoUpdateEnabled
        {
            get { return (bool)this["AutoUpdateEnabled"]; }
            set { this["AutoUpdateEnabled"] = value; }
        }

        /// <summary>
        /// Plugin adds this value to LastUpdateCheck as days. The default of 7 means a weekly
        /// check.
        /// </summary>
        [ConfigurationProperty("AutoUpdateTimeSpan", DefaultValue = 7), Description("Gibt an, nach wievielen Tagen erneut nach Aktualisierungen gesucht wird wenn die automatische Aktualisierung aktiv ist."), DisplayName("Zeitspanne der Aktualisierung in Tagen")]
        [UserEditableConfigurationProperty]
        public int AutoUpdateTimeSpan
        {
            get { return (int)this["AutoUpdateTimeSpan"]; }
            set { this["AutoUpdateTimeSpan"] = value; }
        }

        /// <summary>
        /// This property has no default value. Plugin writes only the date part of the current time
        /// here.
        /// </summary>
        [ConfigurationProperty("LastUpdateCheck")]
        public DateTime LastUpdateCheck
        {
            get { return (DateTime)this["LastUpdateCheck"]; }
            set { this["LastUpdateCheck"] = value; }
        }
    }
}
