/*
 * Determines the hot-water (PWH) flow rate of a single consumer. A flow rate set on the tap point
 * takes precedence over the PWH flow rate of the consumer's withdrawal fitting.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class EinzelVerbraucherExtensions
    {
        public static Volumenstrom GetVolumenstromEinzelVerbraucherPwh(this IEinzelVerbraucher einzelVerbraucherPwh, IProductData productData)
        {
            ZapfStellenMerkmale zapfstelle = einzelVerbraucherPwh.Merkmale.ZapfStelle;
            return zapfstelle.Volumenstrom.HasValue ? zapfstelle.Volumenstrom.Value : ((IRohrnetzBauteil)einzelVerbraucherPwh).HauptBauteil.TryGetEntnahmeArmatur(productData).PwhVolumenstrom;
        }
    }
}
