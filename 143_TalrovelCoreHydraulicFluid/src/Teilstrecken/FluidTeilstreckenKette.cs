/*
 * Chain of fluid Teilstrecken built by the generic base class, exposing its Teilstrecken through
 * IFluidTeilstreckenKette.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Teilstrecken
{
    public class FluidTeilstreckenKette : TeilstreckenKette<FluidTeilstrecke>, IFluidTeilstreckenKette
    {
        public FluidTeilstreckenKette(IEnumerable<FluidTeilstrecke> teilstrecken) : base(teilstrecken)
        {
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base collection.
        /// </summary>
        IEnumerable<FluidTeilstrecke> IFluidTeilstreckenKette.Teilstrecken => base.Teilstrecken;
    }
}
