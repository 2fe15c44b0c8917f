using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Model
{
    public partial class TeilstreckenModell
    {
        /// <summary>
        /// Numbers the flow paths one-based in the given order, then the sections in the order the paths reach
        /// them, followed by the sections on no path (fixed section numbers stay, as in UpdateTeilstreckenNummern).
        /// Written from the drinking-water result (079), which replaces its sections with the set returned here.
        /// </summary>
        public static IEnumerable<Teilstrecke> UpdateFließwegUndTeilstreckenNummern(IEnumerable<BasisFließweg> fließwege, IEnumerable<Teilstrecke> teilstrecken)
        {
            var nummer = 0;
            var geordnet = new List<Teilstrecke>();
            foreach (var fließweg in fließwege)
            {
                fließweg.LaufendeNummer = ++nummer;
                geordnet.AddRange(fließweg.Teilstrecken);
            }

            var alle = geordnet.Concat(teilstrecken).Distinct().ToArray();
            UpdateTeilstreckenNummern(alle);
            return alle;
        }
    }
}
