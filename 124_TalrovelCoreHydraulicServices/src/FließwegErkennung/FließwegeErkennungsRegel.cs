/*
 * Turns a sorted set of Teilstrecken into GesamtFließwege: the injected
 * TeilstreckenKettenErkennungsRegel finds the feed and return chains, and each chain becomes one
 * GesamtFließweg, created through the virtual ErzeugeGesamtFließweg so subclasses can change how
 * they are built.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Text;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    /// <summary>
    /// Regel zur Erkennung von Fließwegen.
    /// </summary>
    public class FließwegeErkennungsRegel
    {
        public FließwegeErkennungsRegel(TeilstreckenKettenErkennungsRegel kettenErkennungsRegel)
        {
            _kettenErkennungsRegel = kettenErkennungsRegel;
        }

        private readonly TeilstreckenKettenErkennungsRegel _kettenErkennungsRegel;

        /// <summary>
        /// Ermittelt alle Fließwege (Vor- und Rücklauffließwege) aus einer geordneten Menge von Teilstrecken.
        /// </summary>
        public virtual IEnumerable<GesamtFließweg> ErkenneFließwege(IEnumerable<Teilstrecke> sortierteTeilstrecken)
        {
            // Materializing makes chain detection run at once, and enumerating the result again
            // does not run it again.
            return
                _kettenErkennungsRegel
                    .ErkenneVorUndRücklaufTeilstreckenKetten(sortierteTeilstrecken, true)
                    .Select(teilstreckenKette => ErzeugeGesamtFließweg(teilstreckenKette.Teilstrecken, null))
                    .ToArray(); // um Seiteneffekte zu erzeugen
        }


        /// <summary>
        /// ErkenneFließwege always passes a null suffix.
        /// </summary>
        public virtual GesamtFließweg ErzeugeGesamtFließweg(IEnumerable<Teilstrecke> teilstrecken, string suffix)
        {                        
            return new GesamtFließweg(teilstrecken, suffix);
        }
    }
}
