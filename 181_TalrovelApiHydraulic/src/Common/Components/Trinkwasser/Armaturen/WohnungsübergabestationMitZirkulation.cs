/*
 * Holds the results for a flat transfer station that also has a circulation line. Besides the PWC
 * and PWH pressure losses, outlet temperature and Kv value, it records the loss on the circulation
 * side, the pump's pressure difference and flow, and a temperature spread. Every value is set once
 * in a constructor and can only be read afterwards. The two constructors differ only in how the
 * shared catalogue, CAD and location data reach Component.
 */
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    [DisplayName("Wohnungsübergabestation mit Zirkulation")]
    public sealed class WohnungsübergabestationMitZirkulation : Allgemein.Component
    {
        /// <summary>
        /// All eight station values are doubles, so a positional caller that swaps two of them,
        /// such as druckverlustpwh and druckverlustpwhc, still compiles and stores wrong data.
        /// Named arguments avoid that. ortsKennzeichnungsSystem sits just before kvwert.
        /// </summary>
        public WohnungsübergabestationMitZirkulation(string ausgelegterartikel, 
                                                     ArticleNumber artikelnummer, 
                                                     Cad.CadHandle bauteilhandle, 
                                                     string bauteilklasse, 
                                                     string bauteilsymbol, 
                                                     ManufacturerId hersteller, 
                                                     string kurztext1, 
                                                     string kurztext2, 
                                                     string bauteilid, 
                                                     string produktlink, 
                                                     int nennweite,
                                                     double druckverlustpwc,
                                                     double druckverlustpwh,
                                                     double druckverlustpwhc,
                                                     double pumpendruckdifferenz,
                                                     double volumenstrominltrproh,
                                                     double ausgangstemperatur,
                                                     double temperaturspreizung,
                                                     string ortsKennzeichnungsSystem,
                                                     double kvwert)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem) 
        {
            // Assignments are by name, so reordering these lines changes nothing.
            DruckverlustPwc = druckverlustpwc;
            DruckverlustPwh = druckverlustpwh;
            DruckverlustPwhc = druckverlustpwhc;
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
            AusgangsTemperatur = ausgangstemperatur;
            TemperaturSpreizung = temperaturspreizung;
            KvWert = kvwert;
        }
        /// <summary>
        /// Takes the shared data as one ComponentData. The eight doubles follow in the same order
        /// as in the long constructor, without the location string.
        /// </summary>
        public WohnungsübergabestationMitZirkulation(ComponentData.ComponentData componentdata,
                                                     double druckverlustpwc,
                                                     double druckverlustpwh,
                                                     double druckverlustpwhc,
                                                     double pumpendruckdifferenz,
                                                     double volumenstrominltrproh,
                                                     double ausgangstemperatur,
                                                     double temperaturspreizung,
                                                     double kvwert)
            : base(componentdata) 
        {
            DruckverlustPwc = druckverlustpwc;
            DruckverlustPwh = druckverlustpwh;
            DruckverlustPwhc = druckverlustpwhc;
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
            AusgangsTemperatur = ausgangstemperatur;
            TemperaturSpreizung = temperaturspreizung;
            KvWert = kvwert;
        }

        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }

        [ValueDescription("Druckverlust PWC", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwc { get; }

        [ValueDescription("Druckverlust PWH", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwh { get; }

        /// <summary>
        /// PWH-C is the circulation line. Its loss is kept apart from the PWH loss, so any total
        /// across hot water and circulation must be added by the caller: 120 hPa plus 80 hPa gives
        /// 200 hPa.
        /// </summary>
        [ValueDescription("Druckverlust PWH-C", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwhc { get; }

        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        /// <summary>
        /// The spread is a temperature difference, so its unit is K rather than °C: an outlet of 60
        /// °C and a return of 55 °C give 5 K.
        /// </summary>
        [ValueDescription("Maximale Spreizung", Unit = "K", ValueFormat = "F0")]
        public double TemperaturSpreizung { get; }

        /// <summary>
        /// The pump flow is per hour, unlike the l/s flows elsewhere: 360 l/h equals 0.1 l/s.
        /// </summary>
        [ValueDescription("Pumpenvolumenstrom", Unit = "l/h", ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }

        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }
    }
}
