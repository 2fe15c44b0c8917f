/*
 * Builds a new ProjektDeckblatt from application settings. The planner contact comes from the
 * PlanerConfiguration section, the material percentages from MaterialKosten, and Sortiment from
 * the ApplicationAssortment singleton. Each Create call queries the repository again, so the
 * result reflects whatever it returns at that moment.
 */
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Utilities;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public class ProjektDeckblattFactory
    {
        private readonly IConfigurationDataRepository _configurationDataRepository;

        public ProjektDeckblattFactory(IConfigurationDataRepository configurationDataRepository)
        {
            _configurationDataRepository = configurationDataRepository;
        }

        /// <summary>
        /// Sortiment takes the string Value of the current application assortment id, cast to
        /// StrongType&lt;string&gt;.
        /// </summary>
        public ProjektDeckblatt Create()
        {
            return new ProjektDeckblatt
            {
                Planer = TryGetDefaultPlaner(),
                Materialauszug = TryGetDefaultMaterialOptionen(),
                Sortiment = ((StrongType<string>)ApplicationAssortment.Instance.AssortmentId).Value
            };
        }

        /// <summary>
        /// The two doubles are copied, so later edits to the MaterialKosten section don't change a
        /// cover sheet already created.
        /// </summary>
        private MaterialOptionen TryGetDefaultMaterialOptionen()
        {
            MaterialKosten materialKosten = _configurationDataRepository.GetObject<MaterialKosten>();
            return new MaterialOptionen()
            {
                EkMaterialkostenRabatt = materialKosten.EkMaterialkostenRabatt,
                VkMaterialkostenZuschlag = materialKosten.VkMaterialkostenZuschlag
            };
        }

        private Kontaktdaten TryGetDefaultPlaner()
        {
            PlanerConfiguration planerConfiguration = _configurationDataRepository.GetObject<PlanerConfiguration>();

            // The address fields are assigned through a cast to Adresse, and Land is stored as the
            // name returned by the Länder enum's ToString().
            Kontaktdaten planer = new Kontaktdaten();
            planer.UnternehmenZeile1 = planerConfiguration.UnternehmenZeile1;
            planer.UnternehmenZeile2 = planerConfiguration.UnternehmenZeile2;
            // A missing or empty Sachbearbeiter falls back to the Windows login name. For example,
            // "" becomes Environment.UserName, while "Meier" is kept.
            planer.Name = string.IsNullOrEmpty(planerConfiguration.Sachbearbeiter) ? System.Environment.UserName : planerConfiguration.Sachbearbeiter;
            ((Adresse)planer).Straße = planerConfiguration.Straße;
            ((Adresse)planer).Postleitzahl = planerConfiguration.Postleitzahl;
            ((Adresse)planer).Ort = planerConfiguration.Ort;
            ((Adresse)planer).Land = planerConfiguration.Land.ToString();
            planer.EMail = planerConfiguration.EMail;
            planer.Telefon = planerConfiguration.Telefon;
            planer.Mobil = planerConfiguration.Mobil;
            // The section's Fax property, stored under key "Telefax", maps to
            // Kontaktdaten.Telefax.
            planer.Telefax = planerConfiguration.Fax;
            return planer;
        }
    }
}
