/*
 * Contract for finding the product sequence for a pipe section, or for a section type and medium,
 * and for getting the symbol id of a section.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.Contracts.RohrFolgen
{
    public interface IRohrfolgeErmittler
    {
        Produktfolge GetRohrfolge(Teilstrecke teilstrecke);
        Produktfolge GetRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium);
        string GetSymbolId(Teilstrecke teilstrecke);
    }
}
