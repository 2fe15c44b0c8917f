/*
 * Serializable pump component that adds a pump pressure difference and a flow rate, each with an
 * optional simulation value, to the common component data kept by the base Component. Either
 * constructor fills the base: one from individual fields, the other from an existing
 * ComponentData. All four pump properties are get-only and set once in the constructors, and each
 * carries a ValueDescription giving its label, unit and display format.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen
{
    [System.Serializable]
    public sealed class Pumpe : Component
    {
        /// <summary>
        /// The base call takes the same fields in a different order from this parameter list, for
        /// example ausgelegterartikel before artikelnummer, and bauteilid after kurztext2.
        /// Reordering either list therefore needs a check against the base signature.
        /// </summary>
        public Pumpe(
            double pumpendruckdifferenz,
            double? pumpendruckdifferenzsimulation,
            double volumenstrominltrproh,
            double? volumenstromsimulation,
            ArticleNumber artikelnummer,
            string ausgelegterartikel,
            CadHandle bauteilhandle,
            string bauteilid,
            string bauteilklasse,
            string bauteilsymbol,
            ManufacturerId hersteller,
            string kurztext1,
            string kurztext2,
            int nennweite,
            string produktlink,
            string ortsKennzeichnungsSystem)
            : base(
                        ausgelegterartikel,
                        artikelnummer,
                        bauteilhandle,
                        bauteilklasse,
                        bauteilsymbol,
                        hersteller,
                        kurztext1,
                        kurztext2,
                        bauteilid,
                        produktlink,
                        nennweite,
                        ortsKennzeichnungsSystem)
        {
            // Values are stored as given, without range checks, and a null simulation value stays
            // null.
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.PumpendruckdifferenzSimulation = pumpendruckdifferenzsimulation;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.VolumenstromSimulation = volumenstromsimulation;
        }

        /// <summary>
        /// Unlike the first constructor, both measured values come before both simulation values
        /// here. Swapped positional doubles would still compile, so callers must keep this order.
        /// </summary>
        public Pumpe(
            ComponentData.ComponentData componentdata,
            double pumpendruckdifferenz,
            double volumenstrominltrproh,
            double? pumpendruckdifferenzSimulation,
            double? volumenstromSimulation)
            : base(componentdata)
        {
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.PumpendruckdifferenzSimulation = pumpendruckdifferenzSimulation;
            this.VolumenstromSimulation = volumenstromSimulation;
        }

        /// <summary>
        /// F0 is the .NET numeric format for zero decimal places, so 1234.6 hPa would read 1235.
        /// </summary>
        [ValueDescription(
            "Pumpendruckdifferenz (hPa)",
            Unit = "hPa",
            ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        [ValueDescription(
            "Simulation: Pumpendruckdifferenz",
            Unit = "hPa",
            ValueFormat = "F0",
            Fullformat = "Sim: {0} {unit}")]
        public double? PumpendruckdifferenzSimulation { get; }

        [ValueDescription(
            "Volumenstrom (l/h)",
            Unit = "l/h",
            ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }

        [ValueDescription(
            "Simulation: Volumenstrom",
            Unit = "l/h",
            ValueFormat = "F0",
            Fullformat = "Sim: {0} {unit}")]
        public double? VolumenstromSimulation { get; }
    }
}
