/*
 * Creates section volume-flow details from a volume flow, a usage-type factor and the maximum
 * counts of type S and type F hydrants.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITeilstreckenVolumenstromDetailsFactory
    {
        ITeilstreckenVolumenstromDetails Create(Volumenstrom volumenstrom, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF);
    }
}
