/*
 * Picks the start and end points for a connecting run between two floor pipe points of a ring
 * system, using their heights and the supply direction of this strategy's layer.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public abstract class DeckeRingStrategy : DeckeAusfädelungsStrategy
    {
        protected CntPathPoint[] GetStockwerkConnectionPaths(
            List<CntPathPoint> einzelanschlussPathts,
            CntPathPoint stockwerksleitungsStartPoint,
            CntPathPoint stockwerksleitungsEndPoint, RbzConfig rbzConfig)
        {
            CntPathPoint nextStockwerksPipePoint;
            CntPathPoint lastStockwerksPipePoint;
            // The higher point becomes the next point and the lower one the last; with equal Y,
            // the end point is treated as the next point.
            if (stockwerksleitungsStartPoint.Position.Y > stockwerksleitungsEndPoint.Position.Y)
            {
                nextStockwerksPipePoint = stockwerksleitungsStartPoint;
                lastStockwerksPipePoint = stockwerksleitungsEndPoint;
            }
            else
            {
                nextStockwerksPipePoint = stockwerksleitungsEndPoint;
                lastStockwerksPipePoint = stockwerksleitungsStartPoint;
            }

            CntPathPoint startUflPathPoint = null;
            CntPathPoint endUflPathPoint = null;
            // Supply from the left starts at the lower point and ends at the higher one, and
            // supply from the right reverses this. For example, points at Y 1.0 and 2.0 start at
            // 1.0 when supplied from the left.
            switch (GetVersorgungsrichtung(this.PipeLayer, rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung))
            {
                case CntDirection.Left:
                    startUflPathPoint = new CntPathPoint(lastStockwerksPipePoint.Position, PipeLayer, null, null);
                    endUflPathPoint = new CntPathPoint(nextStockwerksPipePoint.Position, PipeLayer, null, null);
                    break;
                case CntDirection.Right:
                    startUflPathPoint = new CntPathPoint(nextStockwerksPipePoint.Position, PipeLayer, null, null);
                    endUflPathPoint = new CntPathPoint(lastStockwerksPipePoint.Position, PipeLayer, null, null);
                    break;
            }
            // GetVersorgungsrichtung returns only Left or Right or throws, so both entries are
            // always set here.
            return new[] { startUflPathPoint, endUflPathPoint };
        }
    }
}
