namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;

    /// <summary>
    ///     Represents the KvValues and Volumenstrom of Rückflussverhinderer.
    /// </summary>
    public class RückflussVerhindererDaten : ArmaturDaten
    {
        /// <summary>
        ///     Gets or sets the KvsWert.
        /// </summary>
        public KvWert? KvsWert { get; set; }

        /// <summary>
        ///     Gets or sets the Massenstrom.
        /// </summary>
        public Massenstrom Massenstrom { get; set; }

        /// <summary>
        ///     Gets or sets the Differenzdruck.
        /// </summary>
        public DruckVerlust Differenzdruck { get; set; }
    }
}
