/*
 * Lets a heating-specific pipe filter run in the general list of section pipe filters by wrapping
 * it as a TeilstreckenRohrFilter, taking over its Id and Priority and forwarding each filter call
 * to it.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter.Adapter
{
    internal class HeizungsRohrFilterAufRohrFilterAdapter : TeilstreckenRohrFilter
    {
        private readonly IHeizungsTeilstreckenRohrFilter _heizungsRohrFilter;

        public HeizungsRohrFilterAufRohrFilterAdapter(IHeizungsTeilstreckenRohrFilter heizungsRohrFilter) : base(heizungsRohrFilter.Id)
        {
            _heizungsRohrFilter = heizungsRohrFilter;
        }

        public override int Priority => _heizungsRohrFilter.Priority;

        /// <summary>
        /// The flow-path medium is not passed on, and the as cast hands the heating filter null
        /// args when args does not implement IHeizungsRohrFilterArgs.
        /// </summary>
        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            return _heizungsRohrFilter.FiltereZulässigeHeizungsRohre(verfügbareRohre, teilstrecke, fluid, args as IHeizungsRohrFilterArgs);
        }
    }
}
