/*
 * Converts between a CadPolyLine and a VectorDraw vdPolyline in both directions. Toward
 * VectorDraw, CreateFigure builds a new figure and ChangeFigure finds an existing one by handle;
 * both then run the base copy and CopySpecificDataToFigure, which multiplies the points by
 * ScaleFactor. Back from VectorDraw, CreateGraphicObject stores the figure, makes a fresh
 * CadPolyLine and calls CopyDataToCadObject, which reads the vertices and divides by the same
 * factor. The copy methods work on _figurePolyLine, so one of those three entry calls must set it
 * first.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;

using System;

using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawPolyLine : VectorDrawAdapter
    {
        /// <summary>
        /// Figure stored by the last CreateFigure, ChangeFigure or CreateGraphicObject call; the
        /// copy methods read or write it.
        /// </summary>
        protected vdPolyline _figurePolyLine;

        public CadPolyLine PolyLineToCAD => (GraphicPrimitive as CadPolyLine);

        protected CadPolyLine PolyLineFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figurePolyLine = new vdPolyline();
            _figurePolyLine.SetUnRegisterDocument(doc);
            // Defaults are applied before the copies so the copied values overwrite them.
            _figurePolyLine.setDocumentDefaults();
            CopyBaseDataToFigure(PolyLineToCAD, _figurePolyLine, doc);
            CopySpecificDataToFigure(doc);

            return _figurePolyLine;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            if (String.IsNullOrEmpty(PolyLineToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            vdObject obj = doc.FindFromHandle(new vdHandle(PolyLineToCAD.Handle), typeof(vdFigure));

            _figurePolyLine = obj as vdPolyline;

            if (_figurePolyLine != null)
            {
                _figurePolyLine.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(PolyLineToCAD, _figurePolyLine, doc);
                CopySpecificDataToFigure(doc);
                _figurePolyLine.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdPolyline");
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            PolyLineToCAD.InitScaleData();
            PolyLineToCAD.MultiplyScaleData(ScaleFactor);

            var polyLineVertices = new global::VectorDraw.Geometry.Vertexes();

            foreach (var point in PolyLineToCAD._scaleData._pointArray)
            {
                polyLineVertices.Add(point.AsVdrawPoint());
            }

            _figurePolyLine.VertexList = polyLineVertices;
            // Set on every write, so the figure is always closed; CopyDataToCadObject never reads
            // Flag back.
            _figurePolyLine.Flag = VdConstPlineFlag.PlFlagCLOSE;
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            CopyBaseDataToCadObject(_figurePolyLine, PolyLineFromCAD);
            PolyLineFromCAD._scaleData._numberOfPoints = _figurePolyLine.VertexList.Count;

            // The array is sized from the vertex count just stored and filled in the list's
            // enumeration order, so three vertices fill indices 0 to 2.
            PolyLineFromCAD._scaleData._pointArray = new Teigha.Geometry.Point3d[PolyLineFromCAD._scaleData._numberOfPoints];

            int i = 0;
            foreach (global::VectorDraw.Geometry.Vertex vertex in _figurePolyLine.VertexList)
            {
                PolyLineFromCAD._scaleData._pointArray[i++] = vertex.VertexPoint.AsTeighaPoint();
            }

            // Mirrors CopySpecificDataToFigure, which multiplies by the same ScaleFactor; the
            // values are assigned to the primitive only after dividing.
            PolyLineFromCAD.DivideScaleData(ScaleFactor);
            PolyLineFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            _figurePolyLine = figure as vdPolyline;
            PolyLineFromCAD = new CadPolyLine() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);

            return PolyLineFromCAD;
        }
    }
}
