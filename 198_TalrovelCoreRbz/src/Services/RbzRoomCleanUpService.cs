/*
 * Removes or shortens a room's lines and built-in components on the given cleanup layers, both in
 * the CAD drawing and in the RbzRoom model. CleanUpRoom walks the room's lines and erases whole
 * lines by type, or passes crossing lines to TrimToOuter, then removes matching components.
 * Removals from the room are held back until each loop has finished. All drawing changes go
 * through the IDrawing given at construction. The private helpers draw debug geometry or add lines
 * that join opposite direction points.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Rbz.RbzComponents;
using Talrovel.Core.Rbz.RbzInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.Services
{
    public class RbzRoomCleanUpService
    {
        readonly IDrawing _cadDocument;
        public RbzRoomCleanUpService(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
        }

        /// <summary>
        /// Draws each line's intersection direction points before the line itself, then every
        /// component of the room, into the held drawing.
        /// </summary>
        private void DebugVisualizeRoom(Rbz.RbzComponents.RbzRoom rbzRoom)
        {
            foreach (var rbzLine in rbzRoom.RbzLines)
            {
                foreach (var rbzPointDirection in rbzLine.IntersectionDirectionPoints)
                {
                    rbzPointDirection.DebugVisualize(_cadDocument);
                }
                rbzLine.DebugVisualize(_cadDocument);
            }
            foreach (var rbzComponent in rbzRoom.RbzComponents)
            {
                rbzComponent.DebugVisualize(_cadDocument);
            }

        }

        /// <summary>
        /// Lines without a CAD line or on other layers are left as they are, so layersToCleanup
        /// sets the whole scope; an empty array changes no lines or components.
        /// </summary>
        public void CleanUpRoom(RbzComponents.RbzRoom rbzRoom, string[] layersToCleanup)
        {
            var rbzLinesToRemove = new List<RbzLine>();
            foreach (var rbzLine in rbzRoom.RbzLines)
            {
                if (rbzLine.CadLine == null)
                    continue;
                if (!layersToCleanup.Contains(rbzLine.CadLine.LayerID))
                    continue;
                // InsideOrOutside and BothOn lines are erased outright, Crossing lines are kept
                // but shortened, and any other line type is left alone.
                if (rbzLine.RbzLineType == RbzLineType.InsideOrOutside || rbzLine.RbzLineType == RbzLineType.BothOn)
                {
                    _cadDocument.CadObjects.Erase(rbzLine.CadLine);
                    // Collected here rather than removed, so RbzLines is not changed while it is
                    // being enumerated; the removal happens in the loop below.
                    rbzLinesToRemove.Add(rbzLine);
                }
                else if (rbzLine.RbzLineType == RbzLineType.Crossing)
                {
                    TrimToOuter(rbzLine);
                }
            }
            foreach (var rbzLine in rbzLinesToRemove)
            {
                rbzRoom.RemoveRbzLine(rbzLine);
            }
            // Built-in components whose pipe-network entity lies on a cleanup layer are first
            // removed from the drawing, then dropped from the room's list in one RemoveAll pass
            // that looks each one up in this set.
            HashSet<RbzComponent> componentsToRemove = [];
            foreach (var rbzComponent in rbzRoom.RbzComponents)
            {
                if (rbzComponent.IsBuildInBauteil && layersToCleanup.Contains(rbzComponent.RohrnetzEntity.Layer))
                {
                    rbzComponent.RemoveFromDrawing(_cadDocument);
                    componentsToRemove.Add(rbzComponent);
                }
            }
            rbzRoom.RbzComponents.RemoveAll(b => componentsToRemove.Contains(b));
        }

        /// <summary>
        /// Acts only when the line has exactly one intersection direction point and that point has
        /// a direction; otherwise the line is unchanged. The line is rebuilt from that point to the
        /// point plus OutDirection, so its new length is the length of that vector, e.g. point
        /// (4,0) with OutDirection (0,3) gives the line (4,0) to (4,3).
        /// </summary>
        public void TrimToOuter(RbzLine line)
        {
            if (line.IntersectionDirectionPoints.Count() == 1)
            {
                var point = line.IntersectionDirectionPoints.First();
                if (point.HasDirection)
                {
                    line.CadLine.StartPoint = point.Point;
                    line.CadLine.EndPoint = point.Point + point.OutDirection;
                    // Pushes the changed end points back to the drawing.
                    _cadDocument.CadObjects.Update(line.CadLine);
                }

            }
        }

        /// <summary>
        /// Pairs every distinct directed point on a north side with every one on a south side, and
        /// east with west. Each pair that lines up within the EqualPoint tolerance and shares a
        /// layer adds one new CAD line on that layer.
        /// </summary>
        void ReconnectOrthogonalDirectionPoints(Rbz.RbzComponents.RbzRoom rbzRoom)
        {
            var directionPoints = rbzRoom.RbzLines.SelectMany(l => l.IntersectionDirectionPoints).Where(d => d.HasDirection).Distinct().ToArray();
            var directionPointsOnNorthSide = directionPoints.Where(i => i.Side.SideDirection == SideDirection.North).ToArray();
            var directionPointsOnSouthSide = directionPoints.Where(i => i.Side.SideDirection == SideDirection.South).ToArray();
            foreach (var directionPointNorth in directionPointsOnNorthSide)
            {
                foreach (var directionPointSouth in directionPointsOnSouthSide)
                {
                    // North and south points match when their X values agree within tolerance,
                    // e.g. (5,10) and (5,0) give a vertical line from (5,0) to (5,10).
                    if (Math.Abs(directionPointNorth.Point.X - directionPointSouth.Point.X) < RbzBase.PointTolerance.EqualPoint)
                    {
                        if (directionPointNorth.Layer == directionPointSouth.Layer)
                        {
                            var cadLine = new CadLine(directionPointSouth.Point, directionPointNorth.Point)
                            {
                                LayerID = directionPointNorth.Layer
                            };
                            _cadDocument.CadObjects.Add(cadLine);
                        }
                    }
                }
            }
            var directionPointsOnEastSide = directionPoints.Where(i => i.Side.SideDirection == SideDirection.East).ToArray();
            var directionPointsOnWestSide = directionPoints.Where(i => i.Side.SideDirection == SideDirection.West).ToArray();
            foreach (var directionPointEast in directionPointsOnEastSide)
            {
                foreach (var directionPointWest in directionPointsOnWestSide)
                {
                    // East and west points match on Y instead, giving a horizontal line drawn from
                    // the west point to the east point.
                    if (Math.Abs(directionPointEast.Point.Y - directionPointWest.Point.Y) < RbzBase.PointTolerance.EqualPoint)
                    {
                        if (directionPointEast.Layer == directionPointWest.Layer)
                        {
                            var cadLine = new CadLine(directionPointWest.Point, directionPointEast.Point)
                            {
                                LayerID = directionPointEast.Layer
                            };
                            _cadDocument.CadObjects.Add(cadLine);
                        }
                    }
                }
            }
        }
    }
}
