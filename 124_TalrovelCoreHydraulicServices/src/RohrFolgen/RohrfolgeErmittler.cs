/*
 * Resolves the pipe sequence for a section by passing its type, its medium and, where present, its
 * fixed pipe-sequence id to an IRohrfolgeProvider. The provider makes the actual choice, and
 * symbol ids come from the same provider.
 */
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public class RohrfolgeErmittler : IRohrfolgeErmittler
    {
        private readonly IRohrfolgeProvider _rohrfolgeProvider;

        public RohrfolgeErmittler(
            IRohrfolgeProvider rohrfolgeProvider)
        {
            _rohrfolgeProvider = rohrfolgeProvider;
        }

        public Produktfolge GetRohrfolge(Teilstrecke teilstrecke)
        {
            // Passes the section's own FestgelegteRohrFolgeId, so a sequence set on the section
            // reaches the provider.
            return _rohrfolgeProvider.GetRohrfolge(
                festgelegteRohrfolgeId: teilstrecke.Merkmale.FestgelegteRohrFolgeId,
                teilstreckenTyp: teilstrecke.Merkmale.TeilstreckenTyp.Value,
                medium: teilstrecke.Medium);
        }

        public Produktfolge GetRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // No section exists here, so no fixed id is passed and the provider decides from type
            // and medium alone.
            return _rohrfolgeProvider.GetRohrfolge(
                festgelegteRohrfolgeId: null,
                teilstreckenTyp: teilstreckenTyp,
                medium: medium);
        }

        public string GetSymbolId(Teilstrecke teilstrecke)
        {
            return _rohrfolgeProvider.GetSymbolId(teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium);
        }
    }
}
