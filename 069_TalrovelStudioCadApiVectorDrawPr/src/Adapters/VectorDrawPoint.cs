/*
 * Converts a CadPoint into a VectorDraw vdPoint and back again, mapping the point's scaled
 * position to the figure's insertion point. CreateFigure and ChangeFigure write that position
 * after multiplying it by ScaleFactor. CreateGraphicObject and CopyDataToCadObject read it back
 * and divide by ScaleFactor, so the two directions mirror each other.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawPoint : VectorDrawAdapter
    {
        protected vdPoint _figurePoint;

        public CadPoint PointToCAD => GraphicObject as CadPoint;

        protected CadPoint PointFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figurePoint = new vdPoint();
            _figurePoint.SetUnRegisterDocument(doc);
            _figurePoint.setDocumentDefaults();

            CopyBaseDataToFigure(PointToCAD, _figurePoint, doc);
            CopySpecificDataToFigure(doc);

            return _figurePoint;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // An empty handle, or a figure of another type, both throw, so an existing point is
            // only changed in place.
            if (string.IsNullOrEmpty(PointToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new vdHandle(PointToCAD.Handle), typeof(vdFigure));

            _figurePoint = figure as vdPoint;
            if (_figurePoint != null)
            {
                _figurePoint.SetUnRegisterDocument(doc);

                CopyBaseDataToFigure(PointToCAD, _figurePoint, doc);
                CopySpecificDataToFigure(doc);

                _figurePoint.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdLine");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // The scale data is rebuilt and multiplied by ScaleFactor before the insertion point
            // is taken from it.
            PointToCAD.InitScaleData();
            PointToCAD.MultiplyScaleData(ScaleFactor);
            _figurePoint.InsertionPoint = PointToCAD._scaleData._point.AsVdrawPoint();
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figurePoint, PointFromCAD);
            PointFromCAD._scaleData._point = _figurePoint.InsertionPoint.AsTeighaPoint();
            // Dividing by ScaleFactor before AssignScaleData mirrors the multiplication used when
            // writing.
            PointFromCAD.DivideScaleData(ScaleFactor);
            PointFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(
            CadDocument doc,
            vdFigure figure,
            bool doNotUseScaleFactor
        )
        {
            _figurePoint = figure as vdPoint;
            // The flag is set on the new CadPoint before CopyDataToCadObject runs.
            PointFromCAD = new CadPoint { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };

            CopyDataToCadObject(doc);

            return PointFromCAD;
        }
    }
}
