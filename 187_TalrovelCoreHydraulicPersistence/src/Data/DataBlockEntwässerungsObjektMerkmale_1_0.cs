/*
 * Stores user-assigned characteristics of a drainage object as a keyed property bag on DataBlock,
 * tagged with 1, 0 and the name EntwässerungsObjektMerkmale. Each of the six properties holds a
 * user-fixed value and forwards to GetValue or SetValue with a fixed key. The constructor
 * registers each of those keys with the type its accessor uses.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(1, 0, "EntwässerungsObjektMerkmale")]
    public class DataBlockEntwässerungsObjektMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Vom Benutzer zugewiesener DATANORM-Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The link string is stored as given, without validation.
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
                // The Abflusskennzahl id is a string with no lookup here.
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
                // Typed double?, so null is kept apart from an explicit 0.0.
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
                // Typed int?, and not checked against any list of nominal sizes.
                return GetValue<int?>("FestgelegteMindestNennweite");
            }

            set
            {
                SetValue("FestgelegteMindestNennweite", value);
            }
        }

        /// <summary>
        /// Registriert die Eigenschaften des Datenblocks
        /// </summary>
        public DataBlockEntwässerungsObjektMerkmale_1_0()
        {
            // Six registrations in declaration order, each with a key and type identical to its
            // accessor's.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
