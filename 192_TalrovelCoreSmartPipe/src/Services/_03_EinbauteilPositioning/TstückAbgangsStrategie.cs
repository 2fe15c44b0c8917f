/*
 * Builds a T branch at the connection without placing a component. It lays a short vertical pipe
 * from the connection toward the matching pipe's height, then a horizontal crossbar centred on its
 * end and perpendicular to the connection direction. Both crossbar ends become the attachment
 * points, but only if each projects onto the matching pipe segment. Otherwise, or without a
 * direction, or when the connection's X matches a segment end, the strategy returns null.
 */
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    internal class TstückAbgangsStrategie : PositioningStrategie
    {
        /// <summary>
        /// Height of the vertical pipe; the crossbar is 0.1 long, reaching 0.05 to each side of its
        /// centre.
        /// </summary>
        private const double VerticalTlengthInMeter = 0.05;
        private const double HorizontalTlengthInMeter = 0.1;

        private readonly SpConnection _curConnection;
        private readonly bool _hasAnbindungsDirection;

        private readonly LineSegment3d _matchingPipeLineSegment;

        private readonly double _matchingPipeZCoordinate;


        public TstückAbgangsStrategie(SpConnection curConnection, LineSegment3d matchingPipeLineSegment,
            bool hasAnbindungsDirection)

        {
            _curConnection = curConnection;
            _matchingPipeLineSegment = matchingPipeLineSegment;
            _hasAnbindungsDirection = hasAnbindungsDirection;
            // Only the midpoint's Z decides whether the vertical pipe goes down or up.
            _matchingPipeZCoordinate = _matchingPipeLineSegment.MidPoint.Z;
        }

        public override EinbauteilPositioningResult TryGetEinbauteilPositioningResult()
        {
            if (!_hasAnbindungsDirection)
            {
                return null;
            }

            var connectionPosition = _curConnection.Position;

            //if connection lies at the start or end point of the line -> no result possible
            if (IsXPositionOnMatchingLineEndOrStartPoint(connectionPosition.X, _matchingPipeLineSegment))
            {
                return null;
            }

            var originalDirection = _curConnection.AnbindungsDirection;

            var xAxis = originalDirection.GetNormal();
            var tmpZAxis = Vector3d.ZAxis;
            // A horizontal unit vector across the direction; for direction (1,0,0) it is (0,-1,0).
            var yAxis = xAxis.CrossProduct(tmpZAxis).GetNormal();

            // Example: connection (3,0,1) above a pipe with midpoint z=0 gives -1, so the vertical
            // end is (3,0,0.95); a pipe above the connection gives +1.
            var verticallinePointMultiplier = (_matchingPipeZCoordinate <= connectionPosition.Z) ? -1 : 1;
            var verticallinePoint = connectionPosition + (verticallinePointMultiplier * tmpZAxis * VerticalTlengthInMeter);

            //vertical line
            var resultPipe1 = new SpResultPipe(_curConnection.LayerId,
                            connectionPosition, verticallinePoint);

            //perpendicular line to connectionPosition
            var perpendicularLineStart = verticallinePoint + yAxis * HorizontalTlengthInMeter * 0.5;
            // In that example the crossbar runs from (3,-0.05,0.95) to (3,0.05,0.95).
            var perpendicularLineEnd = verticallinePoint - yAxis * HorizontalTlengthInMeter * 0.5;

            var resultPipe2 = new SpResultPipe(_curConnection.LayerId, perpendicularLineStart, perpendicularLineEnd);

            //No result if perpendicular line would lead to intersection

            if (!IsPerpendicularOnLine(perpendicularLineStart, _matchingPipeLineSegment))
            {
                return null;
            }

            if (!IsPerpendicularOnLine(perpendicularLineEnd, _matchingPipeLineSegment))
            {
                return null;
            }

            // Returns no component, the two pipes, and the crossbar's two ends as the first and
            // second attachment points.
            return new EinbauteilPositioningResult(
                null,
                new[]
                {
                    resultPipe1,
                    resultPipe2,
                },
                perpendicularLineStart,
                perpendicularLineEnd);
        }
    }
}
