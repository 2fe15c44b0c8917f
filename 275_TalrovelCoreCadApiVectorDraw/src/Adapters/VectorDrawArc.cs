/*
 * Converts between a CadArc and a VectorDraw vdArc in both directions. CreateFigure builds a new
 * figure and ChangeFigure rewrites the one found by the object's stored handle; both copy base
 * data first and then geometry into the shared _figureArc field. CreateGraphicObject goes the
 * other way: it stores the figure and a fresh CadArc, then CopyDataToCadObject fills the CadArc.
 */
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Colors;
using Teigha.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawArc : VectorDrawAdapter
    {
        /// <summary>
        /// The copy methods read this figure, so CreateFigure, ChangeFigure or CreateGraphicObject
        /// must set it first.
        /// </summary>
        private vdArc _figureArc;

        public CadArc ArcToCad
        {
            get { return this.GraphicObject as CadArc; }
        }

        /// <summary>
        /// Target of the figure-to-object direction, assigned only by CreateGraphicObject.
        /// </summary>
        protected CadArc ArcFromCad { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureArc = new vdArc();
            _figureArc.SetUnRegisterDocument(doc);
            _figureArc.setDocumentDefaults();
            this.CopyBaseDataToFigure(this.ArcToCad, _figureArc, doc);
            this.CopySpecificDataToFigure(doc);
            return _figureArc;
        }

        /// <summary>
        /// The handle is the one SubmitTo or a read-back stored on the object. An empty handle, or
        /// a figure that is not an arc, throws; Update runs only after both copies, so the figure
        /// reflects the new data.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(ArcToCad.Handle))
            {
                throw new InvalidOperationException("Valid Handle missing");
            }
            vdObject vdo = doc.FindFromHandle(new vdHandle(ArcToCad.Handle), typeof(vdFigure));
            _figureArc = vdo as vdArc;
            if (_figureArc != null)
            {
                _figureArc.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure (this.ArcToCad, _figureArc, doc);
                this.CopySpecificDataToFigure (doc);
                _figureArc.Update();
            }
            else
            {
                throw new InvalidOperationException("Invalid cast to vdCircle");
            }
        }

        /// <summary>
        /// Centre and radius go through the scale data, which is reset and then multiplied by
        /// ScaleFactor; start and end angles are copied unscaled from CircularArc3d.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            ArcToCad.InitScaleData();
            ArcToCad.MultiplyScaleData(ScaleFactor);
            _figureArc.Center = ArcToCad._scaleData._center.AsVdrawPoint();
            _figureArc.Radius = ArcToCad._scaleData._radius;
            _figureArc.StartAngle = ArcToCad.CircularArc3d.StartAngle;
            _figureArc.EndAngle = ArcToCad.CircularArc3d.EndAngle;
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            CopyBaseDataToCadObject(_figureArc, ArcFromCad);

            // Centre and radius are read back scaled; the arc's angles are copied from the figure
            // as they are.
            ArcFromCad._scaleData._center = _figureArc.Center.AsTeighaPoint();

            ArcFromCad._scaleData._radius = _figureArc.Radius;

            // AssignScaleData writes centre and radius back into the arc, so the Set call below
            // must follow it: Set keeps those values and only replaces the start and end angles
            // with the figure's.
            ArcFromCad.DivideScaleData(ScaleFactor);
            ArcFromCad.AssignScaleData();
            ArcFromCad.CircularArc3d.Set(ArcFromCad.CircularArc3d.Center, ArcFromCad.CircularArc3d.Normal, ArcFromCad.CircularArc3d.ReferenceVector,
                ArcFromCad.CircularArc3d.Radius, _figureArc.StartAngle, _figureArc.EndAngle);
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            _figureArc = figure as vdArc;
            ArcFromCad = new CadArc
            {
                DoNotUseAdapterScaleFactor = doNotUseScaleFactor
            };
            this.CopyDataToCadObject(doc);
            return ArcFromCad;
        }
    }
}
