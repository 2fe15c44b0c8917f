/*
 * Converts a CadLine to a VectorDraw vdLine and back through its start and end points. On the way
 * to the figure, the points come from the CAD object's scale data after multiplication by
 * ScaleFactor. On the way back, they are stored in a new CadLine's scale data and divided by the
 * same factor. The _figureLine field is set by CreateFigure, ChangeFigure or CreateGraphicObject
 * and then read by the copy methods.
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
    public class VectorDrawLine : VectorDrawAdapter
    {
        protected vdLine _figureLine;

        public CadLine LineToCAD
        {
            get
            {
                return this.GraphicObject as CadLine;
            }
        }
        protected CadLine LineFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureLine = new vdLine();
            _figureLine.SetUnRegisterDocument(doc);
            _figureLine.setDocumentDefaults();

            CopyBaseDataToFigure(LineToCAD, _figureLine, doc);
            CopySpecificDataToFigure(doc);

            return _figureLine;
        }

        public override void ChangeFigure(vdDocument doc)
        {

            if (String.IsNullOrEmpty(LineToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            vdObject actObject = doc.FindFromHandle(new vdHandle(LineToCAD.Handle), typeof(vdFigure));

            // Null here covers both a missing handle and a figure that is not a line; either ends
            // in the exception below.
            _figureLine = actObject as vdLine;

            if (_figureLine != null)
            {
                _figureLine.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(LineToCAD, _figureLine, doc);
                CopySpecificDataToFigure(doc);
                _figureLine.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdLine");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            LineToCAD.InitScaleData();
            LineToCAD.MultiplyScaleData(ScaleFactor);
            // Both endpoints are read after multiplication. With ScaleFactor 3, a start point (1,
            // 2, 0) is written as (3, 6, 0).
            _figureLine.StartPoint = LineToCAD._scaleData._startPoint.AsVdrawPoint();
            _figureLine.EndPoint = LineToCAD._scaleData._endPoint.AsVdrawPoint();
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureLine, LineFromCAD);
            LineFromCAD._scaleData._startPoint = _figureLine.StartPoint.AsTeighaPoint();
            LineFromCAD._scaleData._endPoint = _figureLine.EndPoint.AsTeighaPoint();
            // Division comes after both endpoints are read, reversing the multiplication done in
            // CopySpecificDataToFigure.
            LineFromCAD.DivideScaleData(ScaleFactor);
            LineFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdLine; the as-cast leaves the field null for any other type.
            _figureLine = figure as vdLine;
            LineFromCAD = new CadLine();
            // The flag is set before CopyDataToCadObject runs.
            LineFromCAD.DoNotUseAdapterScaleFactor = doNotUseScaleFactor;
            CopyDataToCadObject(doc);
            return this.LineFromCAD;
        }

    }
}
