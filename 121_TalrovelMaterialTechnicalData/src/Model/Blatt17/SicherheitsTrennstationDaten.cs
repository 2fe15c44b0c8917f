namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    using Talrovel.Common.Domaintypes.Hydraulik;

    /// <summary>
    ///     Represents the Daten of a Sicherheitstrennstation.
    /// </summary>
    public class SicherheitsTrennstationDaten : ProduktDaten
    {
        /// <summary>
        ///     Gets or sets the maximum Volumenstrom with one connected wahter pipe.
        /// </summary>
        public Volumenstrom MaximalerFörderstromEinZulauf { get; set; }

        /// <summary>
        ///     Gets or sets the maximum Volumenstrom with two connected water pipe.
        /// </summary>
        public Volumenstrom MaximalerFörderstromZweiZuläufe { get; set; }
    }
}
