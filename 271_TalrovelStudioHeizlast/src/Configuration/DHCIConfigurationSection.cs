/*
 * Defines a user-editable configuration section, shown under "Berechnungen/Heizlast", with two
 * boolean settings that both default to true. Default reads the stored instance from the
 * configuration data repository through the service locator. Each property reads and writes the
 * base indexer by a key string that must match the name in its ConfigurationProperty attribute.
 */
using System.Configuration;

namespace Talrovel.Studio.Heizlast.Configuration
{
    using System.ComponentModel;
    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Studio.Engine;
    using Talrovel.Studio.Engine.Resolver;

    [UserEditableConfigurationSection("Berechnungen/Heizlast")]
    public class DHCIConfigurationSection : ExtendedConfigurationSection
    {
        /// <summary>
        /// Every read of Default resolves the repository again and fetches the object; nothing is
        /// cached here.
        /// </summary>
        public static DHCIConfigurationSection Default => ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<DHCIConfigurationSection>();

        [ConfigurationProperty("ShowSymbolPropertyDialogAutomaticly", DefaultValue = true)]
        [Description("Gibt an, ob nach dem Einfügen von Heizlastsymbolen automatisch der Konfigurationsdialog für das eingefügte Symbol geöffnet wird. Alternativ können Sie beim Einfügen die <Shift>-Taste drücken.")]
        [DisplayName("Konfigurationsdialog autom. öffnen")]
        [UserEditableConfigurationProperty]
        public bool ShowSymbolPropertyDialogAutomaticly
        {
            // An unset entry yields the attribute's DefaultValue, so the cast to bool gets true
            // rather than null.
            get { return (bool)this["ShowSymbolPropertyDialogAutomaticly"]; }
            set { this["ShowSymbolPropertyDialogAutomaticly"] = value; }
        }

        [ConfigurationProperty("StartHeizlastAutomaticlyOnActivateModel", DefaultValue = true)]
        [Description("Gibt an, ob beim Aktivieren des Heizlast/Heizflächen/Kühlflächen-Reiters diese automatisch gestartet wird.")]
        [DisplayName("Heizlast/Heizflächen/Kühlflächen autom. starten")]
        [UserEditableConfigurationProperty]
        public bool StartHeizlastAutomaticlyOnActivateModel
        {
            get { return (bool)this["StartHeizlastAutomaticlyOnActivateModel"]; }
            set { this["StartHeizlastAutomaticlyOnActivateModel"] = value; }
        }
    }
}
