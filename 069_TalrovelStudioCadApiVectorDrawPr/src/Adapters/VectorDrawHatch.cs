/*
 * Converts a CadHatch into a VectorDraw vdPolyhatch and back again. CreateFigure builds a new
 * polyhatch, and ChangeFigure finds an existing one by handle. Both copy base data and then the
 * boundary and pattern through CopySpecificDataToFigure. CreateGraphicObject works the other way:
 * it reads a figure into a new CadHatch through CopyDataToCadObject. Every copy method works on
 * _figureHatch, so one of those three entry points has to set it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawHatch : VectorDrawAdapter
    {
        protected vdPolyhatch _figureHatch;

        public CadHatch HatchToCAD => GraphicPrimitive as CadHatch;

        protected CadHatch HatchFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureHatch = new vdPolyhatch();
            _figureHatch.SetUnRegisterDocument(doc);
            _figureHatch.setDocumentDefaults();

            CopyBaseDataToFigure(HatchToCAD, _figureHatch, doc);
            CopySpecificDataToFigure(doc);

            return _figureHatch;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(HatchToCAD.Handle))
            {
                throw new InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new vdHandle(HatchToCAD.Handle), typeof(vdFigure));

            _figureHatch = figure as vdPolyhatch;
            if (_figureHatch != null)
            {
                _figureHatch.SetUnRegisterDocument(doc);

                CopyBaseDataToFigure(HatchToCAD, _figureHatch, doc);
                CopySpecificDataToFigure(doc);

                _figureHatch.Update();
            }
            else
            {
                throw new InvalidOperationException("Invalid cast to vdPolyhatch");
            }
        }

        /// <summary>
        /// Only the pattern name is read back. A polyhatch with no pattern leaves the CadHatch's
        /// pattern as it was.
        /// </summary>
        private void AssignHatchPattern()
        {
            if (_figureHatch.HatchProperties.HatchPattern != null)
            {
                HatchFromCAD.HatchPattern = _figureHatch.HatchProperties.HatchPattern.Name;
            }
        }

        private void AssignHatchPattern(vdDocument doc)
        {
            // A null pattern or "_USER" leaves the figure's current hatch properties in place.
            if (HatchToCAD.HatchPattern == null || HatchToCAD.HatchPattern == "_USER")
            {
                return;
            }

            _figureHatch.HatchProperties = new vdHatchProperties();

            // A fresh vdHatchProperties is kept as it is for "SOLID". Every other name switches to
            // pattern fill before the pattern is looked up by name in the document.
            if (HatchToCAD.HatchPattern != "SOLID")
            {
                _figureHatch.HatchProperties.FillMode =
                    VectorDraw.Professional.Constants.VdConstFill.VdFillModePattern;
            }

            _figureHatch.HatchProperties.HatchPattern = doc.HatchPatterns.FindName(HatchToCAD.HatchPattern);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // The scale data is rebuilt and multiplied by ScaleFactor before any point is read, so
            // the boundary is written in scaled units.
            HatchToCAD.InitScaleData();
            HatchToCAD.MultiplyScaleData(ScaleFactor);

            var polyCurve = new vdCurves();

            var first = true;
            Point3d prevPoint = new Point3d();
            Point3d? lastPoint = null;
            // Consecutive points are joined by lines, and the first point is kept so the loop can
            // be closed afterwards. For A, B, C this gives A-B, B-C and then C-A.
            foreach (var pt in HatchToCAD._scaleData._pointArray)
            {
                if (first)
                {
                    lastPoint = pt;
                    first = false;
                }
                else
                {
                    polyCurve.AddItem(new vdLine(prevPoint.AsVdrawPoint(), pt.AsVdrawPoint()));
                }

                prevPoint = pt;
            }

            // With a single point A, the loop adds no line and this step adds a zero-length line
            // A-A. With no points, the curve stays empty.
            if (lastPoint.HasValue)
            {
                polyCurve.AddItem(new vdLine(prevPoint.AsVdrawPoint(), lastPoint.Value.AsVdrawPoint()));
            }

            // Only the first boundary is replaced. The old one is marked deleted and removed so
            // the new curve sits at index 0, which is the one CopyDataToCadObject reads.
            if (_figureHatch.PolyCurves.Count > 0)
            {
                _figureHatch.PolyCurves[0].Deleted = true;
                _figureHatch.PolyCurves.RemoveAt(0);
            }

            _figureHatch.PolyCurves.InsertAt(0, polyCurve);

            // "None" leaves both pattern and hatch scale untouched. Otherwise the scale is stored
            // multiplied: a scale of 2 with ScaleFactor 1000 becomes 2000.
            if (HatchToCAD.HatchPattern != "None")
            {
                AssignHatchPattern(doc);
                _figureHatch.HatchProperties.HatchScale = HatchToCAD.HatchScale * ScaleFactor;
            }
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureHatch, HatchFromCAD);

            var polyCurve = _figureHatch.PolyCurves;
            var pointArray = new List<Point3d>();
            // Takes the start point of each line in the first boundary. Because
            // CopySpecificDataToFigure closes the loop, the lines A-B, B-C, C-A give back A, B, C
            // with no repeated point.
            if (polyCurve.Count > 0 && polyCurve[0] != null)
            {
                pointArray.AddRange(polyCurve[0].OfType<vdLine>().Select(line => line.StartPoint.AsTeighaPoint()));
            }

            HatchFromCAD._scaleData._pointArray = pointArray.ToArray();
            HatchFromCAD._scaleData._numberOfPoints = HatchFromCAD._scaleData._pointArray.Length;
            HatchFromCAD.DivideScaleData(ScaleFactor);
            HatchFromCAD.AssignScaleData();

            // This division undoes the multiplication from writing, so 2000 with ScaleFactor 1000
            // returns to 2.
            HatchFromCAD.HatchScale = _figureHatch.HatchProperties.HatchScale / ScaleFactor;
            AssignHatchPattern();
        }

        public override CadGraphicObject CreateGraphicObject(
            CadDocument doc,
            vdFigure figure,
            bool doNotUseScaleFactor)
        {
            _figureHatch = figure as vdPolyhatch;
            HatchFromCAD = new CadHatch { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };

            CopyDataToCadObject(doc);

            return HatchFromCAD;
        }
    }
}
