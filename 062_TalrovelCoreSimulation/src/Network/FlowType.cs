namespace Talrovel.Core.Simulation.Network
{
    /// <summary>
    /// Strömungsart
    /// </summary>
    public enum FlowType
    {
        /// <summary>
        /// Laminare Strömung
        /// </summary>
        Laminar = 0,

        /// <summary>
        /// Turbulente Strömung
        /// </summary>
        Turbulent = 1
    }
}
