/*
 * Base for navigators that allow steps only onto connections whose medium the subclass lists in
 * BesuchbareMedien. The test is exact list membership, so Auto connections pass only when Auto is
 * listed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public abstract class NetworkNavigator : INetworkNavigator
    {
        public abstract Medium[] BesuchbareMedien { get; }

        public abstract bool IstSammelNetzwerkNavigator { get; }

        public virtual IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss)
        {
            return startAnschluss.AngeschlosseneAnschlüsse.Where(a => BesuchbareMedien.Contains(a.Medium));
        }

        /// <summary>
        /// Returns null when there is no other connection or its medium is not visitable. The
        /// filter treats that null as a section boundary.
        /// </summary>
        public virtual Anschluss TryNavigiereZuAnderenAnschlussVonEinbauteil(Anschluss anschluss)
        {
            var andererAnschluss = anschluss.TryGetAnderenAnschluss();
            return andererAnschluss != null && BesuchbareMedien.Contains(andererAnschluss.Medium)
                                      ? andererAnschluss
                                      : null;
        }
    }
}
