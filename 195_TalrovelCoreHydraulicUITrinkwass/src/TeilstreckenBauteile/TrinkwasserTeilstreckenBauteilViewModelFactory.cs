/*
 * Bauteil view-model factory for drinking-water sections that overrides how product details are
 * shown for one component type and leaves all others to the fluid base factory.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile
{
    public class TrinkwasserTeilstreckenBauteilViewModelFactory :
        FluidTeilstreckenBauteilViewModelFactory
    {
        public TrinkwasserTeilstreckenBauteilViewModelFactory(
            IMaterialRepository materialRepository) : base(materialRepository)
        {
        }

        /// <summary>
        /// For a Wandscheibe the detail text is replaced by the product description alone and the
        /// base handling is skipped.
        /// </summary>
        protected override void ImproveProduktDetails(IProdukt produkt,
            IRohrnetzBauteil rohrnetzBauteil, Teilstrecke teilstrecke, ref string bauteilDetails)
        {
            if (rohrnetzBauteil is Wandscheibe)
            {
                bauteilDetails = produkt.Beschreibung;
                return;
            }

            base.ImproveProduktDetails(produkt, rohrnetzBauteil, teilstrecke, ref bauteilDetails);
        }
    }
}
