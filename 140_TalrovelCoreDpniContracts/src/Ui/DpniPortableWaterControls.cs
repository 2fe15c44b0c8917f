/*
 * Defines fixed control identifiers for the portable-water views, each pairing a key string with a
 * German text. The properties are get-only with initializers, so each instance is built once
 * during type initialization and every read returns that same object.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Common.UiServices;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public static class DpniPortableWaterControls
    {
        /// <summary>
        /// Each first argument repeats its property name verbatim, so keep the two in step when
        /// renaming.
        /// </summary>
        public static ControlId Volumeflows { get; } = new ControlId("Volumeflows", "Volumenströme");
        public static ControlId Apparats { get; } = new ControlId("Apparats", "Apparate");
        public static ControlId PressureLine { get; } = new ControlId("PressureLine", "Druckverlauf");
        public static ControlId StagnationTemperature { get; } = new ControlId("StagnationTemperature", "Stagnationstemperaturen");
        /// <summary>
        /// This and SimulationCirculation share the text Zirkulations-Simulation, so only their key
        /// strings tell them apart.
        /// </summary>
        public static ControlId SimulationMainControl { get; } = new ControlId("SimulationMainControl", "Zirkulations-Simulation");
        public static ControlId SimulationSectionTable { get; } = new ControlId("SimulationSectionTable", "Teilstrecken (Simulation)");
        public static ControlId SimulationLogBox { get; } = new ControlId("SimulationLogBox", "Protokoll (Simulation)");
        public static ControlId SimulationCirculation { get; } = new ControlId("SimulationCirculation", "Zirkulations-Simulation");
        public static ControlId SimulationTemperatureDiagram { get; } = new ControlId("SimulationTemperatureDiagram", "Temperaturverlauf (Simulation)");
        public static ControlId SimulationInlinerTemperatureDiagram { get; } = new ControlId("SimulationInlinerTemperatureDiagram", "Temperaturverlauf Inliner (Simulation)");
        public static ControlId SimulationPressureLine { get; } = new ControlId("SimulationPressureLine", "Druckverlauf (Simulation)");
        public static ControlId SimulationValveView { get; } = new ControlId("SimulationValveView", "Ventil (Simulation)");
        public static ControlId SimulationPumpView { get; } = new ControlId("SimulationPumpView", "Pumpe (Simulation)");
        public static ControlId SimulationFlushing { get; } = new ControlId("SimulationFlushing", "Spülsimulation");
        public static ControlId SimulationFlushingProtocol { get; } = new ControlId("SimulationFlushingProtocol", "Spülprotokoll (Simulation)");
        public static ControlId SimulationSplitterView { get; } = new ControlId("SimulationSplitterView", "Strömungsteiler (Simulation)");
        /// <summary>
        /// The key keeps the spelling Preassure as written, and changing it changes the identifier
        /// string this instance carries.
        /// </summary>
        public static ControlId SimulationSplitterPreassureLine { get; } = new ControlId("SimulationSplitterPreassureLine", "Strömungsteiler Druckverlauf (Simulation)");
    }
}
