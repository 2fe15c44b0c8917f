/*
 * Holds which drinking-water simulations to run (hot water, hot-water disinfection and cold water)
 * together with a list of strategies for operating modes. All values are set once in a
 * constructor.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    public class SimulationOptions
    {
        /// <summary>
        /// Simuliert Trinkwarmwasser
        /// </summary>
        public bool SimulatePwh { get; }

        /// <summary>
        /// Simuliert Trinkwarmwasser Desinfektion
        /// </summary>
        public bool SimulatePwhDesinfection { get; }

        /// <summary>
        /// Simuliert Trinkkaltwasser
        /// </summary>
        public bool SimulatePwc { get; }

        /// <summary>
        /// Die gesetzes Strategien für die Betriebsarten
        /// </summary>
        public SimulationStrategy[] SimulationStrategies { get; }

        /// <summary>
        /// The parameterless constructor leaves every flag false and SimulationStrategies null,
        /// whereas the three-flag constructor supplies an empty array.
        /// </summary>
        public SimulationOptions() 
        {
        }

        public SimulationOptions(bool simulatePwh, bool simulatePwhDesinfection, bool simulatePwc)
            : this(simulatePwh, simulatePwhDesinfection, simulatePwc, Array.Empty<SimulationStrategy>())
        {
        }

        public SimulationOptions(bool simulatePwh, bool simulatePwhDesinfection, bool simulatePwc, SimulationStrategy[] simulationStrategies)
        {
            SimulatePwh = simulatePwh;
            SimulatePwhDesinfection = simulatePwhDesinfection;
            SimulatePwc = simulatePwc;
            SimulationStrategies = simulationStrategies;
        }
    }
}
