/*
 * A pipe section has a sampling point when any of its components has one; a section with no
 * components yields false.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions
{
    public static class TeilstreckeExtensions
    {
        public static bool HatProbenahmeStelle(this Teilstrecke teilstrecke)
        {
            return teilstrecke.Bauteile.Any(b => b.HatProbenahmestelle());
        }
    }
}
