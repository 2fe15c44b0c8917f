/*
 * Pipe-sequence resolver that ignores its inputs: both GetRohrfolge overloads return the
 * Produktfolge given to the constructor, and GetSymbolId returns the same constant string for
 * every section.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public class ConstRohrfolgeErmittler : IRohrfolgeErmittler
    {
        private readonly Produktfolge _produktfolge;
        public ConstRohrfolgeErmittler(Produktfolge produktfolge)
        {
            _produktfolge = produktfolge;
        }

        public Produktfolge GetRohrfolge(Teilstrecke teilstrecke)
        {
            return _produktfolge;
        }

        public Produktfolge GetRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            return _produktfolge;
        }

        public string GetSymbolId(Teilstrecke teilstrecke)
        {
            return "";
        }

        /// <summary>
        /// Shared instance whose sequence has no Datanorm links, the name "Dummy" and a fixed id.
        /// It serves callers that need a resolver without real sequence data.
        /// </summary>
        public static readonly ConstRohrfolgeErmittler Dummy = new ConstRohrfolgeErmittler(
            new Produktfolge(new Talrovel.Common.Domaintypes.DatanormLink[] {}, false, "Dummy",
                "DummyProduktfolgeId"));
    }
}
