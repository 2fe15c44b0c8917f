namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Stellt den Projektstatus dar.
    /// </summary>
    public enum ProjectState
    {
        /// <summary>
        /// Status: Leer
        /// </summary>
        Empty,
        /// <summary>
        /// Status: Rechenkernelement in Clients verfügbar
        /// </summary>
        NodeModelSet,
        /// <summary>
        /// Status: Projekt hat Qualifizierungen
        /// </summary>
        Evaluated,
        /// <summary>
        /// Status: Berechnet
        /// </summary>
        Calculated,
    }
}
