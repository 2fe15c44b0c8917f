namespace Talrovel.Core.Simulation.Network
{
    /// <summary>
    /// Layer einer Teilstrecke.
    /// </summary>
    public enum SectionLayer
    {
        /// <summary>
        /// Trinkwasserkalt
        /// </summary>
        Twk = 0,
        /// <summary>
        /// Trinkwasserwarm
        /// </summary>
        Tww = 1,
        /// <summary>
        /// Trinkwasserzirkulation
        /// </summary>
        Twz = 2,

        /// <summary>
        /// Trinkwasserkalt zirkulation
        /// </summary>
        Twc = 3,
    }
}
