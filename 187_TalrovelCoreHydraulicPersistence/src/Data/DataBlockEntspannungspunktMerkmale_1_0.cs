/*
 * Stores the characteristics of a relief point as a keyed property bag on DataBlock, tagged with
 * 1, 0 and the name EntspannungspunktMerkmale. Its six properties are pass-throughs to GetValue
 * and SetValue, and the constructor registers the same six keys with matching types.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(1, 0, "EntspannungspunktMerkmale")]
    public class DataBlockEntspannungspunktMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Bezeichnung für Freiflächen SAWY
        /// </summary>
        public string Freiflächenbezeichnung
        {
            get
            {
                // A free-text label stored as given, with no length or format check.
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
                // Declared and registered as a non-nullable double, so there is no null state. No
                // unit or range check is applied here, and a zero or negative diameter passes
                // through unchanged.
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
                // Also a plain double, with no null state and no range check, the same as
                // Durchmesser.
                return GetValue<double>("Höhe");
            }
            set
            {
                SetValue("Höhe", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesener DATANORM-Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The three user-assigned fields use separate keys and are not cross-checked
                // against each other.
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
        public DataBlockEntspannungspunktMerkmale_1_0()
        {
            // Each key is registered with the type its getter requests; Durchmesser and Höhe use
            // typeof(double), not double?.
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("Durchmesser", typeof(double));
            AddPropertyDefinition("Höhe", typeof(double));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
