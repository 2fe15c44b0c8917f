/*
 * Keeps a DirekteNebenlüftungPath point for each side connection. StrangVerbindungsRenderPaths
 * exposes the points of all results as one list.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse
{
    public class StrangVerbindungsErgebnis
    {
        public StrangVerbindungsErgebnis(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }

        /// <summary>
        /// Left null by the constructor; only a caller sets it.
        /// </summary>
        public CntPathPoint DirekteNebenlüftungPath { get; set; }
    }

    public class StrangVerbindungsRenderPaths : IRenderPaths
    {
        public StrangVerbindungsRenderPaths()
        {
            Ergebnisse = new List<StrangVerbindungsErgebnis>();
        }

        public List<StrangVerbindungsErgebnis> Ergebnisse { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            // Maps each result to its point in Ergebnisse order without a null check, so unset
            // points appear as null entries.
            return Ergebnisse.Select(r => r.DirekteNebenlüftungPath).ToList();
        }
    }
}
