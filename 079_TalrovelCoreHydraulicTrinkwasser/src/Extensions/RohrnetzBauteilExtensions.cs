/*
 * Resolves the withdrawal fitting of a network component from its product's Datanorm link. Uses
 * that fitting to find a single consumer's flow rate when the tap point does not set one.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class RohrnetzBauteilExtensions
    {
        /// <summary>
        /// Returns null only when neither the tap point nor the fitting has a flow rate. Otherwise
        /// the tap point's flow rate wins, and the fitting's flow rate is used only as the
        /// fallback.
        /// </summary>
        public static Volumenstrom? TryGetVolumenstromEinzelVerbraucherPwh(this IEinzelVerbraucher einzelVerbraucher, IProductData productData)
        {
            ZapfStellenMerkmale zapfstelle = einzelVerbraucher.Merkmale.ZapfStelle;
            if (((IRohrnetzBauteil)einzelVerbraucher).HauptBauteil.TryGetEntnahmeArmatur(productData)?.PwhVolumenstrom == null && !zapfstelle.Volumenstrom.HasValue)
                return new Volumenstrom?();
            return zapfstelle.Volumenstrom.HasValue ? zapfstelle.Volumenstrom.Value : ((IRohrnetzBauteil)einzelVerbraucher).HauptBauteil.TryGetEntnahmeArmatur(productData).PwhVolumenstrom;
        }

        /// <summary>
        /// The single hot-water consumer of a component: the component itself when it is one, the
        /// hot part of a mixing consumer; null for any other component.
        /// </summary>
        public static IEinzelVerbraucher TryGetEinzelVerbraucherPwhFromBauteil(this IRohrnetzBauteil bauteil)
        {
            if (bauteil is IMischVerbraucher mischVerbraucher)
                return mischVerbraucher.WarmVerbraucherEinbauteil;
            return bauteil as EinzelVerbraucherPwh;
        }

        public static IEntnahmeArmatur TryGetEntnahmeArmatur(this IRohrnetzBauteil bauteil, IProductData productData)
        {
            var bauteilMitProdukt = bauteil as IBauteilMitProdukt;
            DatanormLink produktDatanormLink = bauteilMitProdukt?.Produkt?.DatanormLink;
            // Returns null when the component has no product, its product has no Datanorm link, or
            // the component does not implement IBauteilMitProdukt.
            if (produktDatanormLink == null)
                return null;
            // Looks up the fitting's technical data through the product data repository, using the
            // link that was just read.
            return ((IBauteilMitDatanormLink)bauteilMitProdukt).GetProdukt<IEntnahmeArmatur>(productData.TechnischeDatenRepository, produktDatanormLink);
        }
    }
}
