/*
 * Builds two fitting paths per shaft for the Lorrivan variant and then turns their stop points
 * into a strand chain of flow-divider symbols. CreateAusfädelungsConnectionPaths routes an upper
 * and a lower start point out horizontally to the inner or outer X position, through a fitting
 * series with meter and shutoff from the PWC config, vertically to one of the two Ausfädelungs Y
 * positions and across to the strand X, where the point is flagged as a stop.
 * TryGetSchachtAusfädelungsErgebnisse reads the flagged last points of those chains, orders them
 * by Y and hangs symbols on a chain that starts at the strand pipe's bottom or top connection.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public abstract class SchachtLorrivanStrategy : SchachtRingStrategy
    {
        protected override double AbsperrAnschlussTopYPosition => 1.55;

        protected override List<CntPathPoint> CreateAusfädelungsConnectionPaths(SideParameter sideParameter, CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            List<CntPathPoint> ausfädelungsConnectionPaths = new List<CntPathPoint>();

            // Each of the two paths takes a different one of these X positions.
            double innerXPosition = sideParameter.GetInnerAusfädelungsXPosition();
            double outerXPosition = sideParameter.GetOuterAusfädelungsXPosition();

            CntPathPoint startPoint1 = new CntPathPoint(sideParameter.GetUpperPointSide1(), PipeLayer);

            CntPathPoint fromPathPoint;
            CntPathPoint fromPathPoint2;
            CntPathPoint startPoint2 = new CntPathPoint(sideParameter.GetLowerPointSide1(), PipeLayer);
            CntPathPoint toPathPoint1;
            CntPathPoint toPathPoint2;
            // With components on both sides, the lower points of side 1 and side 2 are joined by
            // one segment, and the second path starts from the upper point of side 2. Direction
            // Left gives side 1 the outer and side 2 the inner X position; any other direction
            // swaps them.
            if (sideParameter.HasComponentsOnBothSides)
            {
                startPoint2.LinkMovedTo(sideParameter.GetLowerPointSide2());

                CntPathPoint startPoint3 = new CntPathPoint(sideParameter.GetUpperPointSide2(), PipeLayer);
                if (sideParameter.AusfädelungsDirection == CntDirection.Left)
                {
                    fromPathPoint = startPoint1.LinkHorizontalMovedTo(outerXPosition);
                    fromPathPoint2 = startPoint3.LinkHorizontalMovedTo(innerXPosition);
                }
                else
                {
                    fromPathPoint = startPoint1.LinkHorizontalMovedTo(innerXPosition);
                    fromPathPoint2 = startPoint3.LinkHorizontalMovedTo(outerXPosition);
                }
                // startPoint3's chain is added ahead of startPoint1's and startPoint2's.
                ausfädelungsConnectionPaths.Add(startPoint3);
            }
            else
            {
                // With one side only, the upper point takes the outer X and the lower point takes
                // the inner X.
                fromPathPoint = startPoint1.LinkHorizontalMovedTo(outerXPosition);
                fromPathPoint2 = startPoint2.LinkHorizontalMovedTo(innerXPosition);
            }

            // The first path ends at Ausfädelungs Y position 2 and the second at Y position 1, so
            // their stop points sit at different heights.
            toPathPoint1 = CreateArmaturenReihenschaltung(fromPathPoint, roomBoundingBox,
                                PipeLayer,
                                rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                                rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung);
            // Links fromPathPoint straight to the point returned by the fitting series.
            fromPathPoint.NextPathPoint = toPathPoint1;
            CntPathPoint prevPathPoint1 = toPathPoint1.LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition2);
            CntPathPoint stopPoint1 = prevPathPoint1.LinkHorizontalMovedTo(sideParameter.StrangXPosition);
            stopPoint1.IsStopPoint = true;
            stopPoint1.Direction = TryGetHorizontalDirection(stopPoint1.Position, prevPathPoint1.Position);

            ausfädelungsConnectionPaths.Add(startPoint1);

            toPathPoint2 = CreateArmaturenReihenschaltung(fromPathPoint2, roomBoundingBox,
                                PipeLayer,
                                rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                                rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung);
            fromPathPoint2.NextPathPoint = toPathPoint2;
            CntPathPoint prevPathPoint2 = toPathPoint2.LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition1);
            CntPathPoint stopPoint2 = prevPathPoint2.LinkHorizontalMovedTo(sideParameter.StrangXPosition);
            stopPoint2.IsStopPoint = true;
            stopPoint2.Direction = TryGetHorizontalDirection(stopPoint2.Position, prevPathPoint2.Position);

            // In the both-sides case, startPoint2's chain is only the lower connector, and this
            // code does not flag its end as a stop, so it adds no position in the result step.
            ausfädelungsConnectionPaths.Add(startPoint2);

            return ausfädelungsConnectionPaths;
        }

        protected override List<SchachtAusfädelungsErgebnis> TryGetSchachtAusfädelungsErgebnisse(List<CntPathPoint> ausfädelungsConnectionPaths, StrangPipeInfo currentStrangPipeInfo, StrangPipeInfo[] twPipeInfos, bool hasBeschriftungsSymbole)
        {
            // Only the last point of each chain counts, and only if it was flagged as a stop
            // point.
            IEnumerable<CntPathPoint> stopPoints = ausfädelungsConnectionPaths
                                                    .Select(a => a.GetLastPathPoint())
                                                    .Where(p => p.IsStopPoint);

            SchachtAusfädelungsErgebnis schachtAusfädelungsErgebnis = new SchachtAusfädelungsErgebnis(currentStrangPipeInfo.Layer)
            {
                AnbindungsDirection = CntDirection.Horizontal
            };

            CntPathPoint stopPoint = null;
            // A bottom connection takes precedence when both connections exist.
            if (currentStrangPipeInfo.BottomConnection != null)
            {
                Point3d[] positions = stopPoints.Select(p => p.Position).OrderBy(p => p.Y).ToArray();

                stopPoint = new CntPathPoint(currentStrangPipeInfo.BottomConnection.Position, currentStrangPipeInfo.Layer);
                CntPathPoint lastPathPoint = stopPoint;

                // The index steps by two, so only positions 0, 2, 4 and so on get a symbol. With
                // stop points at Y 1, 2, 3 and 4, only Y 1 and Y 3 are used.
                for (int i = 0; i < positions.Length; i++, i++)
                {
                    // A TS_OBEN label symbol is inserted once, before the first flow divider,
                    // above the bottom connection.
                    if (i == 0 & hasBeschriftungsSymbole)
                    {
                        Point3d position0 = currentStrangPipeInfo.BottomConnection.Position;
                        Point3d beschriftungPoint0 = new Point3d(position0.X, position0.Y + BeschriftungsDistance, position0.Z);
                        Point3d beschriftungPoint1 = new Point3d(position0.X, position0.Y + BeschriftungsDistance + BeschriftungsPipeLength, position0.Z);
                        CntPathSymbol beschriftungPathSymbol = new CntPathSymbol(beschriftungPoint0, beschriftungPoint0, beschriftungPoint1,
                            "TS_OBEN", currentStrangPipeInfo.Layer, currentStrangPipeInfo.Layer, 90d);
                        lastPathPoint.NextPathPoint = beschriftungPathSymbol;
                        lastPathPoint = beschriftungPathSymbol;
                    }

                    Point3d position = positions[i];
                    // The symbol spans Y-0.1 to Y+0.2 at Z 0. A stop at Y 3.0 gives a symbol from
                    // 2.9 to 3.2.
                    Point3d point0 = new Point3d(position.X, position.Y + 0.2, 0d);
                    Point3d point1 = point0;
                    Point3d point2 = new Point3d(position.X, position.Y - 0.1, 0d);

                    // Without a top connection, the end point is overwritten on every pass, so the
                    // highest position used wins.
                    if (currentStrangPipeInfo.TopConnection == null)
                    {
                        schachtAusfädelungsErgebnis.VersorgungsEndPoint = point0;
                        schachtAusfädelungsErgebnis.IsArmaturenEndPoint = true;
                    }

                    CntPathSymbol strömungsteiler = new CntPathSymbol(point2, point1, point0,
                        "STROEMUNGSTEILER",
                        PipeLayer, "DEND_OBJ_TW", 90d);
                    lastPathPoint.NextPathPoint = strömungsteiler;
                    lastPathPoint = strömungsteiler;
                }

                // The chain continues from the last symbol to the top connection, and the result
                // is told to skip the circulation merge.
                if (currentStrangPipeInfo.TopConnection != null)
                {
                    schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung = true;
                    lastPathPoint.LinkMovedTo(currentStrangPipeInfo.TopConnection.Position);
                }
            }
            else if (currentStrangPipeInfo.TopConnection != null)
            {
                // With only a top connection, the positions are ordered downward from the top.
                Point3d[] positions = stopPoints.Select(p => p.Position).OrderByDescending(p => p.Y).ToArray();

                stopPoint = new CntPathPoint(currentStrangPipeInfo.TopConnection.Position, currentStrangPipeInfo.Layer);
                CntPathPoint lastPathPoint = stopPoint;

                for (int i = 0; i < positions.Length; i++, i++)
                {
                    Point3d position = positions[i];
                    Point3d point0 = new Point3d(position.X, position.Y + 0.1, 0d);
                    Point3d point1 = point0;
                    // Here the symbol spans Y+0.1 down to Y-0.2. A stop at Y 3.0 gives 3.1 to 2.8.
                    Point3d point2 = new Point3d(position.X, position.Y - 0.2, 0d);

                    // The end point is overwritten on every pass, so the lowest position used ends
                    // up as the end point.
                    schachtAusfädelungsErgebnis.VersorgungsEndPoint = point2;
                    schachtAusfädelungsErgebnis.IsArmaturenEndPoint = true;

                    CntPathSymbol absperrung = new CntPathSymbol(point0, point1, point2,
                        "STROEMUNGSTEILER",
                        PipeLayer, "DEND_OBJ_TW", 90d);
                    lastPathPoint.NextPathPoint = absperrung;
                    lastPathPoint = absperrung;
                }
            }
            else
            {
                // If the strand pipe has neither connection, there is no result and nothing is
                // flagged as connected.
                return null;
            }

            if (currentStrangPipeInfo.BottomConnection != null)
            {
                currentStrangPipeInfo.BottomConnection.IsConnected = true;
            }
            if (currentStrangPipeInfo.TopConnection != null)
            {
                currentStrangPipeInfo.TopConnection.IsConnected = true;
            }

            // Path is the chain head at the connection point. With no stop positions, it holds
            // only that point (plus the top link in the bottom branch), and the end point stays
            // unset.
            schachtAusfädelungsErgebnis.Path = stopPoint;

            return new List<SchachtAusfädelungsErgebnis>() { schachtAusfädelungsErgebnis };
        }
    }
}
