/*
 * Maps CadInfiniteLine primitives, held as two points, to VectorDraw vdInfinityLine figures, held
 * as a base point and a direction, and back. Toward the figure the start point becomes the base
 * and the direction is taken from the segment between the scaled start and end points. On the way
 * back the start is the base point and the end is rebuilt from the figure's Direction, so a round
 * trip keeps the start point and the line's direction, but the end point comes from the figure's
 * Direction. CreateFigure, ChangeFigure and CreateGraphicObject set _figureLine before the copy
 * methods use it.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorInfiniteDrawLine : VectorDrawAdapter
    {
        protected vdInfinityLine _figureLine;

        /// <summary>
        /// Reads GraphicObject and is null when that is not a CadInfiniteLine.
        /// </summary>
        public CadInfiniteLine LineToCAD
        {
            get
            {
                return this.GraphicObject as CadInfiniteLine;
            }
        }

        protected CadInfiniteLine LineFromCAD { get; set; }

        /// <summary>
        /// Document defaults come before the base data so the copied values override them.
        /// </summary>
        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureLine = new vdInfinityLine() { };
            _figureLine.SetUnRegisterDocument(doc);
            _figureLine.setDocumentDefaults();

            this.CopyBaseDataToFigure(LineToCAD, _figureLine, doc);
            this.CopySpecificDataToFigure(doc);

            return _figureLine;
        }

        /// <summary>
        /// Throws when the handle is empty or the object found is not a vdInfinityLine; Update runs
        /// after both copies.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(LineToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            vdObject o = doc.FindFromHandle(new vdHandle(LineToCAD.Handle), typeof(vdFigure));
            this._figureLine = o as vdInfinityLine;

            if (_figureLine != null)
            {
                this._figureLine.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.LineToCAD, this._figureLine, doc);
                this.CopySpecificDataToFigure(doc);
                this._figureLine.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdLine");
        }

        /// <summary>
        /// Scaling must come before the segment is built, so the base point is in scaled units.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            this.LineToCAD.InitScaleData();
            this.LineToCAD.MultiplyScaleData(base.ScaleFactor);

            var startPoint = LineToCAD._scaleData._startPoint;
            var endPoint = LineToCAD._scaleData._endPoint;
            // The segment is used only to obtain the direction from start to end.
            var lineSeg = new Teigha.Geometry.LineSegment3d(startPoint, endPoint);

            this._figureLine.BasePoint = startPoint.AsVdrawPoint();
            this._figureLine.Direction = lineSeg.Direction.AsVdrawVector();
        }

        /// <summary>
        /// Requires _figureLine and LineFromCAD to be set; both points are filled before
        /// DivideScaleData and AssignScaleData run.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(_figureLine, LineFromCAD);
            LineFromCAD._scaleData._startPoint = _figureLine.BasePoint.AsTeighaPoint();
            // The end point is taken one direction step from the base point, so it lies on the
            // line and is divided by ScaleFactor like a position.
            LineFromCAD._scaleData._endPoint = LineFromCAD._scaleData._startPoint + _figureLine.Direction.AsTeighaPoint().GetAsVector();
            LineFromCAD.DivideScaleData(ScaleFactor);
            LineFromCAD.AssignScaleData();
        }

        /// <summary>
        /// The flag is set as its own statement, still before the copy reads it.
        /// </summary>
        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            this._figureLine = figure as vdInfinityLine;
            LineFromCAD = new CadInfiniteLine();
            LineFromCAD.DoNotUseAdapterScaleFactor = doNotUseScaleFactor;
            this.CopyDataToCadObject(doc);

            return LineFromCAD;
        }
    }
}
