/*
 * Stores drainage-object characteristics under DataBlockDefinition 2, 0 with the name
 * EntwässerungsObjektMerkmale. It holds the six user-assigned keys of the (1, 0) class in this
 * document plus AusstattungsMusterId and VorwandSystemId, eight in all. Each property forwards to
 * the inherited GetValue or SetValue with a fixed key, and the constructor registers each key with
 * the type its accessor uses.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(2, 0, "EntwässerungsObjektMerkmale")]
    public class DataBlockEntwässerungsObjektMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Vom Benutzer zugewiesener DATANORM-Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The user-assigned link, product line and component are separate keys, and
                // setting one leaves the others untouched.
                return GetValue<string>("FestgelegterDatanormLink");
            }

            set
            {
                SetValue("FestgelegterDatanormLink", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesene Produktfolge
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get
            {
                return GetValue<string>("FestgelegteProduktfolgeId");
            }

            set
            {
                SetValue("FestgelegteProduktfolgeId", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesenes Bauteil
        /// </summary>
        public string FestgelegteBauteilId
        {
            get
            {
                return GetValue<string>("FestgelegteBauteilId");
            }

            set
            {
                SetValue("FestgelegteBauteilId", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesene Abflusskennzahl
        /// </summary>
        public string FestgelegteAbflusskennzahlId
        {
            get
            {
                // A string id stored without lookup.
                return GetValue<string>("FestgelegteAbflusskennzahlId");
            }

            set
            {
                SetValue("FestgelegteAbflusskennzahlId", value);
            }
        }

        /// <summary>
        /// Der vom Benutzer festgelegte Anschlusswert
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get
            {
                // Typed double?, so an unset value is null rather than 0.0.
                return GetValue<double?>("FestgelegterAnschlusswert");
            }

            set
            {
                SetValue("FestgelegterAnschlusswert", value);
            }
        }

        /// <summary>
        /// Die vom Benutzer festgelegte Mindest-Nennweite
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get
            {
                // Typed int?, with no check against nominal sizes.
                return GetValue<int?>("FestgelegteMindestNennweite");
            }

            set
            {
                SetValue("FestgelegteMindestNennweite", value);
            }
        }

        /// <summary>
        /// Id des Ausstattungsmusters (aus Material-0.ber)
        /// </summary>
        public string AusstattungsMusterId
        {
            get
            {
                // Added relative to the (1, 0) block; a string id stored as given.
                return GetValue<string>("AusstattungsMusterId");
            }
            set
            {
                SetValue("AusstattungsMusterId", value);
            }
        }

        /// <summary>
        /// Id des Vorwand-Systems
        /// </summary>
        public string VorwandSystemId
        {
            get
            {
                // Also added relative to the (1, 0) block, and independent of
                // AusstattungsMusterId.
                return GetValue<string>("VorwandSystemId");
            }

            set
            {
                SetValue("VorwandSystemId", value);
            }
        }

        /// <summary>
        /// Registriert die Eigenschaften des Datenblocks
        /// </summary>
        public DataBlockEntwässerungsObjektMerkmale_2_0()
        {
            // The first six calls match the (1, 0) registrations in the same order, and the two
            // added keys are registered last. Each type is the same one its accessor requests.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
        }
    }
}
