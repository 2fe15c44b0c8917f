/*
 * Holds one flat piece of a traced route: the leader line from start to end, plus a copy shifted
 * sideways by the segment's distance. The shift is the leader's perpendicular, normalised and
 * scaled by _distance. A negative distance puts the copy on the other side, and zero makes it
 * coincide with the leader.
 */
using System.Drawing;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services.Trace
{
    public class HorizontalLineSegment : MultiLineSegment
    {
        public HorizontalLineSegment(Point3d leaderStartPosition, Point3d leaderEndPosition, double distance, Color color, string layerId, MultiLineSegment prevLineSegment)
            : base(distance, color, layerId, prevLineSegment)
        {
            LeaderStartPosition = leaderStartPosition;
            LeaderEndPosition = leaderEndPosition;
           
            var direction1 = new LineSegment3d(leaderStartPosition, leaderEndPosition).Direction;
            var vector3d = direction1.GetPerpendicularVector().GetNormal() * _distance;
            OffsetStartPosition = leaderStartPosition + vector3d;
            OffsetEndPosition = leaderEndPosition + vector3d;
        }

        /// <summary>
        /// Recomputes both offset points, because the perpendicular turns with the leader whenever
        /// the end moves.
        /// </summary>
        public void UpdateSegment(Point3d newLeaderPosition)
        {
            LeaderEndPosition = newLeaderPosition;
            var direction1 = new LineSegment3d(LeaderStartPosition, LeaderEndPosition).Direction;
            var vector3d = direction1.GetPerpendicularVector().GetNormal() * _distance;
            OffsetStartPosition = LeaderStartPosition + vector3d;
            OffsetEndPosition = LeaderEndPosition + vector3d;
        }

        /// <summary>
        /// Moves LeaderEndPosition as a side effect but only returns the shifted line; the stored
        /// offset points stay where they were until UpdateSegment runs.
        /// </summary>
        public LineSegment3d GetUpdateSegment(Point3d newLeaderPosition)
        {
            LeaderEndPosition = newLeaderPosition;

            var direction1 = new LineSegment3d(LeaderStartPosition, LeaderEndPosition).Direction;
            var vector3d = direction1.GetPerpendicularVector().GetNormal() * _distance;
            var startPosition = LeaderStartPosition + vector3d;
            var endPosition = LeaderEndPosition + vector3d;

            return new LineSegment3d(startPosition, endPosition);
        }

    }
}
