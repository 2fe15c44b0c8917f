/*
 * Converts arcs both ways between the CAD model's CadArc and the drawing library's vdArc figure.
 * CreateFigure builds a new figure, and ChangeFigure finds an existing one by the CadArc's handle.
 * Both then copy the base data, followed by the arc data through CopySpecificDataToFigure.
 * CreateGraphicObject goes the other way: it stores the figure and fills a new CadArc through
 * CopyDataToCadObject. The _figureArc field carries the figure between steps, so one of the three
 * entry points must set it before either copy method runs.
 */
using Geom = VectorDraw.Geometry;

using VDPrimaries = VectorDraw.Professional.vdPrimaries;
using VDFigures = VectorDraw.Professional.vdFigures;
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions.Internal;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawArc : VectorDrawAdapter
    {
        /// <summary>
        /// Set by CreateFigure, ChangeFigure or CreateGraphicObject. The copy methods read it
        /// without a null check, so calling them first ends in a NullReferenceException.
        /// </summary>
        private VDFigures.vdArc _figureArc;

        public CadArc ArcToCad => GraphicObject as CadArc;
        protected CadArc ArcFromCad { get; set; }

        public override VDPrimaries.vdFigure CreateFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            _figureArc = new VDFigures.vdArc();

            _figureArc.SetUnRegisterDocument(doc);
            _figureArc.setDocumentDefaults();

            this.CopyBaseDataToFigure(this.ArcToCad, this._figureArc, doc);
            this.CopySpecificDataToFigure(doc);
            return _figureArc;
        }

        public override void ChangeFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            // The existing figure can only be found by its handle, so a null or empty handle is
            // rejected before any lookup.
            if (string.IsNullOrEmpty(ArcToCad.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            var foundObject = doc.FindFromHandle(new VectorDraw.Professional.vdObjects.vdHandle(ArcToCad.Handle), typeof(VDPrimaries.vdFigure));
            _figureArc = foundObject as VDFigures.vdArc;
            if (_figureArc != null)
            {
                _figureArc.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.ArcToCad, _figureArc, doc);
                this.CopySpecificDataToFigure(doc);
                _figureArc.Update();
                return;
            }
            else
                throw new InvalidOperationException("Invalid cast to vdCircle");
        }


        public override void CopySpecificDataToFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            // Scale data is rebuilt from the arc and multiplied by the adapter's ScaleFactor.
            // Center and radius therefore come from the scaled values, while the start and end
            // angles are copied straight from CircularArc3d.
            this.ArcToCad.InitScaleData();
            this.ArcToCad.MultiplyScaleData(this.ScaleFactor);

            _figureArc.Center = ArcToCad._scaleData._center.AsVdrawPoint();
            _figureArc.Radius = ArcToCad._scaleData._radius;
            _figureArc.StartAngle = ArcToCad.CircularArc3d.StartAngle;
            _figureArc.EndAngle = ArcToCad.CircularArc3d.EndAngle;
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            this.CopyBaseDataToCadObject(this._figureArc, this.ArcFromCad);

            this.ArcFromCad._scaleData._center = _figureArc.Center.AsTeighaPoint();
            this.ArcFromCad._scaleData._radius = _figureArc.Radius;

            // This reverses the figure path: figure values go into the scale data, are divided by
            // ScaleFactor and are assigned back. Set then rebuilds CircularArc3d from its own
            // center, normal, reference vector and radius, plus the figure's start and end angles.
            this.ArcFromCad.DivideScaleData(this.ScaleFactor);
            this.ArcFromCad.AssignScaleData();
            this.ArcFromCad.CircularArc3d.Set(this.ArcFromCad.CircularArc3d.Center, this.ArcFromCad.CircularArc3d.Normal, this.ArcFromCad.CircularArc3d.ReferenceVector,
                this.ArcFromCad.CircularArc3d.Radius, _figureArc.StartAngle, _figureArc.EndAngle);
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, VDPrimaries.vdFigure figure, bool doNotUseScaleFactor)
        {
            _figureArc = figure as VDFigures.vdArc;
            // The flag is set on the new arc before CopyDataToCadObject runs, so it is already in
            // place during the copy.
            this.ArcFromCad = new CadArc
            {
                DoNotUseAdapterScaleFactor = doNotUseScaleFactor
            };

            CopyDataToCadObject(doc);
            return ArcFromCad;
        }


    }
}
