/*
 * Builds debug drawing commands as semicolon-separated text lines and passes them to WriteLines.
 * Each line starts with a command word such as clearall, rcirc, pline or text, followed by
 * coordinates with four decimals and a layer name. The Show methods turn rooms, bounding boxes,
 * single positions and connection paths into circles and lines. Paths are walked the same way
 * CadApiConnectionPathRenderer walks them. The Clear methods each emit a single clear command.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Renderer
{
    public static class RbzDebug
    {
        private static readonly Point3dComparer PointComparer = new Point3dComparer();

        public static void ClearRooms()
        {
            WriteLine("clearrooms");
        }

        public static void ClearPaths()
        {
            WriteLine("clearpaths");
        }

        public static void ClearAll()
        {
            WriteLine("clearall");
        }

        private static void WriteLine(string line)
        {
            WriteLines(new[] { line });
        }

        private static void WriteLines(IEnumerable<string> lines)
        {
        }

        /// <summary>
        /// A null renderPaths produces no output. Otherwise all of its paths are shown.
        /// </summary>
        public static void ShowRenderPath(IRenderPaths renderPaths)
        {
            if (renderPaths == null)
            {
                return;
            }

            ShowCntPaths(renderPaths.GetAllPaths());
        }

        /// <summary>
        /// Flattens every path of every IRenderPaths into one ShowCntPaths call, so all of them go
        /// out in a single WriteLines batch.
        /// </summary>
        public static void ShowRenderPathsCollection(IEnumerable<IRenderPaths> renderPathsCollection)
        {
            if (renderPathsCollection == null)
            {
                return;
            }

            ShowCntPaths(renderPathsCollection.SelectMany(e => e.GetAllPaths()));
        }

        /// <summary>
        /// Draws a room's side connections as circles of radius 0.05 on their own layers. Each
        /// component's connections on layers from CntLayers.TwMainLayers become circles of radius
        /// 0.04 with a box around them. Last comes the room's ProcessingBoundingBox on layer 0.
        /// With clearAll set, the batch begins with clearall.
        /// </summary>
        public static void ShowCntRoom(CntRoom cntRoom, bool clearAll = true)
        {
            var lines = new List<string>();
            if (clearAll)
            {
                lines.Add("clearall");
            }

            var concat = cntRoom.CntBottomSideConnections.Concat(cntRoom.CntTopSideConnections).Concat(cntRoom.CntLeftSideConnections).Concat(cntRoom.CntRightSideConnections);
            foreach (CntSideConnection cur in concat)
            {
                lines.Add(GetCircle('r', cur.Position, cur.Layer, 0.05));
            }

            // CntComponents is checked for null, but the four side connection lists are not.
            if (cntRoom.CntComponents != null)
            {
                foreach (CntComponent curComponent in cntRoom.CntComponents)
                {
                    double? minX = null;
                    double? maxX = null;
                    double? minY = null;
                    double? maxY = null;
                    foreach (CntComponentConnection curComponentConnection in curComponent.ComponentConnections)
                    {
                        // Only the first main layer that a connection accepts counts. The
                        // connection is drawn once on that layer and its position feeds the
                        // bounds, then the inner loop breaks.
                        foreach (string curMainLayer in CntLayers.TwMainLayers)
                        {
                            if (!curComponentConnection.IsAcceptedLayer(curMainLayer))
                            {
                                continue;
                            }
                            Point3d position = curComponentConnection.Position;
                            lines.Add(GetCircle('r', curComponentConnection.Position, curMainLayer, 0.04));
                            // The first counted connection seeds all four bounds, and later
                            // connections only widen them.
                            if (minX == null)
                            {
                                minX = position.X;
                                maxX = position.X;
                                minY = position.Y;
                                maxY = position.Y;
                                break;
                            }
                            if (position.X < minX)
                            {
                                minX = position.X;
                            }
                            if (position.X > maxX)
                            {
                                maxX = position.X;
                            }
                            if (position.Y < minY)
                            {
                                minY = position.Y;
                            }
                            if (position.Y > maxY)
                            {
                                maxY = position.Y;
                            }
                            break;
                        }
                    }
                    // Components with no connection on a main layer get no box. The box is padded
                    // by 0.1 on each side, so connections at x 1 and x 3, both with y 2, give a
                    // box from 0.9 to 3.1 in x and from 1.9 to 2.1 in y.
                    if (minX.HasValue)
                    {
                        var stBox = new CntBoundingBox(minX.Value - 0.1, maxX.Value + 0.1, minY.Value - 0.1, maxY.Value + 0.1);
                        lines.AddRange(GetBoundingBox('r', stBox, "0"));
                    }
                }
            }

            lines.AddRange(GetBoundingBox('r', cntRoom.ProcessingBoundingBox, "0"));

            WriteLines(lines);
        }

        public static void ShowCntBoundingBox(CntBoundingBox boundingBox)
        {
            WriteLines(GetBoundingBox('r', boundingBox, "0"));
        }

        public static void ShowCntPath(CntPathPoint pathToRender)
        {
            ShowCntPaths(new List<CntPathPoint> { pathToRender });
        }

        public static void ShowPosition(Point3d point)
        {
            WriteLine(GetCircle('r', point, "0", 0.05));
        }

        /// <summary>
        /// The circle uses the given layer and size, but the label text is always emitted on layer
        /// 0 with size 0.05.
        /// </summary>
        public static void ShowPosition(Point3d point, string text, string layer = "0", double size = 0.05)
        {
            string circ = GetCircle('r', point, layer, size);
            string txt =  GetText(point, text, "0", 0.05);
            WriteLines(new List<string>(){circ, txt});
        }

        /// <summary>
        /// Each step from a point to a differing next point emits a pline on the current point's
        /// PipeLayer. When the next point is a CntPathSymbol, the line ends at its StartPosition.
        /// </summary>
        public static void ShowCntPaths(IEnumerable<CntPathPoint> pathsToRender)
        {
            var lines = new List<string>();

            foreach (CntPathPoint startPathPoint in pathsToRender)
            {
                CntPathPoint curPathPoint = startPathPoint;
                string pipeLayer = curPathPoint.PipeLayer;
                while (true)
                {
                    CntPathPoint nextPathPoint = curPathPoint.NextPathPoint;

                    var intermediateSymbol = curPathPoint as CntPathSymbol;
                    if (intermediateSymbol != null)
                    {
                        string insertLayer = intermediateSymbol.InsertionLayer;
                    }
                    else
                    {
                        if (curPathPoint.Text != null)
                        {
                            InsertText(curPathPoint.Position, pipeLayer, curPathPoint.Text);
                        }
                        if (!string.IsNullOrEmpty(curPathPoint.SymbolId))
                        {
                            InsertSymbol(pipeLayer, curPathPoint.SymbolId, curPathPoint.Position, curPathPoint.SymbolRotation);
                        }
                    }
                    if (nextPathPoint == null)
                    {
                        break;
                    }

                    // Consecutive points at the same position emit no line, and the walk continues
                    // from the next point.
                    if (PointComparer.Equals(curPathPoint.Position, nextPathPoint.Position))
                    {
                        curPathPoint = nextPathPoint;
                        continue;
                    }

                    var symbolEndPoint = nextPathPoint as CntPathSymbol;
                    if (symbolEndPoint != null)
                    {
                        if (!PointComparer.Equals(curPathPoint.Position, symbolEndPoint.StartPosition))
                        {
                            lines.Add(GetLine('p', curPathPoint.Position, symbolEndPoint.StartPosition, curPathPoint.PipeLayer));
                        }
                    }
                    else
                    {
                        lines.Add(GetLine('p', curPathPoint.Position, nextPathPoint.Position, curPathPoint.PipeLayer));
                    }
                    curPathPoint = curPathPoint.NextPathPoint;
                }
            }
            WriteLines(lines);
        }

        private static void InsertSymbol(string layer, string curPointSymbolId, Point3d curPointPosition, double curPointSymbolRotation)
        {
        }

        private static void InsertText(Point3d curPointPosition, string layer, CntText curPointText)
        {
        }

        /// <summary>
        /// Emits the four box edges at Z 0, in order from (minX, minY) to (minX, maxY) to (maxX,
        /// maxY) to (maxX, minY) and back to the start.
        /// </summary>
        private static List<string> GetBoundingBox(char preFix, CntBoundingBox bb, string layer)
        {
            var stP1 = new Point3d(bb.MinXPos, bb.MinYPos, 0.0);
            var stP2 = new Point3d(bb.MinXPos, bb.MaxYPos, 0.0);
            var stP3 = new Point3d(bb.MaxXPos, bb.MaxYPos, 0.0);
            var stP4 = new Point3d(bb.MaxXPos, bb.MinYPos, 0.0);
            var lines = new List<string>();
            lines.Add(GetLine(preFix, stP1, stP2, layer));
            lines.Add(GetLine(preFix, stP2, stP3, layer));
            lines.Add(GetLine(preFix, stP3, stP4, layer));
            lines.Add(GetLine(preFix, stP4, stP1, layer));
            return lines;
        }

        /// <summary>
        /// For example, prefix r, point (1, 2, 0), radius 0.05 and layer 0 give
        /// rcirc;1.0000;2.0000;0.0000;0.0500;0. No format provider is passed, so the decimal
        /// separator follows the current culture.
        /// </summary>
        private static string GetCircle(char preFix, Point3d point, string layer, double radius)
        {
            return string.Format("{0};{1:F4};{2:F4};{3:F4};{4:F4};{5}", new object[] { preFix + "circ", point.X, point.Y, point.Z, radius, layer });
        }

        /// <summary>
        /// Fields are the word text, then x, y and z, the text itself, the size with four decimals,
        /// and the layer.
        /// </summary>
        private static string GetText(Point3d point, string text, string layer = "0", double size = 0.05)
        {
            return string.Format("text;{0:F4};{1:F4};{2:F4};{3};{4:F4};{5}", new object[] { point.X, point.Y, point.Z, text, size, layer });
        }
        
        /// <summary>
        /// Produces the prefix joined with line, then start x, y and z, end x, y and z, and the
        /// layer. Path segments use the prefix p, giving pline, and boxes use the prefix r, giving
        /// rline.
        /// </summary>
        private static string GetLine(char preFix, Point3d startPoint, Point3d endPoint, string layer)
        {
            return string.Format("{0};{1:F4};{2:F4};{3:F4};{4:F4};{5:F4};{6:F4};{7}", new object[] { preFix + "line", startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z, layer });
        }
    }
}
