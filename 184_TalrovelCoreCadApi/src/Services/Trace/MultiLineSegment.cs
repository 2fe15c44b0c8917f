/*
 * Base of every route piece. It holds the leader and offset endpoints, a layer, a color, and a
 * link to the piece before it. Segments therefore form a backward chain that the trimming and
 * vertical-link code walks. _distance is the sideways offset from the leader; a value of exactly 0
 * marks the leader itself.
 */
using System.Drawing;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services.Trace
{
    public abstract class MultiLineSegment
    {
        protected readonly double _distance;

        protected MultiLineSegment(double distance, Color color, string layerId, MultiLineSegment prevLineSegment)
        {
            _distance = distance;
            Color = color;
            LayerId = layerId;
            Prev = prevLineSegment;
            Color = color;
        }

        public Point3d LeaderStartPosition { get; set; }
        public Point3d LeaderEndPosition { get; set; }
        public string LayerId { get; set; }
        public Point3d OffsetStartPosition { get; set; }
        public Point3d OffsetEndPosition { get; set; }
        
        public Color Color { get; set; }
        /// <summary>
        /// An infinite line through the offset points with Z dropped, used for the colinear check
        /// and the corner intersection.
        /// </summary>
        public Line2d OffsetLine2d => new Line2d(new Point2d(OffsetStartPosition.X, OffsetStartPosition.Y), new Point2d(OffsetEndPosition.X, OffsetEndPosition.Y));
        public LineSegment3d OffsetLineSegment3d => new LineSegment3d(OffsetStartPosition, OffsetEndPosition);
        public MultiLineSegment Prev{ get; set; }

        public bool IsLeader => _distance == 0;
    }
}
