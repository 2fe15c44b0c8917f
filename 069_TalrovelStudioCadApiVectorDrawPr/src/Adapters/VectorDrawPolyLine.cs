/*
 * Converts a CadPolyLine to a VectorDraw vdPolyline and back. Writing turns the scaled point array
 * into a new vertex list and marks the polyline closed. Reading sizes a point array from the
 * figure's vertex count and fills it in order before dividing by ScaleFactor. The _figurePolyLine
 * field is set by CreateFigure, ChangeFigure or CreateGraphicObject before the copy methods use
 * it.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawPolyLine : VectorDrawAdapter
    {
        protected vdPolyline _figurePolyLine;
        public CadPolyLine PolyLineToCAD
        {
            get
            {
                return this.GraphicPrimitive as CadPolyLine;
            }
        }
        protected CadPolyLine PolyLineFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figurePolyLine = new vdPolyline();
            _figurePolyLine.SetUnRegisterDocument(doc);
            _figurePolyLine.setDocumentDefaults();

            CopyBaseDataToFigure(PolyLineToCAD, _figurePolyLine, doc);
            CopySpecificDataToFigure(doc);

            return _figurePolyLine;
        }

        public override void ChangeFigure(vdDocument doc)
        {

            if (String.IsNullOrEmpty(PolyLineToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            vdObject actObject = doc.FindFromHandle(new vdHandle(PolyLineToCAD.Handle), typeof(vdFigure));

            // Null here covers both a missing handle and a figure that is not a polyline.
            _figurePolyLine = actObject as vdPolyline;

            if (_figurePolyLine != null)
            {
                _figurePolyLine.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(PolyLineToCAD, _figurePolyLine, doc);
                CopySpecificDataToFigure(doc);
                _figurePolyLine.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdPolyline");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            PolyLineToCAD.InitScaleData();
            PolyLineToCAD.MultiplyScaleData(ScaleFactor);
            // A new Vertexes list is built on each call and replaces VertexList, so vertices from
            // an earlier state are not kept.
            Vertexes vertexes = new Vertexes();

            foreach (Point3d point in PolyLineToCAD._scaleData._pointArray)
            {
                vertexes.Add(point.AsVdrawPoint());
            }

            _figurePolyLine.VertexList = vertexes;
            // The figure is flagged closed on every copy.
            _figurePolyLine.Flag = VdConstPlineFlag.PlineClose;
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figurePolyLine, PolyLineFromCAD);
            // The point count and array size come from the figure's vertex list, so an empty list
            // yields a zero-length array. i fills the array in list order.
            PolyLineFromCAD._scaleData._numberOfPoints = _figurePolyLine.VertexList.Count;
            PolyLineFromCAD._scaleData._pointArray = new Point3d[PolyLineFromCAD._scaleData._numberOfPoints];
            int i = 0;

            foreach (Vertex pLineVertex in _figurePolyLine.VertexList)
            {
                PolyLineFromCAD._scaleData._pointArray[i++] = pLineVertex.VertexPoint.AsTeighaPoint();
            }

            // Division runs after all points are copied. With ScaleFactor 2, a vertex at (4, 6, 0)
            // is stored as (2, 3, 0).
            PolyLineFromCAD.DivideScaleData(ScaleFactor);
            PolyLineFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdPolyline; the as-cast leaves the field null for any other
            // type.
            _figurePolyLine = figure as vdPolyline;
            PolyLineFromCAD = new CadPolyLine() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);
            return this.PolyLineFromCAD;
        }
    }
}
