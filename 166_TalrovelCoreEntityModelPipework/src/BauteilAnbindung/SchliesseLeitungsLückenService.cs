/*
 * Closes gaps in drawn pipe runs at component connection points by drawing new CAD lines into the
 * drawing. The entry method handles each layer group by its size. A pair of points is bridged by
 * one line that takes its data from a neighbouring line and is then passed to the injected
 * optimiser. Groups of three or four points are joined at one shared point: collinear lines are
 * merged, the remaining lines are intersected nearest to the points' centre, and spurs are drawn
 * to that point. The layer for all new lines is held in an instance field that each closing method
 * sets before it draws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Teigha.Geometry;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class SchliesseLeitungsLückenService
    {
        /// <summary>
        /// Optimiser that combines a closing line with an existing pipe line; in the two-point case
        /// its returned line becomes the partner of the second call.
        /// </summary>
        private readonly IGezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierer;
        /// <summary>
        /// Layer for every line this service draws; set by both closing methods and read later by
        /// the merge step and the spur loop, so it always holds the value from the most recent
        /// call.
        /// </summary>
        private string _rohrLayerId; // Attention: Is not Thread-Safe!

        /// <summary>
        /// Accepts the concrete optimiser type but keeps it only through its interface.
        /// </summary>
        public SchliesseLeitungsLückenService(GezeichnetesRohrnetzOptimierungsService gezeichnetesRohrnetzOptimierungsService)
        {
            this._rohrnetzOptimierer = gezeichnetesRohrnetzOptimierungsService;
        }

        /// <summary>
        /// Schließt die Leitungslücken an den Bauteil-Anbindepunkten
        /// </summary>
        public void SchliesseLeitungslücken(IEnumerable<LayerConnectionsCorrelation> connectionsGroupedByLayer, IDrawing cadDocument)
        {
            // Count all Connection
            var cadEntityConnectionCount = connectionsGroupedByLayer.Sum(connectionGroup => connectionGroup.Connection.Count());

            // Alle Connectionslücken mit zwei Rohrleitungen schließen
            foreach (var connectionGroup in connectionsGroupedByLayer)
            {
                // Groups with zero or one connection match neither branch below and are left
                // untouched.
                var connectionsInThisLayerCount = connectionGroup.Connection.Count();

                // Wenn es exakt zwei Connections gibt, können diese als Linie geschlossen werden
                if (connectionsInThisLayerCount == 2)
                {
                    SchliesseLeitungslückenMit2Connections(connectionGroup.LayerID, connectionGroup.Connection, cadDocument);
                }

                // Wenn es 3 Connections gibt, also drei Entities miteinander verbunden werden sollen.
                else if (connectionsInThisLayerCount > 2 && cadEntityConnectionCount <= 4) // limit to 4 connections get the service in performance limits
                {
                    // The limit checks the total over all groups, not this group: with groups of 2
                    // and 3 connections the total is 5, so the three-point group is skipped while
                    // the pair is still closed.
                    SchliesseLeitungslückenMit3Bis4Connections(connectionGroup.LayerID, connectionGroup.Connection, cadDocument);
                }
            }
        }

        /// <summary>
        /// Holt das erste mit dem CadEntityConnection verbundene RohrnetzEntity. Wenn es Rohrsegmente gibt, wird das Erste 
        /// auf die bevorzugte Layer-ID geprüft und damit das Erste von allen verbunden entitys zurückgeliefert.
        /// </summary>
        private RohrnetzBaseEntity GetConnectedEntitieWithPreferredLayer(CadEntityConnection cadEntityConnection, string preferredLayer)
        {
            // Alle Rohrsegmente in der Connection
            foreach (var entityItem in cadEntityConnection.GetConnectedEntities().OfType<RohrsegmentEntity>())
            {
                // Only segments whose CAD object is a line take part in the layer check; others
                // are passed over.
                var line = entityItem.GetCadObject() as CadLine;
                if (line != null)
                {
                    if (line.LayerID == preferredLayer)
                    {
                        // Die Linie-Entity mit der bevorzugten Layer-ID wird als erste zurückgegeben.
                        return entityItem;
                    }
                }
            }
            // When no segment line lies on the preferred layer, the first connected entity of any
            // type is returned, which may not be a pipe segment, or null if nothing is connected.
            return cadEntityConnection.GetConnectedEntities().FirstOrDefault();
        }

        /// <summary>
        /// Schließt die Lücke durch eine Linie. Sollte in einer der vorhandenen Linien ein YData und EntityData vorhanden sein, wird dieser der generierten Leitung angehängt.
        /// </summary>
        public void SchliesseLeitungslückenMit2Connections(string layerId, IEnumerable<CadEntityConnection> connections, IDrawing cadDocument)
        {
            // An array is reused as it is, so First and Last below refer to the group's first and
            // last connection.
            var connectionArray = connections as CadEntityConnection[] ?? connections.ToArray();
            // Each side prefers a line on the group's layer, so the copied data and the
            // optimisation use that line rather than another entity at the same point.
            var firstRohrnetzConnectionEntity = GetConnectedEntitieWithPreferredLayer(connectionArray.First(), layerId);
            var secondRohrnetzConnectionEntity = GetConnectedEntitieWithPreferredLayer(connectionArray.Last(), layerId);

            // Nothing is drawn unless both connection points have a connected entity.
            if (firstRohrnetzConnectionEntity != null && secondRohrnetzConnectionEntity != null)
            {
                // At least one side must be a pipe segment, and the first side wins; its CAD
                // object's layer becomes the new line's layer, which can differ from the group
                // layer when only the fallback entity was found.
                var firstOrSecondRohrnetzEntity = firstRohrnetzConnectionEntity as RohrsegmentEntity ?? secondRohrnetzConnectionEntity as RohrsegmentEntity;
                if (firstOrSecondRohrnetzEntity != null)
                {
                    _rohrLayerId = firstOrSecondRohrnetzEntity.GetCadObject().LayerID;
                    // The bridging line runs straight from the first to the last connection point
                    // and is added before optimising, because the optimiser receives it as an
                    // argument.
                    var newLine = new CadLine(
                        connectionArray.First().VerbindungsPunkt,
                        connectionArray.Last().VerbindungsPunkt)
                    { LayerID = _rohrLayerId };
                    cadDocument.CadObjects.Add(newLine);

                    var firstLine = firstRohrnetzConnectionEntity.GetCadObject() as CadLine;
                    var secondLine = secondRohrnetzConnectionEntity.GetCadObject() as CadLine;

                    CadLine optimizedLine1 = null;
                    XData optimizedLineYData = null;
                    XData optimizedLineEntityData = null;

                    // YData and EntityData are chosen independently, each from the first line if
                    // it has it and otherwise from the second, so the new line can carry YData
                    // from one line and EntityData from the other.
                    if (firstLine?.YData != null)
                    {
                        optimizedLineYData = firstLine.YData;
                    }
                    if (firstLine?.EntityData != null)
                    {
                        optimizedLineEntityData = firstLine.EntityData;
                    }
                    if (optimizedLineYData == null && secondLine?.YData != null)
                    {
                        optimizedLineYData = secondLine.YData;
                    }
                    if (optimizedLineEntityData == null && secondLine?.EntityData != null)
                    {
                        optimizedLineEntityData = secondLine.EntityData;
                    }

                    // The same chosen pair is written onto the new line, both old lines and the
                    // optimiser result, so the joined run carries the same data throughout.
                    newLine.YData.Assign(optimizedLineYData);
                    newLine.EntityData.Assign(optimizedLineEntityData);

                    // Perform the optimization via intersection
                    if (firstLine != null)
                    {
                        firstLine.YData.Assign(optimizedLineYData);
                        firstLine.EntityData.Assign(optimizedLineEntityData);
                        // A non-null result replaces the new line as partner for the second call,
                        // so both old lines end up combined with the same run.
                        optimizedLine1 = _rohrnetzOptimierer.OptimiereLeitungen(cadDocument, firstLine, newLine);
                        if (optimizedLine1 != null)
                        {
                            optimizedLine1.YData.Assign(optimizedLineYData);
                            optimizedLine1.EntityData.Assign(optimizedLineEntityData);
                        }
                    }
                    if (secondLine != null)
                    {
                        secondLine.YData.Assign(optimizedLineYData);
                        secondLine.EntityData.Assign(optimizedLineEntityData);
                        // Example: with lines A and B, A is optimised against the new line N
                        // giving M, then B against M; if the first call returned null or A was not
                        // a line, B is optimised against N.
                        _rohrnetzOptimierer.OptimiereLeitungen(cadDocument, secondLine, optimizedLine1 ?? newLine);
                    }
                }
            }
        }

        /// <summary>
        /// Schließt die Lücke durch eine Linie
        /// </summary>
        public void SchliesseLeitungslückenMit3Bis4Connections(string layerId, IEnumerable<CadEntityConnection> connections, IDrawing cadDocument)
        {
            // One entry per connected entity per connection, so a connection point with two
            // entities appears twice and a point without entities not at all.
            var connectionInfos = connections.SelectMany(
                connection => connection.GetConnectedEntities(),
                (connection, entity) =>
                    new ConnectionInfo
                    {
                        Connection = connection,
                        RohrnetzEntity = entity
                    }).ToArray();

            // The first entry with a line supplies the layer for every line drawn below; without
            // any such entry nothing is drawn, which also covers an empty list, so centerPoints
            // always holds at least one point.
            var randomConnectionWithLine = connectionInfos.FirstOrDefault(a => a.Line != null);
            if (randomConnectionWithLine == null)
            {
                return;
            }

            _rohrLayerId = randomConnectionWithLine.Line.LayerID;
            var centerPoints = connectionInfos.Select(n => n.Connection.VerbindungsPunkt).ToArray();

            Point3d center;
            if (centerPoints.Length > 1)
            {
                // The centre is the middle of the points' bounding box, not their average: for
                // (0,0), (10,0) and (0,4) it is (5,2). The polyline only serves this calculation
                // and is not added to the drawing.
                center = new CadPolyLine(centerPoints).GetBoundingBox().CenterPoint;
            }
            else
            {
                center = centerPoints[0];
            }
            // Groups must exist before line-less entries are attached, because attaching uses each
            // group's first and last points.
            var colinearConnectionInfos = GetColinearConnectionInfos(connectionInfos);
            var connectionsWithoutCadLine = connectionInfos.Where(c => c.Line == null);

            // Add connections without lines to the list of colinear lines
            AddColinearConnectionsWithoutCadLine(colinearConnectionInfos, connectionsWithoutCadLine);

            var flattedColinearConnectionInfos = colinearConnectionInfos.SelectMany(n => n.ToArray()).ToList();
            // Entries in no group are handled one by one; each merged group is later added to this
            // list as a single entry that already counts as connected.
            var nonColinearConnectionInfos = connectionInfos.Where(c => !flattedColinearConnectionInfos.Contains(c)).ToList();

            // Merge or create one line for the colinear connections
            foreach (var colinearConnectionInfoItems in colinearConnectionInfos)
            {
                var mergedLine = TryMergeConnectionInfosToOneLine(colinearConnectionInfoItems, cadDocument);
                if (mergedLine != null)
                {
                    nonColinearConnectionInfos.Add(mergedLine);
                }
            }

            // The meeting point is chosen among intersections of all remaining entries with lines,
            // merged lines included.
            var intersectionPoint = GetIntersectionPointForNonColinearConnectionInfos(nonColinearConnectionInfos, center);

            foreach (var connectionInfo in nonColinearConnectionInfos)
            {
                // Merged entries are marked connected and get no spur; every other entry, with or
                // without a line, gets one.
                if (!connectionInfo.IsConnected)
                {
                    var connectionPoint = connectionInfo.Connection.VerbindungsPunkt;
                    // The 0.01 threshold in drawing units avoids zero-length lines when a
                    // connection point already lies on the meeting point.
                    if (connectionPoint.DistanceTo(intersectionPoint) > 0.01)
                    {
                        // Create a line to the intersection point
                        var connectionLine = new CadLine(connectionPoint, intersectionPoint) { LayerID = _rohrLayerId };
                        cadDocument.CadObjects.Add(connectionLine);
                    }
                }
            }
        }

        /// <summary>
        /// A group with fewer than two entries cannot form a line and yields null.
        /// </summary>
        private ConnectionInfo TryMergeConnectionInfosToOneLine(IEnumerable<ConnectionInfo> connectionInfos, IDrawing cadDocument)
        {
            var enumeratedConnectionInfos = connectionInfos as ConnectionInfo[] ?? connectionInfos.ToArray();
            if (enumeratedConnectionInfos.Count() < 2)
            {
                return null;
            }

            var firstPointOnAxis = enumeratedConnectionInfos[0].Connection.VerbindungsPunkt;
            // The point farthest from the first entry is one end of the run, and sorting by
            // distance from that end puts it first and the opposite end last. Example: points at x
            // = 3, 0 and 10 give 10 as the far end, the order 10, 3, 0 and a new line from 10 to
            // 0.
            var outerPointOnAxis = enumeratedConnectionInfos.OrderByDescending(n => n.Connection.VerbindungsPunkt.DistanceTo(firstPointOnAxis)).First().Connection.VerbindungsPunkt;
            var orderedConnectionInfos = enumeratedConnectionInfos.OrderBy(n => n.Connection.VerbindungsPunkt.DistanceTo(outerPointOnAxis)).ToArray();
            var orderedConnFirst = orderedConnectionInfos.First();
            var orderedConnLast = orderedConnectionInfos.Last();
            var line = new CadLine(orderedConnFirst.Connection.VerbindungsPunkt,
                orderedConnLast.Connection.VerbindungsPunkt) { LayerID = _rohrLayerId };

            cadDocument.CadObjects.Add(line);

            // The result stands for the whole group, uses the outer end's connection and is marked
            // connected, so no spur is drawn for it.
            var resultConnectionInfo = new ConnectionInfo
            {
                Connection = orderedConnFirst.Connection,
                Line = line,
                IsConnected = true
            };

            foreach (var connectionInfo in orderedConnectionInfos)
            {
                // Only lines of inner entries are erased while the end entries keep theirs; in the
                // example the line of the entry at x = 3 is removed.
                if (connectionInfo != orderedConnFirst && connectionInfo != orderedConnLast)
                {
                    if (connectionInfo.Line != null)
                    {
                        cadDocument.CadObjects.Erase(connectionInfo.Line);
                    }
                }
            }
            return resultConnectionInfo;
        }

        /// <summary>
        /// Groups entries whose lines are collinear; the first entry found for a group becomes its
        /// head and the others are stored in its ColinearCadLines.
        /// </summary>
        private List<List<ConnectionInfo>> GetColinearConnectionInfos(IEnumerable<ConnectionInfo> connectionInfos)
        {
            var connectionInfoArray = connectionInfos as ConnectionInfo[] ?? connectionInfos.ToArray();
            var colinearConnectionInfos = new List<ConnectionInfo>();
            foreach (var item in connectionInfoArray)
            {
                foreach (var iteminner in connectionInfoArray)
                {
                    if (item != iteminner)
                    {
                        var distance = item.Connection.VerbindungsPunkt.DistanceTo(iteminner.Connection.VerbindungsPunkt);
                        // This sets DistanceToLowerLeft to the largest distance to any other
                        // point; the merge orders by distance to an outer point instead.
                        if (item.DistanceToLowerLeft < distance)
                        {
                            item.DistanceToLowerLeft = distance;
                        }

                        if (item.Line != null && iteminner.Line != null)
                        {
                            if (item.Line.LineSegment3d.IsCollinearTo_(iteminner.Line.LineSegment3d))
                            {
                                // An entry already used as head or member is not added again, so
                                // with A and B collinear A heads [A, B] and the reverse pair B–A
                                // is skipped; three collinear lines A, B, C give one group [A, B,
                                // C].
                                if (!colinearConnectionInfos.Any(item1 => item1 == iteminner || item1.ColinearCadLines.Contains(iteminner)))
                                {
                                    if (!colinearConnectionInfos.Contains(item))
                                    {
                                        colinearConnectionInfos.Add(item);
                                    }
                                    item.ColinearCadLines.Add(iteminner);
                                }
                            }
                        }
                    }
                }
            }

            var colinearConnectionInfoList = new List<List<ConnectionInfo>>();
            foreach (var item in colinearConnectionInfos)
            {
                // Each list starts with its head followed by its members in the order found, which
                // fixes the first and last points used when line-less entries are attached.
                var newList = new List<ConnectionInfo> { item };
                newList.AddRange(item.ColinearCadLines);
                colinearConnectionInfoList.Add(newList);
            }

            return colinearConnectionInfoList;
        }

        /// <summary>
        /// Tests every ordered pair of entries that both have lines, so each pair is checked twice,
        /// and keeps the intersection closest to the centre.
        /// </summary>
        private Point3d GetIntersectionPointForNonColinearConnectionInfos(IEnumerable<ConnectionInfo> connectionInfos, Point3d center)
        {
            var intersectionPoint = new Point3d();
            // -1 marks that nothing is stored yet, since real distances are never negative.
            // Example: intersections at (3,4) and (1,0) with the centre at the origin give
            // distances 5 and 1, so (1,0) wins.
            var distance = -1.0;
            bool hasIntersection = false;
            var infos = connectionInfos as ConnectionInfo[] ?? connectionInfos.ToArray();
            foreach (var item in infos)
            {
                if (item.Line != null)
                {
                    // Try to find the next intersection
                    foreach (var iteminner in infos)
                    {
                        if (item != iteminner && iteminner.Line != null)
                        {
                            if (item.IsIntersectWith(iteminner))
                            {
                                hasIntersection = true;
                                var point = item.IntersectWith(iteminner);
                                var distanceToCenter = center.DistanceTo(point);
                                if (distance < 0)
                                {
                                    intersectionPoint = point;
                                    distance = distanceToCenter;
                                }
                                else if (distanceToCenter < distance)
                                {
                                    intersectionPoint = point;
                                    distance = distanceToCenter;
                                }
                            }
                        }
                    }
                }
            }

            // Take the center between all connectionpoints as the intersection point
            if (!hasIntersection)
            {
                intersectionPoint = center;
            }
            return intersectionPoint;
        }


        /// <summary>
        /// Adds at most one line-less entry to each group of two or more entries, taken from those
        /// whose connection point lies on the infinite line through the group's first and last
        /// points.
        /// </summary>
        private void AddColinearConnectionsWithoutCadLine(List<List<ConnectionInfo>> colinearConnectionInfos, IEnumerable<ConnectionInfo> connectionsWithoutCadLine)
        {
            var addDictionary = new Dictionary<List<ConnectionInfo>, ConnectionInfo>();

            foreach (var connectionListItem in colinearConnectionInfos)
            {
                // Only if there are two items are needed, because the third one(connection without cad line) will be added here if it's colinear
                if (connectionListItem.Count() > 1)
                {
                    // Calculate line of the first and last connection
                    var firstPoint = connectionListItem.First().Connection.VerbindungsPunkt;
                    var lastPoint = connectionListItem.Last().Connection.VerbindungsPunkt;

                    // Equal end points define no line, so such a group gets no extra entry.
                    if (firstPoint != lastPoint)
                    {
                        var mergedLine = new Line3d(firstPoint, lastPoint);
                        foreach (var connectionWithoutCadLine in connectionsWithoutCadLine)
                        {
                            // If it's colinear
                            if (mergedLine.IsOn(connectionWithoutCadLine.Connection.VerbindungsPunkt))
                            {
                                // A used line-less entry is not removed from the candidates, so
                                // the same one can be attached to several groups.
                                if (!addDictionary.ContainsKey(connectionListItem))
                                {
                                    addDictionary.Add(connectionListItem, connectionWithoutCadLine);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Add the connection without line
            foreach (var addItem in addDictionary)
            {
                // Appended entries count as collinear, so they leave the individual list and take
                // part in their group's merge ordering.
                addItem.Key.Add(addItem.Value);
            }
        }
    }
}
