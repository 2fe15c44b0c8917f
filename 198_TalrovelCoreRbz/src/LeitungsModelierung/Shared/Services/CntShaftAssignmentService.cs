/*
 * Groups a room's pipe side connections into shafts and turns those shafts into wall-line render
 * paths. AssignShafts first pairs bottom connections with top ones and left with right. Where a
 * connection has no partner, it creates one on the opposite edge of the room's bounding box. The
 * resulting pairs are sorted along the wall and chained into shafts while neighbours stay within
 * the maximum pipe distance. AssignShafts stores the shafts on the room and keeps the converted
 * distances in fields. The TryGet…RenderPaths methods read those fields, so they must run after
 * AssignShafts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public class CntShaftAssignmentService
    {
        /// <summary>
        /// Both distances are stored in metres, converted by AssignShafts from the centimetre
        /// values it receives.
        /// </summary>
        private double _maxPipesDistanceInMeter;
        private double _shaftWallPipeDistanceInMeter;

        /// <summary>
        /// Maps a left layer to the one right layer it may pair with. It starts empty and nothing
        /// in this class adds to it.
        /// </summary>
        private readonly Dictionary<string, string> _acceptedHorizontalLayerMatrix = new Dictionary<string, string>();
        /// <summary>
        /// Maps a bottom layer to the single top layer it may pair with besides its own. The
        /// direction is one-way: a bottom on the value layer cannot pair with a top on the key
        /// layer.
        /// </summary>
        private readonly Dictionary<string, string> _acceptedVerticalLayerMatrix = new Dictionary<string, string>()
        {
            {"DEND_SW", "DEND_LT"},
            {"DEND_FT", "DEND_LT"}
        };

        /// <summary>
        /// Two connections pair vertically only if their X positions agree within
        /// CntBase.Tolerance.
        /// </summary>
        private bool CanVerticalConnectTo(CntSideConnection bottomSideConnection, CntSideConnection topSideConnection)
        {
            if (Math.Abs(bottomSideConnection.Position.X - topSideConnection.Position.X) > CntBase.Tolerance)
            {
                return false;
            }

            // On differing layers the matrix is consulted with the bottom layer as the key. Any
            // other combination of differing layers is rejected.
            if (bottomSideConnection.Layer != topSideConnection.Layer)
            {
                if (_acceptedVerticalLayerMatrix.TryGetValue(bottomSideConnection.Layer, out var acceptedLayer))
                {
                    if (topSideConnection.Layer == acceptedLayer)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires equal Y within tolerance. As written, only connections on the same layer return
        /// true, because both paths through the differing-layer branch end in false.
        /// </summary>
        private bool CanHorizontalConnectTo(CntSideConnection leftSideConnection, CntSideConnection rightSideConnection)
        {
            if (Math.Abs(leftSideConnection.Position.Y - rightSideConnection.Position.Y) > CntBase.Tolerance)
            {
                return false;
            }

            if (leftSideConnection.Layer != rightSideConnection.Layer)
            {
                if (_acceptedHorizontalLayerMatrix.TryGetValue(leftSideConnection.Layer, out var acceptedLayer))
                {
                    if (rightSideConnection.Layer == acceptedLayer)
                    {
                        return false;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parameters arrive in centimetres. This call overwrites the room's CntVerticalShafts and
        /// CntHorizontalShafts, and it sets the distance fields that later render calls depend on.
        /// </summary>
        public void AssignShafts(CntRoom cntRoom, double maxPipesDistanceInCm, double shaftWallPipeDistanceInCm)
        {
            // The distances are converted by a factor of 0.01, so 30 cm becomes 0.3 m.
            _maxPipesDistanceInMeter = maxPipesDistanceInCm * 0.01;
            _shaftWallPipeDistanceInMeter = shaftWallPipeDistanceInCm * 0.01;
            // Only side connections flagged as pipe connections take part. The other connections
            // get no shaft and no invented partner.
            var cntRoomCntBottomSideConnections = cntRoom.CntBottomSideConnections.Where(c => c.IsPipeConnection).ToList();
            var cntRoomCntTopSideConnections = cntRoom.CntTopSideConnections.Where(c => c.IsPipeConnection).ToList();
            var cntRoomCntLeftSideConnections = cntRoom.CntLeftSideConnections.Where(c => c.IsPipeConnection).ToList();
            var cntRoomCntRightSideConnections = cntRoom.CntRightSideConnections.Where(c => c.IsPipeConnection).ToList();

            // 1. CntVerticalShaftConnections suchen (Liste der unteren anschlüsse auf zu ändernden Layern mit den Obenanschlüssen)
            var verticalShaftConnections = CreateVerticalShaftConnections(cntRoomCntBottomSideConnections, cntRoomCntTopSideConnections, cntRoom.RoomBoundingBox);

            // 2. CntHorizontalShaftConnections suchen (Liste der Links anschlüssen auf zu ändernden layern mit den Rechtsanschlüssen)
            var horizontalShaftConnections = CreateHorizontalShaftConnections(cntRoomCntLeftSideConnections, cntRoomCntRightSideConnections, cntRoom.RoomBoundingBox);

            cntRoom.CntVerticalShafts = CreateVerticalShafts(verticalShaftConnections);
            cntRoom.CntHorizontalShafts = CreateHorizontalShafts(horizontalShaftConnections);
        }

        /// <summary>
        /// Walks the connections from left to right by the X of their first side connection and
        /// starts a new shaft whenever the gap to the previous connection reaches the limit.
        /// </summary>
        private List<CntShaft> CreateVerticalShafts(List<CntShaftConnection> verticalShaftConnections)
        {
            var resultShafts = new List<CntShaft>();

            // Sorting is required because grouping only compares each connection with its
            // immediate predecessor.
            var orderedConnections = verticalShaftConnections.OrderBy(v => v.CntSideConnection1.Position.X).ToArray();
            CntShaftConnection lastShaftConnection = null;
            CntShaft currentShaft = null;
            foreach (var currentShaftConnection in orderedConnections)
            {
                if (currentShaft == null)
                {
                    currentShaft = new CntShaft();
                    currentShaft.AddCntShaftConnection(currentShaftConnection);
                    lastShaftConnection = currentShaftConnection;
                    resultShafts.Add(currentShaft);
                }
                else
                {
                    // The gap is measured to the last connection added, not to the first of the
                    // shaft, so a long chain of close connections stays in one shaft. With a limit
                    // of 0.3 m, positions 1.0, 1.25 and 1.5 share a shaft, while 1.9 starts a new
                    // one because its gap is 0.4.
                    if (currentShaftConnection.CntSideConnection1.Position.X - lastShaftConnection.CntSideConnection1.Position.X < (_maxPipesDistanceInMeter + CntBase.Tolerance) )
                    {
                        currentShaft.AddCntShaftConnection(currentShaftConnection);
                        lastShaftConnection = currentShaftConnection;
                    }
                    else
                    {
                        currentShaft = new CntShaft();
                        currentShaft.AddCntShaftConnection(currentShaftConnection);
                        lastShaftConnection = currentShaftConnection;
                        resultShafts.Add(currentShaft);
                    }
                }
            }

            return resultShafts;
        }

        /// <summary>
        /// This works the same as CreateVerticalShafts, but it orders and measures gaps along Y.
        /// </summary>
        private List<CntShaft> CreateHorizontalShafts(List<CntShaftConnection> horizontalShaftConnections)
        {
            var resultShafts = new List<CntShaft>();

            var orderedConnections = horizontalShaftConnections.OrderBy(v => v.CntSideConnection1.Position.Y).ToArray();
            CntShaftConnection lastShaftConnection = null;
            CntShaft currentShaft = null;
            foreach (var currentShaftConnection in orderedConnections)
            {
                if (currentShaft == null)
                {
                    currentShaft = new CntShaft();
                    currentShaft.AddCntShaftConnection(currentShaftConnection);
                    lastShaftConnection = currentShaftConnection;
                    resultShafts.Add(currentShaft);
                }
                else
                {
                    if (currentShaftConnection.CntSideConnection1.Position.Y - lastShaftConnection.CntSideConnection1.Position.Y < (_maxPipesDistanceInMeter + CntBase.Tolerance))
                    {
                        currentShaft.AddCntShaftConnection(currentShaftConnection);
                        lastShaftConnection = currentShaftConnection;
                    }
                    else
                    {
                        currentShaft = new CntShaft();
                        currentShaft.AddCntShaftConnection(currentShaftConnection);
                        lastShaftConnection = currentShaftConnection;
                        resultShafts.Add(currentShaft);
                    }
                }
            }

            return resultShafts;
        }

        /// <summary>
        /// Returns one pair for each matched bottom–top combination, plus one invented pair for
        /// each unmatched bottom and each unmatched top connection.
        /// </summary>
        private List<CntShaftConnection> CreateVerticalShaftConnections(List<CntSideConnection> cntRoomCntBottomSideConnections, List<CntSideConnection> cntRoomCntTopSideConnections, CntBoundingBox cntRoomBoundingBox)
        {
            var verticalShaftConnections = new List<CntShaftConnection>();
            // Holds top connections that are already paired, so that a later bottom connection
            // does not pair with them again.
            var containsList = new HashSet<CntSideConnection>();
            // Records bottoms that found at least one partner. A bottom is not removed after a
            // match, so it can pair with several tops that are still free.
            var assignedBottomSideConnections = new HashSet<CntSideConnection>();
            foreach (var cntRoomCntBottomSideConnection in cntRoomCntBottomSideConnections)
            {
                foreach (var cntRoomCntTopSideConnection in cntRoomCntTopSideConnections)
                {
                    // A top that is already taken is skipped before the compatibility check.
                    if (containsList.Contains(cntRoomCntTopSideConnection))
                    {
                        continue;
                    }

                    if (!CanVerticalConnectTo(cntRoomCntBottomSideConnection, cntRoomCntTopSideConnection))
                    {
                        continue;
                    }
                    // The bottom connection is always passed first, and the shaft grouping sorts
                    // by this first side connection.
                    verticalShaftConnections.Add(new CntShaftConnection(cntRoomCntBottomSideConnection, cntRoomCntTopSideConnection, true));

                    // Normally the bottom is not in the set of taken tops, so the top is marked as
                    // taken. The guard only matters if the same object appears in both lists.
                    if (!containsList.Contains(cntRoomCntBottomSideConnection))
                    {
                        containsList.Add(cntRoomCntTopSideConnection);
                    }

                    if (!assignedBottomSideConnections.Contains(cntRoomCntBottomSideConnection))
                    {
                        assignedBottomSideConnections.Add(cntRoomCntBottomSideConnection);
                    }
                }
            }

            // A bottom with no match gets a new top connection straight above it on the room's
            // upper bounding-box edge. The new connection keeps the bottom's X, Z, layer and
            // HasThroughoutLine flag, and null is passed for the third argument.
            foreach (var cntRoomCntBottomSideConnection in cntRoomCntBottomSideConnections)
            {
                if (assignedBottomSideConnections.Contains(cntRoomCntBottomSideConnection))
                {
                    continue;
                }
                var newTopSideConnection = new CntSideConnection(new Point3d(cntRoomCntBottomSideConnection.Position.X, cntRoomBoundingBox.MaxYPos, cntRoomCntBottomSideConnection.Position.Z), cntRoomCntBottomSideConnection.Layer, null, cntRoomCntBottomSideConnection.HasThroughoutLine);

                verticalShaftConnections.Add(new CntShaftConnection(cntRoomCntBottomSideConnection, newTopSideConnection, true));
            }

            // Tops never paired get a mirrored invented bottom on the lower bounding-box edge.
            foreach (var cntRoomCntTopSideConnection in cntRoomCntTopSideConnections)
            {
                if (containsList.Contains(cntRoomCntTopSideConnection))
                {
                    continue;
                }

                var newBottomSideConnection = new CntSideConnection(new Point3d(cntRoomCntTopSideConnection.Position.X, cntRoomBoundingBox.MinYPos, cntRoomCntTopSideConnection.Position.Z), cntRoomCntTopSideConnection.Layer, null, cntRoomCntTopSideConnection.HasThroughoutLine);

                verticalShaftConnections.Add(new CntShaftConnection(newBottomSideConnection, cntRoomCntTopSideConnection, true));
            }

            return verticalShaftConnections;
        }

        /// <summary>
        /// Mirror of the vertical pairing: left connections pair with right ones on the same Y, and
        /// any connection without a partner gets an invented one at the opposite room edge.
        /// </summary>
        private List<CntShaftConnection> CreateHorizontalShaftConnections(List<CntSideConnection> cntRoomCntLeftSideConnections, List<CntSideConnection> cntRoomCntRightSideConnections, CntBoundingBox cntRoomBoundingBox)
        {
            var horizontalShaftConnections = new List<CntShaftConnection>();
            var containsList = new HashSet<CntSideConnection>();
            var assignedLeftSideConnections = new HashSet<CntSideConnection>();
            foreach (var cntRoomCntLeftSideConnection in cntRoomCntLeftSideConnections)
            {
                foreach (var cntRoomCntRightSideConnection in cntRoomCntRightSideConnections)
                {
                    if (containsList.Contains(cntRoomCntRightSideConnection))
                    {
                        continue;
                    }

                    if (!CanHorizontalConnectTo(cntRoomCntLeftSideConnection, cntRoomCntRightSideConnection))
                    {
                        continue;
                    }
                    horizontalShaftConnections.Add(new CntShaftConnection(cntRoomCntLeftSideConnection, cntRoomCntRightSideConnection, true));

                    // As in the vertical case, a matched right connection is marked as taken so
                    // later left connections skip it.
                    if (!containsList.Contains(cntRoomCntLeftSideConnection))
                    {
                        containsList.Add(cntRoomCntRightSideConnection);
                    }

                    if (!assignedLeftSideConnections.Contains(cntRoomCntLeftSideConnection))
                    {
                        assignedLeftSideConnections.Add(cntRoomCntLeftSideConnection);
                    }
                }
            }

            foreach (var cntRoomCntLeftSideConnection in cntRoomCntLeftSideConnections)
            {
                if (assignedLeftSideConnections.Contains(cntRoomCntLeftSideConnection))
                {
                    continue;
                }
                // An unmatched left connection gets a partner on the room's right edge (MaxXPos)
                // at the same Y and Z.
                var newRightSideConnection = new CntSideConnection(new Point3d(cntRoomBoundingBox.MaxXPos, cntRoomCntLeftSideConnection.Position.Y, cntRoomCntLeftSideConnection.Position.Z), cntRoomCntLeftSideConnection.Layer, null, cntRoomCntLeftSideConnection.HasThroughoutLine);

                horizontalShaftConnections.Add(new CntShaftConnection(cntRoomCntLeftSideConnection, newRightSideConnection, true));
            }

            foreach (var cntRoomCntTopSideConnection in cntRoomCntRightSideConnections)
            {
                if (containsList.Contains(cntRoomCntTopSideConnection))
                {
                    continue;
                }

                // An unmatched right connection gets a partner on the left edge (MinXPos). It is
                // always passed first, so grouping still orders by the left-side position.
                var newBottomSideConnection = new CntSideConnection(new Point3d(cntRoomBoundingBox.MinXPos, cntRoomCntTopSideConnection.Position.Y, cntRoomCntTopSideConnection.Position.Z), cntRoomCntTopSideConnection.Layer, null, cntRoomCntTopSideConnection.HasThroughoutLine);

                horizontalShaftConnections.Add(new CntShaftConnection(newBottomSideConnection, cntRoomCntTopSideConnection, true));
            }

            return horizontalShaftConnections;
        }

        /// <summary>
        /// Emits up to two full-height wall lines per vertical shaft, each spanning the room from
        /// MinYPos to MaxYPos at Z 0. It returns null when no line lies strictly inside the room.
        /// </summary>
        public IRenderPaths TryGetVerticalShaftsRenderPaths(CntBoundingBox roomBoundingBox, List<CntShaft> cntRoomCntVerticalShafts)
        {
            var paths = new List<CntPathPoint>();
            foreach (var cntVerticalShaft in cntRoomCntVerticalShafts)
            {
                // Offsets are kept together with flags because 0 is a valid X position and could
                // not mark "not found".
                var schachtXPositionLinks = false;
                double schachtXPositionLinksPlate = 0;

                var schachtXPositionrRechts = false;
                double schachtXPositionrRechtsPlate = 0;

                foreach (var cntVerticalShaftCntShaftConnection in cntVerticalShaft.CntShaftConnections)
                {
                    var cntBoundingBox = cntVerticalShaftCntShaftConnection.GetCntBoundingBox();

                    // For the left wall, only the first connection whose bounding box, shifted
                    // left by the wall distance, falls strictly inside the room's X range is used.
                    // Later connections do not move it.
                    if (!schachtXPositionLinks)
                    {
                        var posLinks = cntBoundingBox.MinXPos - _shaftWallPipeDistanceInMeter;
                        if (posLinks > roomBoundingBox.MinXPos && posLinks < roomBoundingBox.MaxXPos)
                        {
                            schachtXPositionLinksPlate = posLinks;
                            schachtXPositionLinks = true;
                        }
                    }

                    // The right wall is re-evaluated for every connection, so the last qualifying
                    // connection wins. With a room X range of 0 to 5, a wall distance of 0.1 and
                    // box maxima of 1.2 then 1.5, the line ends at 1.6.
                    var posRechts = cntBoundingBox.MaxXPos + _shaftWallPipeDistanceInMeter;
                    if (posRechts > roomBoundingBox.MinXPos && posRechts < roomBoundingBox.MaxXPos)
                    {
                        schachtXPositionrRechtsPlate = posRechts;
                        schachtXPositionrRechts = true;
                    }
                }

                // A line whose X lies within tolerance of any line already emitted, including one
                // from another shaft, is skipped so shared walls are drawn once.
                if (schachtXPositionLinks && paths.All(p => Math.Abs(p.Position.X - schachtXPositionLinksPlate) > CntBase.Tolerance))
                {
                    var links = new CntPathPoint(new Point3d(schachtXPositionLinksPlate, roomBoundingBox.MinYPos, 0), CntBase.SchachtLayer);
                    // Each path has two points, a start and a linked end point. ignoreEquals is
                    // false, passed explicitly.
                    links.NextPathPoint = links.LinkMovedTo(new Point3d(schachtXPositionLinksPlate, roomBoundingBox.MaxYPos, 0), ignoreEquals: false);
                    paths.Add(links);
                }

                if (schachtXPositionrRechts && paths.All(p => Math.Abs(p.Position.X - schachtXPositionrRechtsPlate) > CntBase.Tolerance))
                {
                    var rechts = new CntPathPoint(new Point3d(schachtXPositionrRechtsPlate, roomBoundingBox.MinYPos, 0), CntBase.SchachtLayer);
                    rechts.NextPathPoint = rechts.LinkMovedTo(new Point3d(schachtXPositionrRechtsPlate, roomBoundingBox.MaxYPos, 0), ignoreEquals: false);
                    paths.Add(rechts);
                }
            }

            if (!paths.Any())
            {
                return null;
            }

            return new ShaftRenderPaths(paths);
        }

        /// <summary>
        /// Horizontal shafts get only a lower wall line, spanning the room's full X range at the
        /// chosen Y.
        /// </summary>
        public IRenderPaths TryGetHorizontalShaftsRenderPaths(CntBoundingBox roomBoundingBox, List<CntShaft> cntRoomCntHorizontalShafts)
        {
            var paths = new List<CntPathPoint>();
            foreach (var cntHorizontalShaft in cntRoomCntHorizontalShafts)
            {
                // A nullable type marks "not found" here, and only the first connection whose
                // shifted minimum Y lies strictly inside the room sets it.
                double? schachtYPositionUnten = null;

                foreach (var cntVerticalShaftCntShaftConnection in cntHorizontalShaft.CntShaftConnections)
                {
                    var cntBoundingBox = cntVerticalShaftCntShaftConnection.GetCntBoundingBox();

                    if (!schachtYPositionUnten.HasValue)
                    {
                        var posUnten = cntBoundingBox.MinYPos - _shaftWallPipeDistanceInMeter;
                        if (posUnten > roomBoundingBox.MinYPos && posUnten < roomBoundingBox.MaxYPos)
                        {
                            schachtYPositionUnten = posUnten;
                        }
                    }
                }

                // Lines within tolerance in Y of an existing line are dropped. As in the vertical
                // method, the result is null when nothing was emitted.
                if (schachtYPositionUnten.HasValue && paths.All(p => Math.Abs(p.Position.Y - schachtYPositionUnten.Value) > CntBase.Tolerance))
                {
                    var unten = new CntPathPoint(new Point3d(roomBoundingBox.MinXPos, schachtYPositionUnten.Value, 0), CntBase.SchachtLayer);
                    unten.NextPathPoint = unten.LinkMovedTo(new Point3d(roomBoundingBox.MaxXPos, schachtYPositionUnten.Value, 0), ignoreEquals: false);
                    paths.Add(unten);
                }
            }

            if (!paths.Any())
            {
                return null;
            }

            return new ShaftRenderPaths(paths);
        }
    }
}
