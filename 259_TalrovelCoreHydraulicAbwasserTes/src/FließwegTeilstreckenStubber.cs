/*
 * Rhino Mocks extension that makes a stubbed drainage flow path return a fixed list of sections.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Rhino.Mocks;

namespace Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen
{
    public static class FließwegTeilstreckenStubber
    {
        public static void Stub(this IAbwasserFließweg fließweg, IEnumerable<AbwasserTeilstrecke> teilstrecken)
        {
            // The sequence is turned into an array once, so both stubs return the same instance
            // and a lazy query is not re-enumerated.
            var teilstreckenArray = teilstrecken as AbwasserTeilstrecke[] ?? teilstrecken.ToArray();
            // Overload resolution sends this call to Rhino Mocks' Stub, which takes a lambda, not
            // back into this method. The cast then stubs Teilstrecken as seen through IFließweg as
            // well.
            fließweg.Stub(fw => fw.Teilstrecken).Return(teilstreckenArray);
            ((IFließweg)fließweg).Stub(fw => fw.Teilstrecken).Return(teilstreckenArray);
        }
    }
}
