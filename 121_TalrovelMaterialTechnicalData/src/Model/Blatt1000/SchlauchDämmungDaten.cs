namespace Talrovel.Material.TechnicalData.Model.Blatt1000
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    /// <summary>
    ///     This class is a data transfer object which represenent SchlauchdämmungsDaten.
    /// </summary>
    public class SchlauchDämmungDaten : DämmDaten
    {
        /// <summary>
        ///     Gets or sets the thickness.
        /// </summary>
        public Länge Dicke { get; set; }

        /// <summary>
        ///     Gets or sets the conductivity of heat.
        /// </summary>
        public Wärmeleitfähigkeit Wärmeleitfähigkeit { get; set; }
    }
}
