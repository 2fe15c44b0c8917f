/*
 * A section chain whose Teilstrecken sequence is typed as FluidTeilstrecke for callers needing
 * fluid section data.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    public interface IFluidTeilstreckenKette : ITeilstreckenKette
    {
        IEnumerable<FluidTeilstrecke> Teilstrecken { get; }
    }
}
