/*
 * Removes zero-length lines and collapses near-duplicate vertices in polylines, limited in both
 * cases to figures on unlocked layers. Execute handles plain lines first and polylines second, and
 * each step asks the block iteration service for a fresh figure list. A single tolerance of 0.001
 * drawing units applies to both steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public class NullLinienOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private const double Tolerance = 0.001;

        private readonly IBlockIterationsService _blockIterationsService;
        
        public NullLinienOptimierungsRegel(IBlockIterationsService blockIterationsService) : base("Nulllinien Optimierung", "Entfernt Nulllinien", "Text und Linien Optimierung", 140)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsNullLinienRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            RemoveZeroLines(vdDocument);
            RemoveZeroPolyLines(vdDocument);
        }

        private void RemoveZeroLines(vdDocument vdDocument)
	    {
		    var lines = _blockIterationsService.GetAllFiguresOnUnlockedLayers(vdDocument).OfType<vdLine>();
		    foreach (var vdLine in lines)
		    {
			    // A line shorter than 0.001, for example from (1,1) to (1.0004,1), is removed
			    // through the iteration service.
			    if (Math.Abs(vdLine.Length()) < Tolerance)
				    _blockIterationsService.RemoveFigure(vdLine);
		    }
	    }

        private void RemoveZeroPolyLines(vdDocument vdDocument)
		{
			var polylines = _blockIterationsService.GetAllFiguresOnUnlockedLayers(vdDocument).OfType<vdPolyline>();

		    foreach (var polyline in polylines)
		    {
			    // Polylines on layers whose name starts with DEND_HL keep all their vertices.
			    if (polyline.Layer.Name.StartsWith("DEND_HL")) continue;
				var vertexes = polyline.VertexList.Cast<Vertex>().Select(vertext => vertext.AsgPoint()).ToList();
				var validVertexes = new List<gPoint>(); 
				gPoint lastValidPoint = null;
				// The first vertex is always kept. A later vertex is kept only if its x or y
				// differs by more than 0.001 from the vertex before it; z is not compared. For
				// (0,0), (0.0005,0), (5,0), the middle vertex is dropped because it is only 0.0005
				// away in x and 0 away in y.
				foreach (var vertex in vertexes)
				{
					if (lastValidPoint == (gPoint) null)
					{
						validVertexes.Add(vertex);
					}
					else
					{
						if (Math.Abs(vertex.x - lastValidPoint.x) > Tolerance ||
						    Math.Abs(vertex.y - lastValidPoint.y) > Tolerance)
						{
							validVertexes.Add(vertex);
						}
					}

					// The next comparison uses this input vertex whether or not it was kept.
					lastValidPoint = vertex.Point2d;
				}

				// The vertex list is replaced only when at least one vertex was dropped.
				if (validVertexes.Count < vertexes.Count)
				{
					var newVertexes = new Vertexes();
					foreach (var validVertex in validVertexes)
						newVertexes.Add(validVertex);
					polyline.VertexList = newVertexes;
				}
		    }
	    }
    }
}
