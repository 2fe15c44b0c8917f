/*
 * Returns a flow path's sections in flow direction: for a collecting medium the stored order is
 * reversed, otherwise it is kept.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public static class AbwasserFließwegExtensions
    {
        /// <summary>
        /// Sortiert die Teilstrecken in Reihenfolge der Fließrichtung.
        /// Im Abwasserbereich richtet sich diese normalerweise gegen die Reihenfolge in der
        /// Datenstruktur, die sich an die Lastrichtung bzw. Verzweigungsrichtung der Fließwege
        /// wendet.
        /// </summary>
        public static IEnumerable<AbwasserTeilstrecke> TeilstreckenInFließrichtung(this IAbwasserFließweg abwasserFließweg)
        {
            // Example: sections stored A, B, C come back as C, B, A when IstAbwasserSammelMedium
            // is true, and as A, B, C otherwise.
            return abwasserFließweg.Medium.IstAbwasserSammelMedium()
                ? abwasserFließweg.Teilstrecken.Reverse()
                : abwasserFließweg.Teilstrecken;
        }
    }
}
