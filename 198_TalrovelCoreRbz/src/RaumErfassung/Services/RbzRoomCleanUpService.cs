/*
 * Strips a room's content on chosen layers out of the drawing held by the service. CleanUpRoom
 * erases round-bend entities for the TW and HZ trades, then handles each room line on a cleanup
 * layer by its type. Lines inside, outside or on both are erased and removed from the room,
 * crossing lines are shortened to a stub by TrimToOuter, and, except for the AW trade, throughout
 * lines are replaced by two stubs by TrimToOuterThroughout. Finally, built-in components on those
 * layers are removed. Each stub runs from an intersection point along that point's OutDirection.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzRoomCleanUpService
    {
        private readonly IDrawing _cadDocument;

        public RbzRoomCleanUpService(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
        }

        /// <summary>
        /// layersToCleanup is matched by exact string against each line's and component's layer;
        /// lines on other layers, and lines of other types, are left as they are.
        /// </summary>
        public void CleanUpRoom(RbzComponents.RbzRoom rbzRoom, string[] layersToCleanup, EntityModel.Pipework.GewerkModel.GewerkId gewerkId)
        {
            // delete CAD Objects
            if (gewerkId == EntityModel.Pipework.GewerkModel.GewerkId.TW ||
                gewerkId == EntityModel.Pipework.GewerkModel.GewerkId.HZ)
            {
                var boegenEntitiesToDelete = rbzRoom.RohrnetzEntities
                    .Where(e => e.OriginalSymbolId == "BOGEN_RUNDUNG");
                foreach (var boegenEntity in boegenEntitiesToDelete)
                {
                    boegenEntity.Erase();
                }
            }

            // delete line
            var rbzLinesToDelete = new List<RbzLine>();
            foreach (var rbzLine in rbzRoom.RbzLines)
            {
                // TrimToOuterThroughout sets CadLine to null after erasing it, so a line that was
                // already replaced by stubs is skipped on a later run.
                if (rbzLine.CadLine == null)
                {
                    continue;
                }

                if (layersToCleanup.Contains(rbzLine.CadLine.LayerID))
                {
                    if (rbzLine.RbzLineType == RbzLineType.InsideOrOutside ||
                        rbzLine.RbzLineType == RbzLineType.BothOn)
                    {
                        _cadDocument.CadObjects.Erase(rbzLine.CadLine);
                        rbzLinesToDelete.Add(rbzLine);
                    }
                    else if (rbzLine.RbzLineType == RbzLineType.Crossing)
                    {
                        TrimToOuter(rbzLine);
                    }
                    else if (rbzLine.RbzLineType == RbzLineType.Throughout)
                    {
                        if (gewerkId != EntityModel.Pipework.GewerkModel.GewerkId.AW)
                        {
                            TrimToOuterThroughout(rbzLine);
                        }
                    }
                }
            }

            // Removal from the room waits until after the loop so RbzLines is not changed while it
            // is being enumerated; the components below are handled the same way.
            foreach (var rbzLineToDelete in rbzLinesToDelete)
            {
                rbzRoom.RemoveRbzLine(rbzLineToDelete);
            }

            //delete Bauteile
            var componentsToRemove = new HashSet<RbzComponents.RbzComponent>();
            foreach (var bauteilComponent in rbzRoom.RbzComponents)
            {
                if (bauteilComponent.IsBuildInBauteil && layersToCleanup.Contains(bauteilComponent.RohrnetzEntity.Layer))
                {
                    bauteilComponent.RemoveFromDrawing(_cadDocument);
                    componentsToRemove.Add(bauteilComponent);
                }
            }
            rbzRoom.RbzComponents.RemoveAll(b => componentsToRemove.Contains(b));
        }

        /// <summary>
        /// Acts only when the line has exactly one intersection point and that point has a
        /// direction; otherwise the line is unchanged. For example, point (5,0) with OutDirection
        /// (0,2) turns the line into (5,0)-(5,2), so the stub is as long as OutDirection.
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
                    _cadDocument.CadObjects.Update(line.CadLine, true);
                }
            }
        }

        public void TrimToOuterThroughout(RbzLine line)
        {
            // Needs exactly two intersection points; with any other count the line stays as it is.
            if (line.IntersectionDirectionPoints.Count() == 2)
            {
                var point = line.IntersectionDirectionPoints.First();
                var point2 = line.IntersectionDirectionPoints.Last();

                if (point.HasDirection)
                {
                    var newLine = new CadLine(point.Point, point.Point + point.OutDirection)
                    {
                        Format = line.CadLine.Format,
                        LayerID = line.CadLine.LayerID
                    };

                    _cadDocument.CadObjects.Add(newLine, true);
                }

                if (point2.HasDirection)
                {
                    var newLine = new CadLine(point2.Point, point2.Point + point2.OutDirection)
                    {
                        Format = line.CadLine.Format,
                        LayerID = line.CadLine.LayerID
                    };

                    _cadDocument.CadObjects.Add(newLine, true);
                }

                // The original is erased even when neither point has a direction, in which case no
                // stub replaces it.
                _cadDocument.CadObjects.Erase(line.CadLine);
                line.CadLine = null;
            }
        }

        /// <summary>
        /// Links direction points that face each other across the room. Each north and south pair
        /// whose X values differ by less than RbzBase.PointTolerance.EqualPoint and whose layers
        /// match gets a line from south to north, and east and west points with matching Y likewise
        /// get a line from west to east. The new lines take only the layer, not the format of any
        /// source line.
        /// </summary>
        private void ReconnectOrthogonalDirectionPoints(RbzRoom rbzRoom)
        {
            // Distinct keeps a point shared by several lines from producing repeated connecting
            // lines.
            var allDirPoints = rbzRoom.RbzLines.SelectMany(l => l.IntersectionDirectionPoints).Where(d => d.HasDirection).Distinct()
                .ToArray();
            var nordDirPoints = allDirPoints.Where(i => i.Side.SideDirection == SideDirection.North).ToArray();
            var sudDirPoints = allDirPoints.Where(i => i.Side.SideDirection == SideDirection.South).ToArray();

            foreach (var nordPoint in nordDirPoints)
            {
                foreach (var sudPoint in sudDirPoints)
                {
                    if (System.Math.Abs(nordPoint.Point.X - sudPoint.Point.X) < RbzBase.PointTolerance.EqualPoint && nordPoint.Layer == sudPoint.Layer)
                    {
                        var newLine = new CadLine(sudPoint.Point, nordPoint.Point)
                        {
                            LayerID = nordPoint.Layer
                        };

                        _cadDocument.CadObjects.Add(newLine, true);
                    }
                }
            }

            var eastDirPoints = allDirPoints.Where(i => i.Side.SideDirection == SideDirection.East).ToArray();
            var westDirPoints = allDirPoints.Where(i => i.Side.SideDirection == SideDirection.West).ToArray();

            foreach (var eastPoint in eastDirPoints)
            {
                foreach (var westPoint in westDirPoints)
                {
                    if (System.Math.Abs(eastPoint.Point.Y - westPoint.Point.Y) < RbzBase.PointTolerance.EqualPoint && eastPoint.Layer == westPoint.Layer)
                    {
                        var newLine = new CadLine(westPoint.Point, eastPoint.Point)
                        {
                            LayerID = eastPoint.Layer
                        };

                        _cadDocument.CadObjects.Add(newLine, true);
                    }
                }
            }
        }
    }
}
