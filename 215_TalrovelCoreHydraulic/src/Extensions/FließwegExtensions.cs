/*
 * Checks whether two flow paths consist of the same sections, meaning equal count and the same
 * section ID at each position, so the order of sections matters.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;


namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class FließwegExtensions
    {
        public static bool SindFließwegTeilstreckenIdsGleich(this IFließweg fließweg, IFließweg other)
        {
            var teilstrecken = fließweg.Teilstrecken.ToArray();
            var anderreTeilstrecken = other.Teilstrecken.ToArray();
            var anzahlTs = teilstrecken.Length;
            if (anzahlTs != anderreTeilstrecken.Length)
            {
                return false;
            }

            // Comparison runs from the last section backwards, and two empty flow paths count as
            // equal.
            for (var i = anzahlTs - 1; i >= 0; i--)
            {
                if (teilstrecken[i].TeilstreckenId != anderreTeilstrecken[i].TeilstreckenId)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
