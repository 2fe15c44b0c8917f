/*
 * Rhino Mocks extension helpers that make a path mock return one given list of sections through
 * its Teilstrecken property at every interface level: heating, fluid and base path.
 */
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Rhino.Mocks;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.TestInfrastructure.TestKlassen
{
    public static class FließwegTeilstreckenStubber
    {
        public static void Stub(this IHeizungsFließweg fließweg, IEnumerable<HeizungsTeilstrecke> teilstrecken)
        {
            // Materializing once gives every stub the same array and keeps a lazy sequence from
            // being enumerated again.
            var teilstreckenArr = teilstrecken as HeizungsTeilstrecke[] ?? teilstrecken.ToArray();

            fließweg.Stub(fw => fw.Teilstrecken).Return(teilstreckenArr);
            ((IFluidFließweg) fließweg).Stub(teilstreckenArr);
        }

        public static void Stub(this IFluidFließweg fließweg, IEnumerable<FluidTeilstrecke> teilstrecken)
        {
            var teilstreckenArr = teilstrecken as FluidTeilstrecke[] ?? teilstrecken.ToArray();

            fließweg.Stub(fw => fw.Teilstrecken).Return(teilstreckenArr);
            ((IFließweg) fließweg).Stub(fw => fw.Teilstrecken).Return(teilstreckenArr);
        }
    }
}
