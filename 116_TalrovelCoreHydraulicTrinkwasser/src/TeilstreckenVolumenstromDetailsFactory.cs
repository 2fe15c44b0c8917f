using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
    /// <summary>
    /// Gives a section a fixed flow (the flushing flow of a flushing path) as its DIN 1988 flow
    /// details.
    /// </summary>
    public class TeilstreckenVolumenstromDetailsFactory : ITeilstreckenVolumenstromDetailsFactory
    {
        public ITeilstreckenVolumenstromDetails Create(Volumenstrom volumenstrom, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            return new TeilstreckenVolumenstromNachDin1988(volumenstrom, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
        }
    }
}
