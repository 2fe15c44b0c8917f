/*
 * Sorts flow paths by total length with the longest first. All section lengths and path sums are
 * computed once in the constructor, because each section's Länge is costly, and Compare only reads
 * the cached sums.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    public class FließwegNachLängeComparer<TFließweg> : IComparer<TFließweg>
        where TFließweg : IFließweg
    {
        private readonly IDictionary<TFließweg, Länge> _fließwegLängen;

        public FließwegNachLängeComparer(IList<TFließweg> fließwege)
        {
            //Längen extra cachen... das Rechnen dauert sonst extrem lange durch die Rekursion! 
            var teilstreckenLängen = fließwege
                .SelectMany(fw => fw.Teilstrecken)
                .Distinct()
                .ToDictionary(ts => ts, ts => ts.Länge);

            // Throws if the list holds the same flow path twice, and Compare throws
            // KeyNotFoundException for any path not passed in here.
            _fließwegLängen = fließwege
                .ToDictionary(fw => fw, fw => fw.Teilstrecken.Sum(ts => teilstreckenLängen[ts]));
        }
        public int Compare(TFließweg fließweg1, TFließweg fließweg2)
        {
            // Arguments are swapped on purpose, giving descending order.
            return _fließwegLängen[fließweg2].InMeter.CompareTo(_fließwegLängen[fließweg1].InMeter);
        }
    }
}
