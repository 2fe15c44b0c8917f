/*
 * Converts a CadHatch to a VectorDraw vdPolyhatch and back. Going to the drawing, the scaled point
 * array becomes one closed polyline that replaces the hatch's first boundary set, and the named
 * pattern and scaled hatch scale are applied. Coming back, the boundary points are read from lines
 * or from a single polyline, a closing duplicate point is dropped, and the values are divided by
 * ScaleFactor. The _figureHatch field links the entry methods to the copy methods.
 */
namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    using System.Linq;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using Teigha.Geometry;
    using global::VectorDraw.Professional.Constants;
    using global::VectorDraw.Professional.vdCollections;
    using global::VectorDraw.Professional.vdFigures;
    using global::VectorDraw.Professional.vdObjects;
    using global::VectorDraw.Professional.vdPrimaries;

    public class VectorDrawHatch : VectorDrawAdapter
    {
        protected vdPolyhatch _figureHatch;

        public CadHatch HatchToCAD => this.GraphicPrimitive as CadHatch;
        protected CadHatch HatchFromCAD { get; set; }

        /// <summary>
        /// The 0.001 tolerance decides point equality in the closing-point check and in
        /// ValidatePointList.
        /// </summary>
        private readonly Tolerance _tolerance = new Tolerance(0.001, 0.001);

        public override vdFigure CreateFigure(vdDocument doc)
        {
            this._figureHatch = new vdPolyhatch();
            this._figureHatch.SetUnRegisterDocument(doc);
            this._figureHatch.setDocumentDefaults();
            this.CopyBaseDataToFigure(this.HatchToCAD, this._figureHatch, doc);
            this.CopySpecificDataToFigure(doc);
            return this._figureHatch;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // A figure can only be changed by its handle, so an empty or null handle throws first.
            if (string.IsNullOrEmpty(this.HatchToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new global::VectorDraw.Professional.vdObjects.vdHandle(this.HatchToCAD.Handle), typeof(global::VectorDraw.Professional.vdPrimaries.vdFigure));
            // A handle that is not found and a figure that is not a vdPolyhatch both lead to the
            // exception below.
            this._figureHatch = figure as vdPolyhatch;
            if (this._figureHatch != null)
            {
                this._figureHatch.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.HatchToCAD, this._figureHatch, doc);
                this.CopySpecificDataToFigure(doc);
                this._figureHatch.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdPolyhatch");
            }
        }

        private void AssignHatchPattern()
        {
            // Only the pattern name is copied back, and HatchProperties must not be null here.
            // With no pattern, HatchFromCAD keeps its pattern as created.
            if (this._figureHatch.HatchProperties.HatchPattern != null)
            {
                this.HatchFromCAD.HatchPattern = this._figureHatch.HatchProperties.HatchPattern.Name;
            }
        }

        private void AssignHatchPattern(vdDocument doc)
        {
            // A null pattern or "_USER" leaves the figure's hatch properties untouched. Any other
            // name replaces them with a new set.
            var hatchPattern = this.HatchToCAD.HatchPattern;

            if (hatchPattern == null || hatchPattern == "_USER")
            {
                return;
            }

            this._figureHatch.HatchProperties = new vdHatchProperties();
            // "SOLID" keeps the fill mode of the new properties. Every other name switches to
            // pattern fill before the pattern is looked up by name.
            if (hatchPattern != "SOLID")
                this._figureHatch.HatchProperties.FillMode = VdConstFill.VdFillModePattern;

            this._figureHatch.HatchProperties.HatchPattern = doc.HatchPatterns.FindName(this.HatchToCAD.HatchPattern);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            this.HatchToCAD.InitScaleData();
            this.HatchToCAD.MultiplyScaleData(this.ScaleFactor);

            // The boundary is one closed polyline built from the scaled points in order. For
            // example, four corner points give a closed four-vertex loop without repeating the
            // first point.
            var curves = new vdCurves();
            var vertexes = new global::VectorDraw.Geometry.Vertexes();
            foreach (var point in this.HatchToCAD._scaleData._pointArray)
            {
                vertexes.Add(point.AsVdrawPoint());
            }

            var pl = new vdPolyline(doc, vertexes);
            pl.SetUnRegisterDocument(doc);
            pl.setDocumentDefaults();

            pl.Flag = VdConstPlineFlag.PlFlagCLOSE;
            curves.AddItem(pl);

            // Only boundary set 0 is replaced: the old set is marked deleted, removed, and the new
            // one is inserted in its place. Any later boundary sets stay as they are.
            if (this._figureHatch.PolyCurves.Count > 0)
            {
                this._figureHatch.PolyCurves[0].Deleted = true;
                this._figureHatch.PolyCurves.RemoveAt(0);
            }

            this._figureHatch.PolyCurves.InsertAt(0, curves);

            // "None" skips both the pattern and the hatch scale.
            if (this.HatchToCAD.HatchPattern != "None")
            {
                this.AssignHatchPattern(doc);
                // For example, a HatchScale of 2 with a ScaleFactor of 1000 gives 2000.
                // CopyDataToCadObject divides by the same factor to return 2.
                this._figureHatch.HatchProperties.HatchScale = this.HatchToCAD.HatchScale * this.ScaleFactor;
            }
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(this._figureHatch, this.HatchFromCAD);

            var listPolyCurves = this._figureHatch.PolyCurves;
            var pointList = new System.Collections.Generic.List<Point3d>();

            // Only the first boundary set is read. If it contains lines, they are used and any
            // polylines are ignored. Otherwise exactly one polyline must be present, and any other
            // content yields no points.
            if (listPolyCurves.Count > 0)
            {
                var lines = listPolyCurves[0].OfType<vdLine>().ToArray();
                var pline = listPolyCurves[0].OfType<vdPolyline>().ToArray();

                // With a ScaleFactor of 1000 the cut-off is 0.1, so lines shorter than that add no
                // start point.
                var cutOffValue = this.ScaleFactor / 10000;

                if (lines.Any())
                {
                    foreach (var line in lines)
                    {
                        if (line.Length() < cutOffValue)
                            continue;

                        pointList.Add(line.StartPoint.AsTeighaPoint());
                    }
                }
                else if (pline.Length == 1)
                {
                    foreach (var point in pline[0].VertexList)
                    {
                        pointList.Add(point.AsTeighaPoint());
                    }
                }
            }

            // With more than two points, a last point equal to the first within 0.001 is dropped.
            // For example, five vertices whose last repeats the first become four.
            if(pointList.Count > 2)
            {
                var firstPoint = pointList.First();
                var lastPoint = pointList.Last();

                if (firstPoint.IsEqualTo(lastPoint, this._tolerance))
                {
                    pointList.RemoveAt(pointList.Count - 1);
                }
            }

            this.HatchFromCAD._scaleData._pointArray = pointList.ToArray();
            // The point count is kept equal to the array length so the two stay in step.
            this.HatchFromCAD._scaleData._numberOfPoints = this.HatchFromCAD._scaleData._pointArray.Length;
            this.HatchFromCAD.DivideScaleData(this.ScaleFactor);
            this.HatchFromCAD.AssignScaleData();
            // This assumes the figure has HatchProperties. The scale is divided by ScaleFactor to
            // mirror the multiplication done when writing.
            this.HatchFromCAD.HatchScale = this._figureHatch.HatchProperties.HatchScale / this.ScaleFactor;
            this.AssignHatchPattern();
        }

        /// <summary>
        /// Returns false when any two points coincide within tolerance, and true for an empty list.
        /// A pair in which one point equals the first and the other equals the last by exact
        /// comparison is exempt, so a closing duplicate does not count.
        /// </summary>
        private bool ValidatePointList(System.Collections.Generic.List<Point3d> pointList)
        {
            var array = pointList.ToArray();

            if (!array.Any())
                return true;

            var first = pointList.First();
            var last = pointList.Last();

            for (int i = 0; i < array.Length; ++i)
            {
                for (int j = 0; j < array.Length; ++j)
                {
                    if (i != j)
                    {
                        if (array[i] == first && array[j] == last)
                            continue;

                        if (array[j] == first && array[i] == last)
                            continue;

                        if (array[i].IsEqualTo(array[j], this._tolerance))
                            return false;
                    }
                }
            }

            return true;
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdPolyhatch. Any other type leaves the field null, and the copy
            // below fails.
            this._figureHatch = figure as vdPolyhatch;
            this.HatchFromCAD = new CadHatch { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);
            return this.HatchFromCAD;
        }
    }
}
