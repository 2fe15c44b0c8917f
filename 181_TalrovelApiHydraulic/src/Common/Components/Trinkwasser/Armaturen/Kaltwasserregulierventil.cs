/*
 * Holds the data for a cold-water regulating valve. Besides Component's base data, it stores
 * whether a control is added, a design Kv value and a control type, plus four simulation results.
 * Three of the simulation numbers are nullable doubles, so a valve can exist without them. Their
 * ValueDescription templates put a Sim: prefix before the value and unit.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class Kaltwasserregulierventil : Component
    {
        /// <summary>
        /// The simulation arguments are split: einstellwertSimulation and kvwertSimulation come
        /// before ortsKennzeichnungsSystem, and the volume flow and pressure loss come after it.
        /// The ComponentData constructor does not use this order.
        /// </summary>
        public Kaltwasserregulierventil(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            bool isregelunghinzugefügt, double kvwert, string spülregelungstyp, string einstellwertSimulation, double? kvwertSimulation, string ortsKennzeichnungsSystem,
            double? volumenstromSimulationInLtrProS, double? druckverlustSimulationInHpa)
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            // The nullable arguments are copied as they are, so null stays null instead of turning
            // into 0.
            this.IsRegelungHinzugefügt = isregelunghinzugefügt;
            this.KvWert = kvwert;
            this.SpülRegelungsTyp = spülregelungstyp;
            this.EinstellwertSimulation = einstellwertSimulation;
            this.KvWertSimulation = kvwertSimulation;
            this.VolumenstromSimulationInLtrProS = volumenstromSimulationInLtrProS;
            this.DruckverlustSimulationInHpa = druckverlustSimulationInHpa;
        }
 
        /// <summary>
        /// Takes the same values except ortsKennzeichnungsSystem, with the base data built from
        /// componentdata.
        /// </summary>
        public Kaltwasserregulierventil(ComponentData.ComponentData componentdata, bool isregelunghinzugefügt, double kvwert, string spülregelungstyp, string einstellwertSimualtion, double? kvwertSimulation,
                                        double? volumenstromSimulationInLtrProS, double? druckverlustSimulationInHpa)
            : base(componentdata)
        {
            this.IsRegelungHinzugefügt = isregelunghinzugefügt;
            this.KvWert = kvwert;
            this.SpülRegelungsTyp = spülregelungstyp;
            this.EinstellwertSimulation = einstellwertSimualtion;
            this.KvWertSimulation = kvwertSimulation;
            this.VolumenstromSimulationInLtrProS = volumenstromSimulationInLtrProS;
            this.DruckverlustSimulationInHpa = druckverlustSimulationInHpa;
        }

        /// <summary>
        /// A missing simulation result is kept as null. The Fullformat template places the value
        /// and its unit after a Sim: prefix.
        /// </summary>
        [ValueDescription("Simulation: Volumenstrom", Unit = "l/h", ValueFormat = "F2", Fullformat = "Sim: {0} {unit}")]
        public double? VolumenstromSimulationInLtrProS { get; }
        [ValueDescription("Simulation: Druckverlust", Unit = "hPa", ValueFormat = "F0", Fullformat = "Sim: {0} {unit}")]
        public double? DruckverlustSimulationInHpa { get; }
        /// <summary>
        /// The simulated setting is a string, so it has no unit or number format, only the Sim:
        /// prefix.
        /// </summary>
        [ValueDescription("Simulation: Einstellwert", Fullformat = "Sim: {0}")]
        public string EinstellwertSimulation { get; }
        /// <summary>
        /// IsRegelungHinzugefügt and SpülRegelungsTyp are stored independently. Nothing here
        /// requires a control type when the flag is set, or forbids one when it is not.
        /// </summary>
        [ValueDescription("Regelung hinzu")]
        public bool IsRegelungHinzugefügt { get; }
        /// <summary>
        /// The design Kv is a plain double and so always has a value, while KvWertSimulation may be
        /// null.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }
        [ValueDescription("Simulation: Kv-Wert", Unit = "m³/h", ValueFormat = "F2", Fullformat = "Sim: {0} {unit}")]
        public double? KvWertSimulation { get; }
        [ValueDescription("Regelung")]
        public string SpülRegelungsTyp { get; }
    }
}
