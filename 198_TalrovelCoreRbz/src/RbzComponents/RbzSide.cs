/*
 * One edge of a room's box, held as a line segment with its compass direction. It does nothing
 * when asked to remove itself from a drawing and draws itself as a colored line for debugging.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.Utilities.Geometry;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzSide : RbzBase
    {
        public RbzSide(LineSegment3d lineSegment, SideDirection sideDirection)
        {
            this.LineSegment = lineSegment;
            this.SideDirection = sideDirection;
        }

        public LineSegment3d LineSegment { get; }
        public SideDirection SideDirection { get; }

        /// <summary>
        /// Does nothing, so removing a side from a drawing leaves the drawing unchanged.
        /// </summary>
        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
        }

        /// <summary>
        /// Color shows direction: North blue, East brown, South orange, West green; any other value
        /// draws nothing. Line type and weight come from the inherited DebugVisualizeFormat, and no
        /// redraw is requested.
        /// </summary>
        public override void DebugVisualize(IDrawing cadDocument)
        {
            CadColor color;
            switch (this.SideDirection)
            {
                case SideDirection.North:
                    color = CadColors.Blue;
                    break;
                case SideDirection.East:
                    color = CadColors.Brown;
                    break;
                case SideDirection.South:
                    color = CadColors.Orange;
                    break;
                case SideDirection.West:
                    color = CadColors.Green;
                    break;
                default:
                    return;
            }

            var line = new CadLine(this.LineSegment.StartPoint, this.LineSegment.EndPoint)
            {
                Format = new CadFormat(color, DebugVisualizeFormat.LineType, DebugVisualizeFormat.LineWeight),
                LayerID = "TalrovelTemporaryLayerId"
            };

            cadDocument.CadObjects.Add(line, true);
        }
    }
}
