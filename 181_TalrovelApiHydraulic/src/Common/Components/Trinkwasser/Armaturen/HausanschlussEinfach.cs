/*
 * Holds the data for a building water connection without loss values. Both constructors pass
 * identity and catalogue data to Component, then store seven values covering height, supply
 * pressures, a flag, flow, and summer and winter inlet temperatures. The class is not sealed:
 * Hausanschluss derives from it and forwards its arguments by position into these constructors.
 */
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    /// <summary>
    /// Changing a constructor signature here forces a matching change in the Hausanschluss base
    /// calls, because they forward arguments by position.
    /// </summary>
    [System.Serializable]
    [DisplayName("Hausanschluss, einfach")]
    public class HausanschlussEinfach : Allgemein.Component
    {
        /// <summary>
        /// The seven specific values follow nennweite, with ortsKennzeichnungsSystem last. Five
        /// doubles precede the bool and two more follow it, so a swap within either run compiles
        /// silently.
        /// </summary>
        public HausanschlussEinfach(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, 
            string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            double geodätischehöheinmeter, double festgelegtermindestversorgungsdruck, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double berechnetermindestversorgungsdruck, double volumenstrom,
            double eintrittstemperaturimsommer, double eintrittstemperaturimwinter, string ortsKennzeichnungsSystem)
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            // These assignments mirror the ComponentData constructor; keep the two lists in step.
            this.GeodätischeHöheInMeter = geodätischehöheinmeter;
            this.FestgelegterMindestversorgungsdruck = festgelegtermindestversorgungsdruck;
            this.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Volumenstrom = volumenstrom;
            this.EintrittsTemperaturImSommer = eintrittstemperaturimsommer;
            this.EintrittsTemperaturImWinter = eintrittstemperaturimwinter;
        }

        /// <summary>
        /// Takes the base data from componentdata. The seven values follow in the same order as in
        /// the positional constructor.
        /// </summary>
        public HausanschlussEinfach(ComponentData.ComponentData componentdata, double geodätischehöheinmeter,
                              double festgelegtermindestversorgungsdruck,
                              bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double berechnetermindestversorgungsdruck, double volumenstrom,
                              double eintrittstemperaturimsommer, double eintrittstemperaturimwinter)
            : base(componentdata)
        {
            this.GeodätischeHöheInMeter = geodätischehöheinmeter;
            this.FestgelegterMindestversorgungsdruck = festgelegtermindestversorgungsdruck;
            this.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Volumenstrom = volumenstrom;
            this.EintrittsTemperaturImSommer = eintrittstemperaturimsommer;
            this.EintrittsTemperaturImWinter = eintrittstemperaturimwinter;
        }

        /// <summary>
        /// The calculated supply pressure is shown under the label Versorgungsdruck, in hPa without
        /// decimals.
        /// </summary>
        [ValueDescription("Versorgungsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double BerechneterMindestVersorgungsdruck { get; }

        /// <summary>
        /// Temperatures use one decimal (F1), so 12.0 °C appears as 12.0.
        /// </summary>
        [ValueDescription("Wassertemperatur im Sommer", Unit = "°C", ValueFormat = "F1")]
        public double EintrittsTemperaturImSommer { get; }

        [ValueDescription("Wassertemperatur im Winter", Unit = "°C", ValueFormat = "F1")]
        public double EintrittsTemperaturImWinter { get; }

        /// <summary>
        /// This fixed minimum is stored alongside the calculated one above; this class keeps both
        /// values as given.
        /// </summary>
        [ValueDescription("Festgelegter Mindestversorgungsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double FestgelegterMindestversorgungsdruck { get; }

        [ValueDescription("Geodätische Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }

        /// <summary>
        /// This flag is stored next to both FestgelegterMindestversorgungsdruck and
        /// BerechneterMindestVersorgungsdruck. This class does not choose between the two pressures
        /// based on it; all three are simply kept.
        /// </summary>
        [ValueDescription("Mindestversorgungsdruck berechnen")]
        public bool MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln { get; }

        /// <summary>
        /// Flow is in litres per second with two decimals, so 0.456 appears as 0.46.
        /// </summary>
        [ValueDescription("Volumenstrom", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }
    }
}
