/*
 * Models a drinking-water pump as a Component with a design pressure difference and a design flow
 * rate, plus optional simulated values for both. Either constructor fills the four values once.
 * The two nullable values stay null when no simulation result is supplied.
 */
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class TrinkwasserPumpe : Component
    {
        /// <summary>
        /// The design and simulation values are interleaved (difference, its simulation, flow, its
        /// simulation) before the article and CAD data. Those go to Component, with
        /// ortsKennzeichnungsSystem last.
        /// </summary>
        public TrinkwasserPumpe(double pumpendruckdifferenz, 
                                double? pumpendruckdifferenzsimulation, 
                                double volumenstrominltrproh, 
                                double? volumenstromsimulation, 
                                ArticleNumber artikelnummer, 
                                string ausgelegterartikel, 
                                Cad.CadHandle bauteilhandle, 
                                string bauteilid, 
                                string bauteilklasse, 
                                string bauteilsymbol, 
                                ManufacturerId hersteller, 
                                string kurztext1, 
                                string kurztext2, 
                                int nennweite, 
                                string produktlink,
                                string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            PumpenDruckdifferenz = pumpendruckdifferenz;
            PumpendruckdifferenzSimulation = pumpendruckdifferenzsimulation;
            VolumenstromInLtrProH = volumenstrominltrproh;
            VolumenstromSimulation = volumenstromsimulation;
        }
        /// <summary>
        /// Both design values come first and both simulation values last, which is not the
        /// flat-value constructor's order. The paired values share types, so mixing up the two
        /// orders compiles and silently swaps values.
        /// </summary>
        public TrinkwasserPumpe(ComponentData.ComponentData componentdata,
                                double pumpendruckdifferenz,
                                double volumenstrominltrproh,
                                double? pumpendruckdifferenzSimulation,
                                double? volumenstromSimulation)
            : base(componentdata)
        {
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
            PumpendruckdifferenzSimulation = pumpendruckdifferenzSimulation;
            VolumenstromSimulation = volumenstromSimulation;
        }

        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        /// <summary>
        /// Null when there is no simulation result. Otherwise it is shown in hPa with F0, through a
        /// Fullformat template with a {0} slot.
        /// </summary>
        [ValueDescription("Simulation: Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0", Fullformat = "Sim: {0} {unit}")]
        public double? PumpendruckdifferenzSimulation { get; }

        /// <summary>
        /// Flow in litres per hour, not l/s as in the flushing valves. F0 prints 1234.6 as 1235.
        /// </summary>
        [ValueDescription("Volumenstrom", Unit = "l/h", ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }

        [ValueDescription("Simulation: Volumenstrom", Unit = "l/h", ValueFormat = "F0", Fullformat = "Sim: {0} {unit}")]
        public double? VolumenstromSimulation { get; }
    }
}
