namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    /// <summary>
    ///     Represents Daten of ZählEinrichtung.
    /// </summary>
    public class ZählEinrichtungDaten : MessEinrichtungDaten
    {
        /// <summary>
        ///     Gets or sets the ZählPrinzip of Zähleinrichtung.
        /// </summary>
        public ZählPrinzip ZählPrinzip { get; set; }
    }
}
