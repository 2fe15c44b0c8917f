namespace Talrovel.Core.Simulation.Events
{
    /// <summary>
    /// Delegate fuer das LogSystem
    /// </summary>
    public delegate void SimulationLogDelegate(SimulationLogEventArgs e);
}
