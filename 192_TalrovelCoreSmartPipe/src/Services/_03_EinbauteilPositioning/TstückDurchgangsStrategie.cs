/*
 * Builds a pass-through T without placing a component. It lays a vertical pipe from the connection
 * toward the matching pipe's height, then one horizontal pipe from its end to one side. The side
 * comes from the Anschluss side the provider reports for the Verbraucher component id. The
 * strategy returns null when the connection has no direction or its X matches a segment end. It
 * also returns null when the vertical end or the branch end does not project onto the segment. The
 * returned attachment points are the vertical end and the branch end.
 */
using System;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    internal class TstückDurchgangsStrategie : PositioningStrategie
    {
        /// <summary>
        /// The vertical pipe and the side branch are both 0.1 long, unlike the 0.05 vertical in
        /// TstückAbgangsStrategie.
        /// </summary>
        private const double VerticalTlengthInMeter = 0.1;
        private const double HorizontalTlengthInMeter = 0.1;
      
        private readonly IComponentDataProvider _componentDataProvider;

        private readonly SpConnection _curConnection;
        private readonly bool _hasAnbindungsDirection;

        private readonly LineSegment3d _matchingPipeLineSegment;

        private readonly double _matchingPipeZCoordinate;
        private readonly string _verbraucherComponentId;


        public TstückDurchgangsStrategie(SpConnection curConnection, string verbraucherComponentId, LineSegment3d matchingPipeLineSegment,
            IComponentDataProvider componentDataProvider, bool hasAnbindungsDirection)

        {
            _curConnection = curConnection;
            _verbraucherComponentId = verbraucherComponentId;
            _matchingPipeLineSegment = matchingPipeLineSegment;
            // Only this Z is compared with the connection to pick the vertical direction.
            _matchingPipeZCoordinate = matchingPipeLineSegment.MidPoint.Z;
            _componentDataProvider = componentDataProvider;
            _hasAnbindungsDirection = hasAnbindungsDirection;
        }


        public override EinbauteilPositioningResult TryGetEinbauteilPositioningResult()
        {
            // Without a direction there is no horizontal axis to branch along.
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
            // For direction (1,0,0) this is (0,-1,0).
            var yAxis = xAxis.CrossProduct(tmpZAxis).GetNormal();

         

            // Example: connection (3,0,1) above a pipe with midpoint z=0 gives -1, so the vertical
            // end is (3,0,0.9).
            var verticallinePointMultiplier = (_matchingPipeZCoordinate <= connectionPosition.Z) ? -1 : 1;
            var verticallinePoint = connectionPosition + (verticallinePointMultiplier * tmpZAxis * VerticalTlengthInMeter);

            //vertical line
            var resultPipe1 = new SpResultPipe(_curConnection.LayerId, connectionPosition, verticallinePoint);

            //perpendicular line to connectionPosition

            var anschlussSeite = _componentDataProvider.GetAnschlussSeite(_verbraucherComponentId, _curConnection.LayerId);

            // Links maps to -1 and Rechts to +1; any other side throws NotImplementedException
            // instead of declining.
            int anschlussDirectionPointMultiplier;

            switch (anschlussSeite)
            {
                case AnschlussSeite.Links:
                    anschlussDirectionPointMultiplier = -1;
                    break;
                case AnschlussSeite.Rechts:
                    anschlussDirectionPointMultiplier = 1;
                    break;
                default:
                    throw new NotImplementedException();
            }

            //line in direction of verbraucher anschluss
            var anschlussDirectionPoint = verticallinePoint + (anschlussDirectionPointMultiplier * yAxis * HorizontalTlengthInMeter);
            // Continuing the example with Links: -1 × (0,-1,0) × 0.1 puts the branch end at
            // (3,0.1,0.9).
            var resultPipe2 = new SpResultPipe(_curConnection.LayerId, verticallinePoint, anschlussDirectionPoint);


            // Unlike TstückAbgangsStrategie, the vertical end itself must project onto the
            // segment, and the branch end is checked after it.
            if (!IsPerpendicularOnLine(verticallinePoint, _matchingPipeLineSegment))
            {
                return null;
            }

            //No result if perpendicular line would lead to intersection
            if (!IsPerpendicularOnLine(anschlussDirectionPoint, _matchingPipeLineSegment))
            {
                return null;
            }

            // Returns no component, the two pipes, and the vertical end and branch end as the
            // attachment points.
            return new EinbauteilPositioningResult(
                null,
                new[]
                {
                    resultPipe1,
                    resultPipe2,
                },
                verticallinePoint,
                anschlussDirectionPoint);
        }
    }
}
