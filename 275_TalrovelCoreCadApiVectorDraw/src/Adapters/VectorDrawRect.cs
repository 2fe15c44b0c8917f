/*
 * Converts between a CadRect and a VectorDraw vdRect, following the same create, change and
 * read-back path as the other adapters: outbound calls scale the primitive's data by ScaleFactor,
 * inbound calls divide by it. A rectangle travels as an insertion point, a width and a height.
 * FigureRect is the figure that CopySpecificDataToFigure and CopyDataToCadObject act on, so
 * CreateFigure, ChangeFigure or CreateGraphicObject must set it first.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;

using System;

using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawRect : VectorDrawAdapter
    {
        protected vdRect FigureRect;

        public CadRect RectToCad => GraphicPrimitive as CadRect;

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
                throw new InvalidOperationException("Valid Handle missing");

            // The handle lookup finds an existing figure; a figure of another type fails the cast
            // below and throws.
            vdObject obj = doc.FindFromHandle(new vdHandle(RectToCad.Handle), typeof(vdFigure));

            FigureRect = obj as vdRect;

            if (FigureRect != null)
            {
                FigureRect.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(RectToCad, FigureRect, doc);
                CopySpecificDataToFigure(doc);
                FigureRect.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdPolyline");
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            RectToCad.InitScaleData();
            RectToCad.MultiplyScaleData(ScaleFactor);
            // The corner and size are read from BoundingBox, not from _scaleData; a box from (2,3)
            // to (7,5) gives insertion point (2,3), width 5 and height 2.
            FigureRect.InsertionPoint = RectToCad.BoundingBox.BottomLeft.AsVdrawPoint();
            FigureRect.Width = RectToCad.BoundingBox.Width;
            FigureRect.Height = RectToCad.BoundingBox.Height;
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            CopyBaseDataToCadObject(FigureRect, RectFromCad);

            // The insertion point is taken as the lower-left corner, matching the bottom-left
            // corner that CopySpecificDataToFigure writes.
            RectFromCad._scaleData._lowerLeft = FigureRect.InsertionPoint.AsTeighaPoint();
            RectFromCad._scaleData._width = FigureRect.Width;
            RectFromCad._scaleData._height = FigureRect.Height;

            RectFromCad.DivideScaleData(ScaleFactor);
            RectFromCad.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            FigureRect = figure as vdRect;
            RectFromCad = new CadRect() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);

            return RectFromCad;
        }
    }
}
