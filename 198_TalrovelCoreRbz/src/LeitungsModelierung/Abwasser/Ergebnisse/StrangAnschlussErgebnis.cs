/*
 * Records one optional strand path point per side connection. StrangAnschlussRenderPaths lists
 * those points across all results for IRenderPaths.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse
{
    public class StrangAnschlussErgebnis
    {
        public StrangAnschlussErgebnis(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }

        public CntPathPoint StrangPath { get; set; }

        public bool HasAnyResult()
        {
            return StrangPath != null;
        }
    }

    public class StrangAnschlussRenderPaths : IRenderPaths
    {
        public StrangAnschlussRenderPaths()
        {
            Ergebnisse = new List<StrangAnschlussErgebnis>();
        }

        public List<StrangAnschlussErgebnis> Ergebnisse { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            // Yields one entry per result, in Ergebnisse order, including null where StrangPath
            // was never set.
            return Ergebnisse.Select(r=> r.StrangPath).ToList();
        }

        public bool HasAnyResult()
        {
            // Tests the entry count of GetAllPaths, not each result's own HasAnyResult.
            return GetAllPaths().Any();
        }
    }
}
