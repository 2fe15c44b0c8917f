/*
 * Extends HausanschlussEinfach with two pressure-loss values, one for the connection and one for
 * the meter. Every other argument is forwarded unchanged to the parent constructor of matching
 * shape, and the two extras are stored here in get-only properties. Because the class is sealed,
 * it ends this two-level chain.
 */
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    [DisplayName("Hausanschluss")]
    public sealed class Hausanschluss : HausanschlussEinfach
    {
        /// <summary>
        /// deltaphal and deltapwz sit between the height and festgelegtermindestversorgungsdruck in
        /// this list but are left out of the base call. Argument positions here therefore differ
        /// from HausanschlussEinfach, and since all are doubles, a misordered call still compiles.
        /// </summary>
        public Hausanschluss(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
                             ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
                             double geodätischehöheinmeter, double deltaphal, double deltapwz, double festgelegtermindestversorgungsdruck, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double berechnetermindestversorgungsdruck, double volumenstrom,
                             double eintrittstemperaturimsommer, double eintrittstemperaturimwinter, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol,
                   hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, geodätischehöheinmeter,
                    festgelegtermindestversorgungsdruck, mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, berechnetermindestversorgungsdruck, volumenstrom,
                    eintrittstemperaturimsommer, eintrittstemperaturimwinter, ortsKennzeichnungsSystem)
        {
            // Only the two loss values are kept at this level; every other value lives in the
            // parent.
            this.DeltaPHal = deltaphal;
            this.DeltaPWz = deltapwz;
        }

        /// <summary>
        /// This ComponentData variant places the two extra parameters in the same positions as the
        /// positional constructor does.
        /// </summary>
        public Hausanschluss(
            ComponentData.ComponentData componentdata, double geodätischehöheinmeter,
            double deltaphal, double deltapwz, double festgelegtermindestversorgungsdruck,
            bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double berechnetermindestversorgungsdruck, double volumenstrom,
            double eintrittstemperaturimsommer, double eintrittstemperaturimwinter)
            : base(
                componentdata, geodätischehöheinmeter, festgelegtermindestversorgungsdruck, mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, berechnetermindestversorgungsdruck, volumenstrom,
                eintrittstemperaturimsommer, eintrittstemperaturimwinter)
        {
            this.DeltaPHal = deltaphal;
            this.DeltaPWz = deltapwz;
        }

        /// <summary>
        /// Both losses are in hPa with no decimals (F0). This code stores them without using them
        /// in any calculation.
        /// </summary>
        [ValueDescription("Druckverlust im Hausanschluss", Unit = "hPa", ValueFormat = "F0")]
        public double DeltaPHal { get; }
        [ValueDescription("Druckverlust im Wasserzähler", Unit = "hPa", ValueFormat = "F0")]
        public double DeltaPWz { get; }
    }
}
