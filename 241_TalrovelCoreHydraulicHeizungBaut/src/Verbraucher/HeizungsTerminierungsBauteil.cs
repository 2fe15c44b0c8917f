/*
 * This is the abstract base for single-connection heating parts that end a pipe run. It supplies
 * default generic features, exposes the Datanorm link as another name for the designed article,
 * and requires subclasses to report the product's nominal width.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Marker;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;

    [Serializable]    
    public abstract class HeizungsTerminierungsBauteil : BauteilMitEinemAnschluss,
        IEndbauteil, ITerminierungsBauteil, IBauteilMitProdukt, IMaterialListenBauteil, IBauteilMitDatanormLink
    {
        /// <summary>
        /// Reads and writes go straight to AusgelegterArtikel, so the two properties always hold
        /// the same value.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
        protected HeizungsTerminierungsBauteil()
            : base()
        {
            this.Merkmale = new BauteilMerkmale();
        }

        public abstract int? ProduktNennweite { get; }
    }
}
