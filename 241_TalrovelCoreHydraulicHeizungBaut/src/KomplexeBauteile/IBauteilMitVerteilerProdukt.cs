/*
 * Describes a component carrying a distributor product, an optional Kv value and sub-components;
 * segments read these to derive their pressure loss and their share of the product's content.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData.Verteiler;

    public interface IBauteilMitVerteilerProdukt
        : IBauteilMitProdukt,
        IMaterialListenBauteil,
        IRohrnetzBauteil,
        IBeschriftbar,
        IBauteilMitDatanormLink,
        IBauteilMitUnterbauteilen,
        Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.IBauteilMitVerteilerProdukt
    {
        IVerteiler? Produkt { get; }

        /// <summary>
        /// When null, segments report zero pressure loss and zero zeta.
        /// </summary>
        KvWert? KvWert { get; }
    }
}
