/*
 * Maps CadPoint primitives to VectorDraw vdPoint figures and back through a single insertion
 * point. Toward the figure the point is scaled by ScaleFactor, and on the way back it is divided
 * by ScaleFactor before AssignScaleData. CreateFigure and ChangeFigure set _figurePoint, and
 * CreateGraphicObject sets both _figurePoint and PointFromCAD, before the copy methods run.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawPoint : VectorDrawAdapter
    {
        protected vdPoint _figurePoint;

        /// <summary>
        /// Reads GraphicObject and is null when that is not a CadPoint.
        /// </summary>
        public CadPoint PointToCAD
        {
            get
            {
                return this.GraphicObject as CadPoint;
            }
        }

        protected CadPoint PointFromCAD { get; set; }

        /// <summary>
        /// Document defaults come before the base data so the copied values override them.
        /// </summary>
        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figurePoint = new vdPoint() { };
            _figurePoint.SetUnRegisterDocument(doc);
            _figurePoint.setDocumentDefaults();

            this.CopyBaseDataToFigure(PointToCAD, _figurePoint, doc);
            this.CopySpecificDataToFigure(doc);

            return _figurePoint;
        }

        /// <summary>
        /// Throws when the handle is empty or the object found is not a vdPoint; Update runs after
        /// both copies.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(PointToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            vdObject o = doc.FindFromHandle(new vdHandle(PointToCAD.Handle), typeof(vdFigure));
            this._figurePoint = o as vdPoint;

            if (_figurePoint != null)
            {
                this._figurePoint.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.PointToCAD, this._figurePoint, doc);
                this.CopySpecificDataToFigure(doc);
                this._figurePoint.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdLine");
        }

        /// <summary>
        /// InitScaleData and MultiplyScaleData must precede reading _point, or the figure gets the
        /// unscaled position.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            this.PointToCAD.InitScaleData();
            this.PointToCAD.MultiplyScaleData(base.ScaleFactor);

            this._figurePoint.InsertionPoint = PointToCAD._scaleData._point.AsVdrawPoint();
        }

        /// <summary>
        /// Fill the raw point, divide by ScaleFactor, then assign; both _figurePoint and
        /// PointFromCAD must already be set.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(_figurePoint, PointFromCAD);
            PointFromCAD._scaleData._point = _figurePoint.InsertionPoint.AsTeighaPoint();
            PointFromCAD.DivideScaleData(ScaleFactor);
            PointFromCAD.AssignScaleData();
        }

        /// <summary>
        /// The flag is set on the new point before the copy reads it.
        /// </summary>
        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            this._figurePoint = figure as vdPoint;
            PointFromCAD = new CadPoint() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);

            return PointFromCAD;
        }
    }
}
