/*
 * Maps CadLine primitives to VectorDraw vdLine figures and back through their start and end
 * points. Toward the figure the points are scaled by ScaleFactor first; from the figure they are
 * read raw, divided by ScaleFactor and then assigned. CreateFigure and ChangeFigure set
 * _figureLine, and CreateGraphicObject sets both _figureLine and LineFromCAD, before the copy
 * methods run.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawLine : VectorDrawAdapter
    {
        protected vdLine _figureLine;

        /// <summary>
        /// Reads GraphicObject, while the leader and text adapters read GraphicPrimitive; null when
        /// it is not a CadLine.
        /// </summary>
        public CadLine LineToCAD
        {
            get
            {
                return this.GraphicObject as CadLine;
            }
        }

        protected CadLine LineFromCAD { get; set; }

        /// <summary>
        /// Document defaults come before the base data so the copied values override them.
        /// </summary>
        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureLine = new vdLine() { };
            _figureLine.SetUnRegisterDocument(doc);
            _figureLine.setDocumentDefaults();

            this.CopyBaseDataToFigure(LineToCAD, _figureLine, doc);
            this.CopySpecificDataToFigure(doc);

            return _figureLine;
        }

        /// <summary>
        /// Throws when the handle is empty or the object found is not a vdLine; Update runs after
        /// both copies.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(LineToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            vdObject o = doc.FindFromHandle(new vdHandle(LineToCAD.Handle), typeof(vdFigure));
            this._figureLine = o as vdLine;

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
        /// InitScaleData and MultiplyScaleData must run before the points are read, otherwise the
        /// figure gets unscaled coordinates.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            this.LineToCAD.InitScaleData();
            this.LineToCAD.MultiplyScaleData(base.ScaleFactor);

            this._figureLine.StartPoint = LineToCAD._scaleData._startPoint.AsVdrawPoint();
            this._figureLine.EndPoint = LineToCAD._scaleData._endPoint.AsVdrawPoint();
        }

        /// <summary>
        /// Order is fill raw points, divide by ScaleFactor, then AssignScaleData; _figureLine and
        /// LineFromCAD must already be set.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(_figureLine, LineFromCAD);
            LineFromCAD._scaleData._startPoint = _figureLine.StartPoint.AsTeighaPoint();
            LineFromCAD._scaleData._endPoint = _figureLine.EndPoint.AsTeighaPoint();
            LineFromCAD.DivideScaleData(ScaleFactor);
            LineFromCAD.AssignScaleData();
        }

        /// <summary>
        /// The flag is set on the new line before the copy reads it.
        /// </summary>
        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            this._figureLine = figure as vdLine;
            LineFromCAD = new CadLine() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);

            return LineFromCAD;
        }
    }
}
