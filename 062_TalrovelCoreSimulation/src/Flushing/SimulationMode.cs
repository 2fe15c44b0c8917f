/*
 * Distinguishes normal simulation from disinfection; Normal is the default zero value.
 */
namespace Talrovel.Core.Simulation.Flushing
{
    /// <summary>
    /// SimulationMode
    /// </summary>
    public enum SimulationMode
    {
        Normal,
        Disinfect
    }
}
