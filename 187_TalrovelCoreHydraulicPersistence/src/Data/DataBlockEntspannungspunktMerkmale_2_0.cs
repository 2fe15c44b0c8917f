/*
 * Stores relief-point characteristics under DataBlockDefinition 2, 0 with the name
 * EntspannungspunktMerkmale. It holds the six keys of the (1, 0) class in this document plus
 * Deckelhöhe and Eingangshöhe. Each property forwards to the inherited GetValue or SetValue with a
 * fixed key, and the constructor registers every key with its accessor's type.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(2, 0, "EntspannungspunktMerkmale")]
    public class DataBlockEntspannungspunktMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Bezeichnung für Freiflächen SAWY
        /// </summary>
        public string Freiflächenbezeichnung
        {
            get
            {
                return GetValue<string>("Freiflächenbezeichnung");
            }
            set
            {
                SetValue("Freiflächenbezeichnung", value);
            }
        }

        /// <summary>
        /// Gibt den Durchmesser an
        /// </summary>
        public double Durchmesser
        {
            get
            {
                // A non-nullable double, with no null state and no range check.
                return GetValue<double>("Durchmesser");
            }
            set
            {
                SetValue("Durchmesser", value);
            }
        }

        /// <summary>
        /// Gibt die Höhe an
        /// </summary>
        public double Höhe
        {
            get
            {
                // A plain double like Durchmesser, unlike the two nullable heights that follow.
                return GetValue<double>("Höhe");
            }
            set
            {
                SetValue("Höhe", value);
            }
        }

        /// <summary>
        /// Gibt die Deckelhöhe an
        /// </summary>
        public double? Deckelhöhe
        {
            get
            {
                // Typed double?, so a missing cover height can be stored as null, apart from 0.0.
                // No relation to Höhe is enforced here.
                return GetValue<double?>("Deckelhöhe");
            }
            set
            {
                SetValue("Deckelhöhe", value);
            }
        }

        /// <summary>
        /// Gibt die Eingangshöhe an
        /// </summary>
        public double? Eingangshöhe
        {
            get
            {
                // Also double?, and stored without any check against Höhe or Deckelhöhe.
                return GetValue<double?>("Eingangshöhe");
            }
            set
            {
                SetValue("Eingangshöhe", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesener DATANORM-Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The user-assigned link, product line and component keep independent keys.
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
        /// Registriert die Eigenschaften des Datenblocks
        /// </summary>
        public DataBlockEntspannungspunktMerkmale_2_0()
        {
            // The first six calls match the (1, 0) registrations. Deckelhöhe and Eingangshöhe are
            // registered last even though their accessors are declared before the Festgelegte
            // properties; in the shown code, the pairing rests on the key string and type, not on
            // position.
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("Durchmesser", typeof(double));
            AddPropertyDefinition("Höhe", typeof(double));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
            AddPropertyDefinition("Eingangshöhe", typeof(double?));
        }
    }
}
