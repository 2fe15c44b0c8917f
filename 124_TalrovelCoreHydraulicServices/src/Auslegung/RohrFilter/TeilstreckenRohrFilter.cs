/*
 * Base class for filters that narrow the pipes allowed on a Teilstrecke. Callers use the public
 * FiltereZulässigeRohre, which by default drops the pipe-sequence resolver and forwards to the
 * abstract overload that each subclass implements. Priority and RohrFilterId identify the filter.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    public abstract class TeilstreckenRohrFilter
    {
        protected TeilstreckenRohrFilter(string rohrFilterId)
        {
            RohrFilterId = rohrFilterId;
        }

        public string RohrFilterId { get; }

        public abstract int Priority { get; }

        /// <summary>
        /// Override this overload only when a filter needs the IRohrfolgeErmittler; the default
        /// ignores the resolver.
        /// </summary>
        public virtual IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            return FiltereZulässigeRohre(verfügbareRohre, teilstrecke, fluid, fließwegMedium, args);
        }

        protected abstract IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);

        protected IRohr WähleAmBestenPassendesRohrMitNennweiteGrößerGleich(IRohr[] rohrArray, int gewünschteNennweite, IRohrFilterArgs args)
        {
            // Returns the first pipe in array order whose Nennweite reaches the target, or the
            // last element if none does. With Nennweiten 15, 20, 25, a target of 18 gives 20 and a
            // target of 32 gives 25. An empty array makes Last() throw.
            var passendesRohr = rohrArray.FirstOrDefault(rohr => rohr.Nennweite >= gewünschteNennweite) ?? rohrArray.Last();
            return passendesRohr;
        }
    }
}
