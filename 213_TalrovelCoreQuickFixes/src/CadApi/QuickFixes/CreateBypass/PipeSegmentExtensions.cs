/*
 * Extension methods that turn a pipe segment's two connection node positions into 3D points,
 * swapping the Y and Z axes.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass
{
    internal static class PipeSegmentExtensions
    {
        public static Point3D StartPoint(this PipeSegment pipeSegment)
        {
            // The source Z becomes the point's Y and vice versa, so (1, 2, 3) becomes (1, 3, 2).
            // This throws if the node or its position is missing.
            return new Point3D((double)pipeSegment.Anschluss1.Node!.Position!.Value.X, (double)pipeSegment.Anschluss1.Node!.Position!.Value.Z, (double)pipeSegment.Anschluss1.Node!.Position!.Value.Y);
        }

        public static Point3D EndPoint(this PipeSegment pipeSegment)
        {
            // Uses the same axis swap as StartPoint, so both ends stay in one coordinate frame.
            return new Point3D((double)pipeSegment.Anschluss2.Node!.Position!.Value.X, (double)pipeSegment.Anschluss2.Node!.Position!.Value.Z, (double)pipeSegment.Anschluss2.Node!.Position!.Value.Y);
        }
    }
}
