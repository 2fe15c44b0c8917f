/*
 * Records one boundary hit of a line: the point, the side it lies on, the line's layer and handle,
 * and the vector from the hit to the line end on that side. When that end coincides with the hit
 * within tolerance, there is no direction and the vector stays zero. DebugVisualize draws a
 * directed point as an arrow with an orange circle, and an undirected one as a cyan circle only.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzPointDirection:RbzBase
    {
        private readonly Vector3d _outDirection;

        public RbzPointDirection(InterSectionPoint intersectionPoint, Point3d endPoint, string layer, string cadLineHandle)
        {
            Point = intersectionPoint.Point;
            Side = intersectionPoint.Side;
            Layer = layer;
            CadLineHandle = cadLineHandle;
            if (Point.IsEqualTo(endPoint, PointTolerance))
            {
                HasDirection = false;
                _outDirection = new Vector3d();
                return;
            }
            var directionLine = new LineSegment3d(Point, endPoint);
            var distance = directionLine.Length;
            // Unit direction times segment length gives the full vector from the hit to the end.
            // For example, hit (10,5) and end (13,5) give direction (1,0), length 3 and vector
            // (3,0).
            _outDirection = directionLine.Direction * distance;
            HasDirection = true;
        }

        public string CadLineHandle { get; set; }
        public Point3d Point { get; }

        public RbzSide Side { get; }

        public Vector3d OutDirection
        {
            get { return _outDirection; }
        }

        public string Layer { get; }

        public bool HasDirection { get; }

        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new System.NotSupportedException();
        }

        public override void DebugVisualize(IDrawing cadDocument)
        {
            if (HasDirection)
            {
                var directionEnd = Point + OutDirection;
                // The arrowhead is two lines to the tip from a point at 90% of the vector, shifted
                // sideways by 5% of the vector's length. For (3,0) from (10,5) these start at
                // (12.7,5.15) and (12.7,4.85) and end at (13,5).
                var outDirectionNormedPerp = OutDirection.GetPerpendicularVector();
                var pDir = new CadLine(Point, directionEnd)
                {
                    Format = DebugVisualizeFormat, LayerID = "TalrovelTemporaryLayerId"
                };
                var pDirCenter = Point + (OutDirection * 0.9);
                var pDirPerpCheckNorm = outDirectionNormedPerp.GetNormal() * OutDirection.Length * 0.05;
                var pDirPerpCheckPlusNorm = pDirCenter + pDirPerpCheckNorm;
                var pDirPerpCheckMinusNorm = pDirCenter - pDirPerpCheckNorm;
                var perpLine1 = new CadLine(pDirPerpCheckPlusNorm, directionEnd)
                {
                    Format = DebugVisualizeFormat, LayerID = "TalrovelTemporaryLayerId"
                };
                var perpLine2 = new CadLine(pDirPerpCheckMinusNorm, directionEnd)
                {
                    Format = DebugVisualizeFormat, 
                    LayerID = "TalrovelTemporaryLayerId"
                };

                cadDocument.CadObjects.Add(pDir);
                cadDocument.CadObjects.Add(perpLine1);
                cadDocument.CadObjects.Add(perpLine2);

                // An orange circle of radius 0.1 marks the hit of a directed point; undirected
                // points get a cyan circle instead.
                var cc = new CadCircle(Point, 0.1)
                {
                    Format =
                        new CadFormat(Core.CadApi.CadFormat.CadColors.LightOrange, lineType: null, lineWeight: null),
                    LayerID = "TalrovelTemporaryLayerId"
                };
                cadDocument.CadObjects.Add(cc);
            }
            else
            {
                var cc = new CadCircle(Point, 0.1)
                {
                    Format = DebugVisualizeFormat,
                    LayerID = "TalrovelTemporaryLayerId"
                };
                cadDocument.CadObjects.Add(cc);
            }
        }
    }
}
