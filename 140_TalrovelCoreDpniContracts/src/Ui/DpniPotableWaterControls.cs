/*
 * Defines the drinking-water view identifiers as static ControlId values, each created once during
 * type initialization from a literal key and a caption taken from Resources. The properties above
 * SimulationMainControl cover calculation views, and those from SimulationMainControl onward carry
 * Simulation-prefixed keys for the network simulation.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Properties;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public static class DpniPotableWaterControls
    {
        /// <summary>
        /// The key Volumeflows differs from the property name PotableWaterVolumeFlows, and the
        /// waste-water counterpart uses WwVolumeflows, so the two trades keep distinct keys.
        /// </summary>
        public static ControlId PotableWaterVolumeFlows { get; } = new("Volumeflows",
            Resources.DpniPotableWaterCtrls_Spitzendurchflüsse);
        public static ControlId Apparats { get; } = new("Apparats",
            Resources.DpniPotableWaterCtrls_Apparate);
        public static ControlId PressureLine { get; } = new("PressureLine",
            Resources.DpniPotableWaterCtrls_Druckverlauf);

        public static ControlId StagnationTemperature { get; } = new("StagnationTemperature",
            Resources.DpniPotableWaterCtrls_Temperaturen_Stagnation);

        public static ControlId TemperatureDiagram { get; } = new("TemperatureDiagram",
            Resources.DpniPotableWaterCtrls_Temperatur_Zapfprofil);
        public static ControlId HygieneCharts { get; } = new("HygieneCharts",
            Resources.DpniPotableWaterCtrls_Trinkwasserhygiene);
        public static ControlId PwcSplitterOverview { get; } = new("PwcSplitterOverview",
            Resources.DpniPotableWaterCtrls_PWC_Strömungsteilerübersicht);

        /// <summary>
        /// SimulationMainControl and SimulationCirculation use the same caption resource, so only
        /// their keys tell them apart; PressureLine and SimulationPressureLine also share a
        /// caption.
        /// </summary>
        public static ControlId SimulationMainControl { get; } = new("SimulationMainControl",
            Resources.DpniPotableWaterCtrls_Rohrnetzsimulation);
        public static ControlId SimulationSectionTable { get; } = new("SimulationSectionTable",
            Resources.DpniPotableWaterCtrls_Teilstrecken);
        public static ControlId SimulationLogBox { get; } = new("SimulationLogBox",
            Resources.DpniPotableWaterCtrls_Protokoll);
        /// <summary>
        /// Unlike its neighbours, this caption comes from a resource without the
        /// DpniPotableWaterCtrls_ prefix.
        /// </summary>
        public static ControlId SimulationSymbolView { get; } = new("SimulationSymbolView",
            Resources.Kennlinie_Kennlinie);
        /// <summary>
        /// The key keeps the spelling SimulationMeasurePointlView, matching the property name, so
        /// any lookup by key must use it exactly as written.
        /// </summary>
        public static ControlId SimulationMeasurePointlView { get; } = new("SimulationMeasurePointlView",
            Resources.DpniPotableWaterCtrls_Messpunkte);
        public static ControlId SimulationCirculation { get; } = new("SimulationCirculation",
            Resources.DpniPotableWaterCtrls_Rohrnetzsimulation);
        public static ControlId SimulationTemperatureDiagram { get; } = new("SimulationTemperatureDiagram",
            Resources.DpniPotableWaterCtrls_Temperaturverlauf);
        public static ControlId SimulationInlinerTemperatureDiagram { get; } = new("SimulationInlinerTemperatureDiagram",
            Resources.DpniPotableWaterCtrls_Temperaturverlauf_Inliner);
        public static ControlId SimulationPressureLine { get; } = new("SimulationPressureLine",
            Resources.DpniPotableWaterCtrls_Druckverlauf);
        public static ControlId SimulationFlushing { get; } = new("SimulationFlushing",
            Resources.DpniPotableWaterCtrls_Spülsimulation);
        public static ControlId SimulationFlushingProtocol { get; } = new("SimulationFlushingProtocol",
            Resources.DpniPotableWaterCtrls_Spülprotokoll);
        public static ControlId SimulationDashboard { get; } = new("SimulationDashboard",
            Resources.DpniPotableWaterCtrls_Dashboard);

        /// <summary>
        /// The views of the Lorrivan network simulation.
        /// </summary>
        public static ControlId LorrivanSimulationSectionTableControl { get; } = new("LorrivanSimulationSectionTableControl",
            Resources.DpniPotableWaterCtrls_Teilstrecken);
        public static ControlId LorrivanCirculationSystemControl { get; } = new("LorrivanCirculationSystemControl",
            Resources.DpniPotableWaterCtrls_Rohrnetzsimulation);
        public static ControlId LorrivanWaterChangeSequencesControl { get; } = new("LorrivanWaterChangeSequencesControl",
            Resources.DpniPotableWaterCtrls_Wasserwechsel);
        public static ControlId LorrivanWaterExtractionEndpointDetailsControl { get; } = new("LorrivanWaterExtractionEndpointDetailsControl",
            Resources.DpniPotableWaterCtrls_Entnahmestellen);
        public static ControlId LorrivanTemperatureCurveControl { get; } = new("LorrivanTemperatureCurveControl",
            Resources.DpniPotableWaterCtrls_Temperaturverlauf);
        public static ControlId LorrivanSimulationDashboard { get; } = new("LorrivanSimulationDashboard",
            Resources.DpniPotableWaterCtrls_Dashboard);
    }
}
