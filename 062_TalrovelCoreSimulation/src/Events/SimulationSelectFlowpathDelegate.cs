namespace Talrovel.Core.Simulation.Events
{
    /// <summary>
    /// Delegate fuer das LogSystem fuer das Selektieren der Wege
    /// </summary>
    public delegate void SimulationSelectFlowpathDelegate(SimulationSelectFlowpathEventArgs e);
}
