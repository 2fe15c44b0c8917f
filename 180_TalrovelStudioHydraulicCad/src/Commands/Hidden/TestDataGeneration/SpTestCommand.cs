/*
 * Serves as the base for test-data commands that visualise geometry in the current drawing. Each
 * helper turns Teigha geometry into CAD primitives on one temporary layer and adds them through
 * CadDocument.Drawing.CadObjects. ShowVec is the building block for the coordinate-system views,
 * which draw x, y and z in red, green and blue. The length and tolerance constants are offered to
 * derived commands.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.EntityModel.Commands;
using JetBrains.Annotations;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration
{
    /// <summary>
    /// The JetBrains annotation keeps inspections from reporting this type and its members as
    /// unused.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public abstract class SpTestCommand : CadEntityCommand
    {
        /// <summary>
        /// Every helper in this class assigns this layer id to what it draws.
        /// </summary>
        protected const string TempLayer = "TalrovelTemporaryLayerId";
        protected const double MinimalPipeLengthInMeter = 0.01;
        protected const double PointEqualTolerance = 0.001;
        /// <summary>
        /// This tolerance is looser than PointEqualTolerance: 0.01 against 0.001.
        /// </summary>
        protected readonly Tolerance PointCompareTolerance = new Tolerance(0.01, 0.01);

        /// <summary>
        /// The origin is the matrix translation. Axes are drawn at their length in the matrix times
        /// scale, without normalising, so a scaled matrix draws longer arrows.
        /// </summary>
        protected void ShowCs(Matrix3d matrix, double scale = 1)
        {
            Vector3d xAxis = matrix.CoordinateSystem3d.Xaxis;
            Vector3d yAxis = matrix.CoordinateSystem3d.Yaxis;
            Vector3d zAxis = matrix.CoordinateSystem3d.Zaxis;
            Point3d center = matrix.Translation.ToPoint3d();
            ShowVec(center, xAxis, CadColors.Red, scale);
            ShowVec(center, yAxis, CadColors.Green, scale);
            ShowVec(center, zAxis, CadColors.Blue, scale);
        }

        /// <summary>
        /// This overload takes the origin straight from the coordinate system instead of from a
        /// translation.
        /// </summary>
        protected void ShowCs(CoordinateSystem3d cs, double scale = 1)
        {
            Vector3d xAxis = cs.Xaxis;
            Vector3d yAxis = cs.Yaxis;
            Vector3d zAxis = cs.Zaxis;
            Point3d center = cs.Origin;
            ShowVec(center, xAxis, CadColors.Red, scale);
            ShowVec(center, yAxis, CadColors.Green, scale);
            ShowVec(center, zAxis, CadColors.Blue, scale);
        }

        /// <summary>
        /// The axes are drawn at the given position, and the matrix translation is ignored.
        /// </summary>
        protected void ShowCs(Matrix3d matrix, Point3d position, double scale = 1)
        {
            Vector3d xAxis = matrix.CoordinateSystem3d.Xaxis;
            Vector3d yAxis = matrix.CoordinateSystem3d.Yaxis;
            Vector3d zAxis = matrix.CoordinateSystem3d.Zaxis;
            ShowVec(position, xAxis, CadColors.Red, scale);
            ShowVec(position, yAxis, CadColors.Green, scale);
            ShowVec(position, zAxis, CadColors.Blue, scale);
        }

        /// <summary>
        /// The four corners go round pos. With pos at the origin, u=(1,0,0), v=(0,1,0) and scale 1,
        /// they are (-1,-1), (1,-1), (1,1) and (-1,1).
        /// </summary>
        protected void ShowPlane(Point3d pos, Vector3d uVec, Vector3d vVec, double scale = 1)
        {
            var p1 = pos - uVec - vVec * scale;
            var p2 = pos + uVec - vVec * scale;
            var p3 = pos + uVec + vVec * scale;
            var p4 = pos - uVec + vVec * scale;
            var pl = new CadPolyLine(p1, p2, p3, p4)
            {
                LayerID = TempLayer,
                Format = new CadFormat(CadColors.LightGrey)
            };
            CadDocument.Drawing.CadObjects.Add(pl, true);
        }

        /// <summary>
        /// A line runs from position to position plus vec times scale, and a solid circle marks the
        /// tip. For example, vec=(2,0,0) and scale 0.5 put the tip 1 unit away with radius 0.01.
        /// </summary>
        protected void ShowVec(Point3d position, Vector3d vec, CadColor color, double scale = 1)
        {
            Point3d p2 = position + (vec * scale);
            var line = new CadLine(position, p2)
            {
                LayerID = TempLayer,
                Format = new CadFormat(color)
            };
            CadDocument.Drawing.CadObjects.Add(line, true);

            var c = new CadCircle(p2, 0.02 * scale)
            {
                LayerID = TempLayer,
                IsSolid = true,
                Format = new CadFormat(color)
            };
            CadDocument.Drawing.CadObjects.Add(c, true);
        }

        protected void ShowLine(LineSegment3d lineSegment, CadColor color, double scale = 1)
        {
            var line = new CadLine(lineSegment.StartPoint, lineSegment.EndPoint)
            {
                LayerID = TempLayer,
                Format = new CadFormat(color)
            };
            CadDocument.Drawing.CadObjects.Add(line, true);
        }

        /// <summary>
        /// A Line3d is unbounded, so only a piece of length 2·scale is drawn, centred on
        /// PointOnLine. Because the direction is normalised first, its magnitude does not change
        /// the length.
        /// </summary>
        protected void ShowLine(Line3d line, CadColor color, double scale = 1)
        {
            var dir = line.Direction.GetNormal();
            var posOnLine = line.PointOnLine;
            var line2 = new CadLine(posOnLine + (dir * scale), posOnLine - (dir * scale))
            {
                LayerID = TempLayer,
                Format = new CadFormat(color)
            };
            CadDocument.Drawing.CadObjects.Add(line2, true);
        }

        /// <summary>
        /// The radius matches the tip marker of ShowVec, 0.02 times scale.
        /// </summary>
        protected void ShowPoint(Point3d position, CadColor color, double scale = 1)
        {
            var c = new CadCircle(position, 0.02 * scale)
            {
                LayerID = TempLayer,
                IsSolid = true,
                Format = new CadFormat(color)
            };
            CadDocument.Drawing.CadObjects.Add(c, true);
        }
    }
}
