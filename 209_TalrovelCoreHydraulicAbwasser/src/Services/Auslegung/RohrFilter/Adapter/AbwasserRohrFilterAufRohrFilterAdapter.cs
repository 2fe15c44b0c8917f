/*
 * Wraps a wastewater pipe filter so it can be used wherever the general section pipe filter base
 * type is expected. The base receives the wrapped filter's Id, and Priority is passed through.
 * Filtering drops the fluid and flow-path medium and hands the pipes, the section and the
 * arguments to the wrapped filter.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Adapter
{
    internal class AbwasserRohrFilterAufRohrFilterAdapter : TeilstreckenRohrFilter
    {
        private readonly IAbwasserTeilstreckenRohrFilter _abwasserRohrFilter;

        /// <inheritdoc/>
        public override string ToString()
        {
            return RohrFilterId;
        }

        public AbwasserRohrFilterAufRohrFilterAdapter(IAbwasserTeilstreckenRohrFilter abwasserRohrFilter) :
            base(abwasserRohrFilter.Id)

        {
            _abwasserRohrFilter = abwasserRohrFilter;
        }

        /// <inheritdoc/>
        public override int Priority => _abwasserRohrFilter.Priority;

        /// <inheritdoc/>
        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke,
                                                         IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // The explicit cast requires callers to pass IAbwasserRohrFilterArgs; any other
            // argument type throws InvalidCastException.
            return _abwasserRohrFilter.FiltereZulässigeAbwasserRohre(
                                                                     verfügbareRohre, teilstrecke, (IAbwasserRohrFilterArgs)args);
        }
    }
}
