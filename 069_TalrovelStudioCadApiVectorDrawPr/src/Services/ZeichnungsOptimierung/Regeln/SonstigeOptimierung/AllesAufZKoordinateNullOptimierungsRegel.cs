/*
 * Flattens drawing objects onto the z = 0 plane. Execute walks every figure from the block
 * iteration service and dispatches by type to a helper that replaces the figure's defining points
 * with copies whose z is zero. Lines, polylines, block references, texts, circles and ellipses are
 * handled; other figure types are left as they are.
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    internal class AllesAufZKoordinateNullOptimierungsRegel : SonstigeOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;

        public AllesAufZKoordinateNullOptimierungsRegel(IBlockIterationsService blockIterationsService) : base(
            "Z-Koordinaten Optimierung", "Setzt Z Koordinaten von Zeichnungsobjekten auf Null", "Sonstiges",
            130)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsAllesAufZKoordinateNullRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            foreach (var figure in _blockIterationsService.GetAllFigures(vdDocument))
            {
                // Because this is an else-if chain, only the first matching branch runs. A
                // subclass of one of the listed types is handled by the earliest branch whose type
                // it matches.
                if (figure is vdLine line)
                {
                    FlatLine(line);
                }
                else if (figure is vdPolyline polyLine)
                {
                    FlatPolyLine(polyLine);
                }
                else if (figure is vdInsert insert)
                {
                    FlatInsert(insert);
                }
                else if (figure is vdText text)
                {
                    FlatText(text);
                }
                else if (figure is vdCircle circle)
                {
                    FlatCircle(circle);
                }
                else if (figure is vdEllipse ellipse)
                {
                    FlatEllipse(ellipse);
                }
            }
        }


        /// <summary>
        /// Builds a new point that keeps x and y and forces z to 0. The helpers assign it back
        /// through the figure's property instead of editing the returned point.
        /// </summary>
        private gPoint FlatPoint(gPoint point)
        {
            return new gPoint(point.x, point.y, 0d);
        }

        private void FlatLine(vdLine line)
        {
            line.StartPoint = FlatPoint(line.StartPoint);
            line.EndPoint = FlatPoint(line.EndPoint);
        }

        private void FlatPolyLine(vdPolyline polyLine)
        {
            // Every vertex is collected into a fresh list, changed or not, so the order is kept.
            // The list is assigned back only when some vertex had a non-zero z. Example: z values
            // 0, 5, 0 set isChanged to true and yield a three-vertex list with every z at 0.
            Vertexes newVertexes = new Vertexes();
            bool isChanged = false;
            foreach (Vertex vertex in polyLine.VertexList)
            {
                if (vertex.VertexPoint.z != 0)
                {
                    isChanged = true;
                    // Only the Z value is set to zero; other vertex data such as bulge is kept.
                    vertex.z = 0d;
                    newVertexes.Add(vertex);
                }
                else
                {
                    newVertexes.Add(vertex);
                }
            }

            if (isChanged)
            {
                polyLine.VertexList = newVertexes;
            }
        }

        private void FlatInsert(vdInsert insert)
        {
            insert.InsertionPoint = FlatPoint(insert.InsertionPoint);
        }

        private void FlatText(vdText text)
        {
            text.InsertionPoint = FlatPoint(text.InsertionPoint);
        }

        private void FlatCircle(vdCircle circle)
        {
            circle.Center = FlatPoint(circle.Center);
        }

        private void FlatEllipse(vdEllipse ellipse)
        {
            ellipse.Center = FlatPoint(ellipse.Center);
        }
    }
}
