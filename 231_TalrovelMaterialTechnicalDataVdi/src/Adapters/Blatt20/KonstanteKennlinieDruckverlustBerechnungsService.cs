/*
 * Supplies a fixed pressure loss, chosen at construction, that depends on neither nominal size nor
 * flow.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    public class KonstanteKennlinieDruckverlustBerechnungsService : INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble
    {
        private readonly DruckVerlust _druckVerlust;

        public KonstanteKennlinieDruckverlustBerechnungsService(DruckVerlust konstanterdruckverlust)
        {
            this._druckVerlust = konstanterdruckverlust;
        }
        /// <summary>
        /// Ignores both the design flow and the control difference, so any flow, even zero, returns
        /// the same stored loss.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return _druckVerlust;
        }
    }
}
