/*
 * Writable extension of the active pipe-series lookup that stores the active series id per section
 * type and medium.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services
{
    public interface IAktiveRohrfolgenRepository:IReadOnlyAktiveRohrfolgenRepository
    {
        void SetAktiveRohrFolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium, string rohrFolgeId);

    }
}
