/*
 * Adapts the general terminating-component pipe filter to the heating filter interface. The
 * heating entry point forwards to the inherited filtering with no flow-path medium, and the
 * nominal size is taken from the component's ProduktNennweite, which may be null.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter
{
    internal class HeizungsTerminierungsBauteilRohrFilter : TerminierungsBauteilRohrFilter, IHeizungsTeilstreckenRohrFilter
    {
        public HeizungsTerminierungsBauteilRohrFilter(IProductData productData) : base(productData)
        {
        }

        protected override int? TryGetNennweiteVonProdukt(ITerminierungsBauteil bauteil)
        {
            return bauteil.ProduktNennweite;
        }

        public IRohr[] FiltereZulässigeHeizungsRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, IHeizungsRohrFilterArgs args)
        {
            return this.FiltereZulässigeRohre(verfügbareRohre, teilstrecke, fluid, null, args);
        }

        /// <summary>
        /// This explicit implementation maps the interface's Id onto the inherited Id.
        /// </summary>
        string IHeizungsTeilstreckenRohrFilter.Id => Id;
    }
}
