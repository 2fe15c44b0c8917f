/*
 * Builds and walks singly linked paths of points, each point carrying a position and a layer. The
 * static LinkPointList methods copy a list into a fresh chain, one of them picking layers from a
 * priority array. The Link... methods append one new point after the current one and return it, so
 * calls chain into paths of straight steps. RemoveDuplicatePathPoints drops points whose Y values
 * lie within CntBase.Tolerance of each other. The debug methods draw a chain onto the temporary
 * layer and erase everything on it.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntPathPoint
    {

        public CntPathPoint(Teigha.Geometry.Point3d position, string layer, string symbolId = null, CntText cntText = null)
        {
            this.Position = position;
            this.Layer = layer;
            this.SymbolId = symbolId;
            this.Text = cntText;
        }

        public Teigha.Geometry.Point3d Position { get; }
        public string Layer { get; }
        public string SymbolId { get; }
        /// <summary>
        /// Null marks the end of the chain. Every Link... method overwrites this link, cutting off
        /// any points that followed.
        /// </summary>
        public CntPathPoint NextPathPoint { get; set; }
        public bool IsCenterPoint { get; set; }
        public bool IsStopPoint { get; set; }

        public CntText Text { get; }

        /// <summary>
        /// The walk stops only at a null link, so the chain must not loop back on itself.
        /// </summary>
        public CntPathPoint GetLastPathPoint()
        {
            CntPathPoint currentPoint = this;
            while (currentPoint.NextPathPoint != null)
                currentPoint = currentPoint.NextPathPoint;
            return currentPoint;
        }

        /// <summary>
        /// Returns this point's position followed by each later one in link order, so a lone point
        /// gives a one-element list.
        /// </summary>
        public List<Point3d> GetAllPositions()
        {
            List<Point3d> allPositions = new List<Point3d>();
            CntPathPoint currentPoint = this;
            allPositions.Add(currentPoint.Position);

            while (currentPoint.NextPathPoint != null)
            {
                currentPoint = currentPoint.NextPathPoint;
                allPositions.Add(currentPoint.Position);
            }

            return allPositions;
        }

        /// <summary>
        /// Copies each input into a new chain that keeps only the position and a chosen layer.
        /// SymbolId and Text are not carried over, and the input points' own links are left
        /// untouched. An empty list returns null.
        /// </summary>
        public static CntPathPoint LinkPointList(List<CntPathPoint> pointsToLink, string[] layerPriorities)
        {
            CntPathPoint firstCntPathPoint = null;
            CntPathPoint lastCntPathPoint = null;
            foreach (CntPathPoint cntPathPoint in pointsToLink)
            {
                if (firstCntPathPoint == null)
                {
                    firstCntPathPoint = new CntPathPoint(cntPathPoint.Position, cntPathPoint.Layer);
                    lastCntPathPoint = firstCntPathPoint;
                }
                else
                {
                    string lastLayer = lastCntPathPoint.Layer;
                    string currentLayer = cntPathPoint.Layer;
                    // Array.IndexOf gives -1 for a layer not in the array, so such a layer wins
                    // over every listed one.
                    int lastPriority = Array.IndexOf(layerPriorities, lastLayer);
                    int currentPriority = Array.IndexOf(layerPriorities, currentLayer);
                    // The lower index wins, and a tie keeps the previous layer. Because lastLayer
                    // is the layer already chosen, a winner carries forward: with priorities [A,
                    // B] and inputs B, A, B, the layers become B, A, A.
                    string choosenLayer = lastPriority > currentPriority ? currentLayer : lastLayer;
                    lastCntPathPoint.NextPathPoint = new CntPathPoint(position:cntPathPoint.Position, layer:choosenLayer);
                    lastCntPathPoint = lastCntPathPoint.NextPathPoint;
                }
            }
            return firstCntPathPoint;
        }

        /// <summary>
        /// Same copying as the overload above, except that each new point keeps its own input
        /// layer.
        /// </summary>
        public static CntPathPoint LinkPointList(List<CntPathPoint> pointsToLink)
        {
            CntPathPoint firstCntPathPoint = null;
            CntPathPoint lastCntPathPoint = null;
            foreach (CntPathPoint cntPathPoint in pointsToLink)
            {
                if (firstCntPathPoint == null)
                {
                    firstCntPathPoint = new CntPathPoint(cntPathPoint.Position, cntPathPoint.Layer);
                    lastCntPathPoint = firstCntPathPoint;
                }
                else
                {
                    lastCntPathPoint.NextPathPoint = new CntPathPoint(position:cntPathPoint.Position, layer:cntPathPoint.Layer);
                    lastCntPathPoint = lastCntPathPoint.NextPathPoint;
                }
            }
            return firstCntPathPoint;
        }

        /// <summary>
        /// Changes only X and keeps Y, Z and the layer. It returns the new point so steps can be
        /// chained, e.g. p.LinkHorizontalMovedTo(5).LinkVerticalMovedBy(-2).
        /// </summary>
        public CntPathPoint LinkHorizontalMovedTo(double xPosition)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(xPosition, this.Position.Y, this.Position.Z), this.Layer);
            return NextPathPoint;
        }

        public CntPathPoint LinkVerticalMovedTo(double yPosition)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(this.Position.X, yPosition, this.Position.Z), this.Layer);
            return NextPathPoint;
        }

        /// <summary>
        /// Relative step: from (1, 4), a yDistance of -2 gives (1, 2).
        /// </summary>
        public CntPathPoint LinkVerticalMovedBy(double yDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(this.Position.X, this.Position.Y + yDistance, this.Position.Z), this.Layer);
            return NextPathPoint;
        }

        public CntPathPoint LinkHorizontalMovedBy(double xDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(this.Position.X + xDistance, this.Position.Y, this.Position.Z), this.Layer);
            return NextPathPoint;
        }

        public CntPathPoint LinkMovedBy(double xDistance, double yDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(this.Position.X + xDistance, this.Position.Y + yDistance, this.Position.Z), this.Layer);
            return NextPathPoint;
        }

        /// <summary>
        /// Uses the given point as it is, including its Z, whereas the other Link methods keep this
        /// point's Z.
        /// </summary>
        public CntPathPoint LinkMovedTo(Point3d point3d)
        {
            this.NextPathPoint = new CntPathPoint(point3d, this.Layer);
            return NextPathPoint;
        }


        /// <summary>
        /// Compares each point with every earlier one by Y only, within CntBase.Tolerance, and
        /// ignores X. For each close pair, the earlier point is removed unless it lies on
        /// priorLayer; in that case the later point is removed. When priorLayer is null, nothing is
        /// marked.
        /// </summary>
        public static List<CntPathPoint> RemoveDuplicatePathPoints(List<CntPathPoint> cntPathPoints,
            string priorLayer)
        {
            List<CntPathPoint> pointsToCheck = new();
            List<CntPathPoint> duplicatePoints = new List<CntPathPoint>();
            foreach (var pointToAdd in cntPathPoints)
            {
                foreach (var pointInList in pointsToCheck)
                {
                    if (Math.Abs(pointInList.Position.Y - pointToAdd.Position.Y) < CntBase.Tolerance)
                    {
                        if (priorLayer != null)
                        {
                            if (pointInList.Layer != priorLayer)
                            {
                                duplicatePoints.Add(pointInList);
                            }
                            else
                            {
                                duplicatePoints.Add(pointToAdd);
                            }
                        }
                    }
                }
                // Points already marked stay in pointsToCheck, so they still take part in later
                // comparisons.
                pointsToCheck.Add(pointToAdd);
            }
            // Except keeps input order but yields each point reference only once. Example with
            // priorLayer P: (0, 1.0) on X, then (5, 1.0005) on P differ in Y by 0.0005 < 0.001, so
            // the X point is dropped.
            return cntPathPoints.Except(duplicatePoints).ToList();
        }

        /// <summary>
        /// Marks the start with a red circle. Unless onlyFirstPoint is set, it draws a cyan line to
        /// each following point and labels those points 0, 1, 2, ..., so the start itself has no
        /// number.
        /// </summary>
        public void DebugVisualize(bool onlyFirstPoint = false)
        {
            CntPathPoint currentPoint = this;
            int count = 0;

            CadCircle circle = new(currentPoint.Position, 0.05)
            {
                Format = new CadFormat(CadColors.Red, CadLineTypes.Continuous, CadLineWeights.LW_15),
                LayerID = "TalrovelTemporaryLayerId"
            };

            CadApiDebug.Drawing.CadObjects.Add(circle, true);

            // Returning here also skips the redraw request at the end.
            if (onlyFirstPoint)
                return;

            while (currentPoint.NextPathPoint != null)
            {
                CntPathPoint pathPoint = currentPoint.NextPathPoint;

                CadText cadText = new(count++.ToString(), pathPoint.Position, 0.1)
                {
                    Format = new CadFormat(CadColors.WhiteBlack, CadLineTypes.Continuous, CadLineWeights.LW_15),
                    LayerID = "TalrovelTemporaryLayerId"
                };
                CadApiDebug.Drawing.CadObjects.Add(cadText, true);

                CadLine line = new(currentPoint.Position, pathPoint.Position)
                {
                    Format = new CadFormat(CadColors.Cyan, CadLineTypes.Continuous, CadLineWeights.LW_100),
                    LayerID = "TalrovelTemporaryLayerId"
                };
                CadApiDebug.Drawing.CadObjects.Add(line, true);
                currentPoint = pathPoint;
            }
            CadApiDebug.CadEditor.RequestRedraw();
        }

        /// <summary>
        /// Erases every object on the temporary layer id, including those drawn by the other debug
        /// methods that use that id.
        /// </summary>
        public static void DebugVisualizeErase()
        {
            List<CadGraphicObject> objectsToDelete = CadApiDebug.Drawing.CadObjects.GetCadObjects("TalrovelTemporaryLayerId");
            foreach (CadGraphicObject rbzGraphic in objectsToDelete)
            {
                CadApiDebug.Drawing.CadObjects.Erase(rbzGraphic);
            }
        }
    }
}
