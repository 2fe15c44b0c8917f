/*
 * Holds the data for a cold-water chiller. The constructors give article, CAD and catalogue data
 * to Component and store seven design values: outlet temperature, spread, pump pressure
 * difference, pump flow, calculated power, the named cold source and a circulation Kv value. No
 * relation between these values is checked or computed; they are kept as passed in.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class Kaltwasserkühler : Component
    {
        /// <summary>
        /// Five doubles in a row, from ausgangstemperatur to berechneteleistunginwatt, make silent
        /// argument swaps easy. kvwertzirkulation comes after the string kälteerzeuger.
        /// </summary>
        public Kaltwasserkühler(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            double ausgangstemperatur, double spreizung, double pumpendruckdifferenz, double volumenstrominltrproh, double berechneteleistunginwatt,
            string kälteerzeuger, double kvwertzirkulation, string ortsKennzeichnungsSystem)
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            // These assignments are repeated in the ComponentData constructor, so a new value must
            // be added to both.
            this.AusgangsTemperatur = ausgangstemperatur;
            this.Spreizung = spreizung;
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.BerechneteLeistungInWatt = berechneteleistunginwatt;
            this.KälteErzeuger = kälteerzeuger;
            this.KvWertZirkulation = kvwertzirkulation;
        }
 
        /// <summary>
        /// Takes the same seven values, with the base data drawn from componentdata.
        /// </summary>
        public Kaltwasserkühler(ComponentData.ComponentData componentdata,
                                 double ausgangstemperatur, double spreizung, double pumpendruckdifferenz, double volumenstrominltrproh, double berechneteleistunginwatt,
                                 string kälteerzeuger, double kvwertzirkulation)
            : base(componentdata)
        {
            this.AusgangsTemperatur = ausgangstemperatur;
            this.Spreizung = spreizung;
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.BerechneteLeistungInWatt = berechneteleistunginwatt;
            this.KälteErzeuger = kälteerzeuger;
            this.KvWertZirkulation = kvwertzirkulation;
        }

        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }
        /// <summary>
        /// The calculated power is stored, not derived here from flow and spread, so it need not
        /// agree with them.
        /// </summary>
        [ValueDescription("Berechnete Leistung", Unit = "W", ValueFormat = "F0")]
        public double BerechneteLeistungInWatt { get; }
        [ValueDescription("Kaltwasser-Erzeuger")]
        public string KälteErzeuger { get; }
        /// <summary>
        /// Kv is in m³/h with two decimals. It is a separate value from the pump flow and is not
        /// derived from it here.
        /// </summary>
        [ValueDescription("Kv-Zirkulation", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertZirkulation { get; }
        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }
        /// <summary>
        /// The spread is a temperature difference in kelvin, shown as a whole number, so 4.6 K
        /// appears as 5.
        /// </summary>
        [ValueDescription("Maximale Spreizung", Unit = "K", ValueFormat = "F0")]
        public double Spreizung { get; }
        /// <summary>
        /// Pump flow is in litres per hour, unlike the l/s flows of the connection and station
        /// types; 3600 l/h equals 1 l/s.
        /// </summary>
        [ValueDescription("Pumpenvolumenstrom", Unit = "l/h", ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }
    }
}
