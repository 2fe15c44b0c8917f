/*
 * Converts a CadRect to a VectorDraw vdRect and back, describing the rectangle by its lower-left
 * corner, width and height. Writing multiplies the CAD object's scale data by ScaleFactor and then
 * takes the corner and size from its bounding box. Reading stores the figure's insertion point,
 * width and height in a new CadRect's scale data and divides by the factor. FigureRect is set by
 * CreateFigure, ChangeFigure or CreateGraphicObject before the copy methods use it.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawRect : VectorDrawAdapter
    {
        protected vdRect FigureRect;
        public CadRect RectToCad
        {
            get
            {
                return this.GraphicPrimitive as CadRect;
            }
        }
        protected CadRect RectFromCad { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            FigureRect = new vdRect();
            FigureRect.SetUnRegisterDocument(doc);
            FigureRect.setDocumentDefaults();

            CopyBaseDataToFigure(RectToCad, FigureRect, doc);
            CopySpecificDataToFigure(doc);

            return FigureRect;
        }

        public override void ChangeFigure(vdDocument doc)
        {

            if (String.IsNullOrEmpty(RectToCad.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            vdObject actObject = doc.FindFromHandle(new vdHandle(RectToCad.Handle), typeof(vdFigure));

            // Null here covers both a missing handle and a figure that is not a rectangle.
            FigureRect = actObject as vdRect;

            if (FigureRect != null)
            {
                FigureRect.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(RectToCad, FigureRect, doc);
                CopySpecificDataToFigure(doc);
                FigureRect.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdRect");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            RectToCad.InitScaleData();
            RectToCad.MultiplyScaleData(ScaleFactor);
            // Corner, width and height are read from BoundingBox after the scale data has been
            // multiplied.
            FigureRect.InsertionPoint = RectToCad.BoundingBox.BottomLeft.AsVdrawPoint();
            FigureRect.Width = RectToCad.BoundingBox.Width;
            FigureRect.Height = RectToCad.BoundingBox.Height;

        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(FigureRect, RectFromCad);
            // The insertion point is stored as the lower-left corner, matching the BottomLeft used
            // when writing the figure.
            RectFromCad._scaleData._lowerLeft = FigureRect.InsertionPoint.AsTeighaPoint();
            RectFromCad._scaleData._width = FigureRect.Width;
            RectFromCad._scaleData._height = FigureRect.Height;
            RectFromCad.DivideScaleData(ScaleFactor);
            RectFromCad.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdRect; the as-cast leaves the field null for any other type.
            FigureRect = figure as vdRect;
            RectFromCad = new CadRect();
            // The flag is set before CopyDataToCadObject runs.
            RectFromCad.DoNotUseAdapterScaleFactor = doNotUseScaleFactor;
            CopyDataToCadObject(doc);
            return this.RectFromCad;
        }
    }
}
