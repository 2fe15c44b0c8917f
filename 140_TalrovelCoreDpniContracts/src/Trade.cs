namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Stellt alle Gewerke der DPNI dar.
    /// </summary>
    public enum Trade
    {
        /// <summary>
        /// Gewerk Trinkwasser.
        /// </summary>
        PotableWater,
        /// <summary>
        /// Gewerk Abwasser.
        /// </summary>
        WasteWater,
        /// <summary>
        /// Gewerk Wärme.
        /// </summary>
        Heating
    }
}
