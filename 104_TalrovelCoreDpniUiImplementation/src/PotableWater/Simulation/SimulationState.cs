/*
 * The run state of a simulation container as the simulation list shows it (SimulationObject picks
 * the state icon from it).
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    public enum SimulationState
    {
        NotSimulated,
        InProgress,
        SimulatedWithErrors,
        Simulated
    }
}
