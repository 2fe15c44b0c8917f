/*
 * Builds the connection paths for a direct shaft variant and fixes AbsperrAnschlussTopYPosition at
 * 1.55. Side 1 runs horizontally to the first Ausfädelungs X position, then through a fitting
 * series whose meter and shutoff come from the config, vertically to the first Ausfädelungs Y
 * position and horizontally to the strand X, where it ends in a flagged stop point.
 */
using System.Collections.Generic;

using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public abstract class SchachtDirektStrategy : SchachtAusfädelungsStrategy
    {
        protected override double AbsperrAnschlussTopYPosition => 1.55;

        protected override List<CntPathPoint> CreateAusfädelungsConnectionPaths(SideParameter sideParameter, CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            List<CntPathPoint> ausfädelungsConnectionPaths = new List<CntPathPoint>();

            CntPathPoint startPoint = new CntPathPoint(sideParameter.EndPointSide1, PipeLayer);
            CntPathPoint fromPathPoint = startPoint.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition1);

            Absperrung absperrung = GetAbsperrung(rbzConfig);
            bool hasZähler = HasZähler(rbzConfig);
            CntPathPoint toPathPoint = CreateArmaturenReihenschaltung(fromPathPoint, roomBoundingBox, PipeLayer, hasZähler, absperrung)
                                        .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition1);

            CntPathPoint stopPoint = toPathPoint.LinkHorizontalMovedTo(sideParameter.StrangXPosition);
            stopPoint.IsStopPoint = true;
            // The direction is derived from where the stop point lies relative to the point before
            // it.
            stopPoint.Direction = TryGetHorizontalDirection(stopPoint.Position, toPathPoint.Position);

            ausfädelungsConnectionPaths.Add(startPoint);

            // Side 2 only gets a horizontal stub to the same X position, with no fittings and no
            // stop point.
            if (sideParameter.HasComponentsOnBothSides)
            {
                CntPathPoint startPoint2 = new CntPathPoint(sideParameter.EndPointSide2.Value, PipeLayer);
                startPoint2.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition1);
                ausfädelungsConnectionPaths.Add(startPoint2);
            }

            return ausfädelungsConnectionPaths;
        }
    }
}
