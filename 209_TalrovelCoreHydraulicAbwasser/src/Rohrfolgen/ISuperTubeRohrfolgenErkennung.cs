/*
 * Decides whether a pipe section is a SuperTube section, taking the pipe-sequence finder once
 * through Init rather than with each check.
 */
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen
{
    public interface ISuperTubeRohrfolgenErkennung
    {
        void Init(IRohrfolgeErmittler rohrfolgeErmittler);
        bool IsSuperTubeTeilstrecke(Teilstrecke teilstrecke);
    }
}
