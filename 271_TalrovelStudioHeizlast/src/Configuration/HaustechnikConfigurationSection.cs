/*
 * Defines a user-editable configuration section, listed under "Berechnungen/Allgemein", with two
 * boolean settings in the "Benutzerführung" category. Each property reads and writes the
 * base-class indexer under the same key its ConfigurationProperty attribute declares, so unset
 * values fall back to the attribute defaults. The Default property returns the stored section
 * object from the configuration repository.
 */
using System.Configuration;
using System.ComponentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Heizlast.Configuration
{
    [UserEditableConfigurationSection(@"Berechnungen/Allgemein")]
    public class HaustechnikConfigurationSection : Talrovel.Common.Services.Contracts.Configuration.ExtendedConfigurationSection
    {

        public static HaustechnikConfigurationSection Default
        {
            // The repository is resolved through the service locator and queried on every access,
            // with no instance cached in this class.
            get { return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<HaustechnikConfigurationSection>(); }
        }


        [ConfigurationProperty("UseLastSymbolAsGroupActiveSymbol", DefaultValue = false)]
        [DisplayName("Letztes Bauteil zu aktivem Bauteil machen")]
        [Description("Wird ein Bauteil im Kontextmenü ausgewählt, so bestimmt diese Einstellung, ob das Bauteil zum aktiven Bauteil der Gruppe wird.")]
        [UserEditableConfigurationProperty()]
        [Category("Benutzerführung")]
        public bool UseLastSymbolAsGroupActiveSymbol
        {
            // The indexer key has to match the attribute name exactly, otherwise the lookup does
            // not hit the declared property and the bool cast fails.
            get { return (bool)this["UseLastSymbolAsGroupActiveSymbol"]; }
            set { this["UseLastSymbolAsGroupActiveSymbol"] = value; }
        }

        /// <summary>
        /// Defaults to true, so filter text is cleared unless the user turns this off. The same key
        /// string appears again in the getter and setter below and has to stay identical in all
        /// three places.
        /// </summary>
        [ConfigurationProperty("ClearSymbolFilteronInsterSymbol", DefaultValue = true)]
        [DisplayName("Bauteilfilter beim Einfügen eines Bauteils löschen")]
        [Description("Löscht beim anklicken eines Bauteil in der Bauteilbibliothek den zuvor eingegebenen Filtertext.")]
        [UserEditableConfigurationProperty()]
        [Category("Benutzerführung")]
        public bool ClearSymbolFilteronInsterSymbol
        {
            get { return (bool)this["ClearSymbolFilteronInsterSymbol"]; }
            set { this["ClearSymbolFilteronInsterSymbol"] = value; }
        }
    }
}
