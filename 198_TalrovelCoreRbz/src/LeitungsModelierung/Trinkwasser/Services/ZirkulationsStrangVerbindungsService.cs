/*
 * Connects the end of each Schacht supply run to the nearest free circulation side connection of
 * the room, collecting the extra path points in one result object. For each Schacht result the
 * supply layer is mapped to its circulation layer and the closest single-sided side connection on
 * a suitable wall is picked. A two-leg path is then drawn, either for an Armaturen end point or
 * for a plain one. The result lives in a field that each call replaces, and the private helpers
 * write into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{
    internal class ZirkulationsStrangVerbindungsService
    {
        private ZirkulationsStrangVerbindungsServiceErgebnis _zirkulationsStrangVerbindungsServiceErgebnis;

        public ZirkulationsStrangVerbindungsServiceErgebnis TryGetSchachtZirkulationsZusammenführungsErgebnis(CntRoom cntRoom, List<SchachtAusfädelungsErgebnis> schachtAusfädelungsErgebnisse)
        {
            this._zirkulationsStrangVerbindungsServiceErgebnis = new ZirkulationsStrangVerbindungsServiceErgebnis();
            foreach (var schachtAusfädelungsErgebnis in schachtAusfädelungsErgebnisse)
            {
                // Results flagged to ignore the merge, or lacking an Anbindung direction, produce
                // no path.
                if (schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung) continue;

                if (!schachtAusfädelungsErgebnis.AnbindungsDirection.HasValue) continue;
                var anbindungsDirection = schachtAusfädelungsErgebnis.AnbindungsDirection.Value;
                var versorgungsEndPoint = schachtAusfädelungsErgebnis.VersorgungsEndPoint;
                var versorgungsLayer = schachtAusfädelungsErgebnis.PipeLayer;

                var zirkulationsSideConnection = this.TryGetNearestZirkulationsSideConnection(cntRoom, versorgungsLayer, anbindungsDirection, versorgungsEndPoint);
                // The nearest connection is chosen before IsConnected is checked, so an already
                // connected nearest one skips this result instead of falling back to the next
                // nearest.
                if (zirkulationsSideConnection != null && !zirkulationsSideConnection.IsConnected)
                {
                    if (schachtAusfädelungsErgebnis.IsArmaturenEndPoint)
                        this.TryAddLorrivanZirkulationsZusammenführungsErgebnis(zirkulationsSideConnection, anbindungsDirection, versorgungsEndPoint, versorgungsLayer);
                    else
                    {
                        this.TryAddNonLorrivanZirkulationsZusammenführungsErgebnis(zirkulationsSideConnection, anbindungsDirection, versorgungsEndPoint);
                    }
                }
            }

            return this._zirkulationsStrangVerbindungsServiceErgebnis;
        }

        private void TryAddLorrivanZirkulationsZusammenführungsErgebnis(CntSideConnection zirkulationsideConnection, CntDirection anbindungDirection, Point3d versorgungsEndPoint, string versorgungslayer)
        {
            // Only Horizontal and Vertical draw here, and any other direction adds nothing. This
            // branch does not set IsConnected, so the side connection stays available to later
            // Schacht results.
            switch (anbindungDirection)
            {
                case CntDirection.Horizontal: 
                    // The first point uses the circulation layer and links to a point at the end
                    // point's Y. The second starts at that point's position on the supply layer
                    // and links to the end point, so the layer changes there.
                    var p = new CntPathPoint(zirkulationsideConnection.Position, zirkulationsideConnection.Layer);
                    var pm = p.LinkVerticalMovedTo(versorgungsEndPoint.Y);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(p);
                    var pm2 = new CntPathPoint(pm.Position, versorgungslayer);
                    pm2.LinkMovedTo(versorgungsEndPoint);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(pm2);
                    return;
                case CntDirection.Vertical:
                    var p2 = new CntPathPoint(zirkulationsideConnection.Position, zirkulationsideConnection.Layer);
                    var pm3 = p2.LinkHorizontalMovedTo(versorgungsEndPoint.X);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(p2);
                    var pm4 = new CntPathPoint(pm3.Position, versorgungslayer);
                    pm4.LinkMovedTo(versorgungsEndPoint);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(pm4);
                    return;
            }
        }
        private void TryAddNonLorrivanZirkulationsZusammenführungsErgebnis(CntSideConnection zirkulationsideConnection, CntDirection anbindungDirection, Point3d versorgungsEndPoint)
        {
            // Marked before any path is built, so Up or Horizontal still use up the side
            // connection even though they match no case below and add no path.
            zirkulationsideConnection.IsConnected = true;
            var p = new CntPathPoint(zirkulationsideConnection.Position, zirkulationsideConnection.Layer);
            p.LinkMovedTo(versorgungsEndPoint);
            switch (anbindungDirection)
            {
                case CntDirection.Right:
                    var m1 = p.LinkVerticalMovedTo(versorgungsEndPoint.Y);
                    // The horizontal leg is added only when p's X is smaller than the end point's;
                    // for example, p at X 2 with the end point at X 4 gets it, while an end point
                    // at X 1 does not.
                    if (p.Position.X < versorgungsEndPoint.X)
                        m1.LinkHorizontalMovedTo(versorgungsEndPoint.X);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(p);
                    break;
                case CntDirection.Left:
                    var m2 = p.LinkVerticalMovedTo(versorgungsEndPoint.Y);
                    if (p.Position.X > versorgungsEndPoint.X)
                        m2.LinkHorizontalMovedTo(versorgungsEndPoint.X);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(p);
                    break;
                case CntDirection.Down:
                // Down and Vertical share one branch, and the vertical leg is added only when p's
                // Y is greater than the end point's.
                case CntDirection.Vertical:
                    var m4 = p.LinkHorizontalMovedTo(versorgungsEndPoint.X);
                    if (p.Position.Y > versorgungsEndPoint.Y)
                        m4.LinkVerticalMovedTo(versorgungsEndPoint.Y);
                    this._zirkulationsStrangVerbindungsServiceErgebnis.Paths.Add(p);
                    break;
            }
        }

        private CntSideConnection? TryGetNearestZirkulationsSideConnection(CntRoom cntRoom, string versorgungsLayer, 
            CntDirection zirkulationsAnbindeDirection, Point3d zirkulationsAnbindePosition)
        {
            var zirkulationsLayer = this.TryGetZirkulationsLayerFromVersorgungsLayer(versorgungsLayer);
            // Vertical directions search the left and right wall connections and rank them by Y
            // distance, while horizontal directions search the bottom and top walls and rank by X
            // distance.
            if (zirkulationsAnbindeDirection == CntDirection.Down || zirkulationsAnbindeDirection == CntDirection.Up || zirkulationsAnbindeDirection == CntDirection.Vertical)
            {
                var zirkulationsSideConnections = cntRoom.CntLeftSideConnections
                    .Concat(cntRoom.CntRightSideConnections)
                    .Where(s => s.IsDoubleSided != null && s.Layer == zirkulationsLayer && s.IsDoubleSided == false)
                    .ToArray();

                if (!zirkulationsSideConnections.Any()) return null;

                // OrderBy is stable, so on equal distance a left wall connection is taken before a
                // right one.
                var sideConnection = zirkulationsSideConnections
                    .OrderBy(s => Math.Abs(s.Position.Y - zirkulationsAnbindePosition.Y))
                    .First();

                return sideConnection;
            }

            if (zirkulationsAnbindeDirection == CntDirection.Left || zirkulationsAnbindeDirection == CntDirection.Right || zirkulationsAnbindeDirection == CntDirection.Horizontal)
            {
                var zirkulationsSideConnections = cntRoom.CntBottomSideConnections
                    .Concat(cntRoom.CntTopSideConnections)
                    .Where(s => s.IsDoubleSided != null && s.Layer == zirkulationsLayer && s.IsDoubleSided == false)
                    .ToArray();

                if (!zirkulationsSideConnections.Any()) return null;

                // On ties, bottom wall connections win over top ones, following the Concat order.
                var sideConnection = zirkulationsSideConnections
                    .OrderBy(s => Math.Abs(s.Position.X - zirkulationsAnbindePosition.X))
                    .First();

                return sideConnection;
            }

            // Reached for directions outside both groups, which never get a side connection.
            return null; 
        }

        private string? TryGetZirkulationsLayerFromVersorgungsLayer(string versorgungsLayer)
        {
            switch (versorgungsLayer)
            {
                // Only these two supply layers have a circulation counterpart. Any other layer
                // returns null, and the filter then matches only side connections whose Layer is
                // null.
                case "DEND_TWW": return "DEND_TWZ";
                case "DEND_TW": return "DEND_TWC";
            }

            return null;
        }
    }
}
