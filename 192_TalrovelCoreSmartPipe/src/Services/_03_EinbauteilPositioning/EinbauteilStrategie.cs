/*
 * Places an Einbauteil at a connection, oriented by the connection's direction, and checks that
 * its attachment points project onto the matching pipe segment. The public
 * TryGetEinbauteilPositioningResult gets the Einbauteil id from the overridable
 * TryGetEinbauteilComponentId and passes it to the private overload. That overload builds a
 * transform from the connection's direction frame and rotates it as the provider's rotation value
 * requires. It then maps the Anschluss offsets through the transform and may add an extension pipe
 * at the first Anschluss. Any failed precondition or check yields null, so the calling service can
 * try its next strategy.
 */
using System;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    internal class EinbauteilStrategie : PositioningStrategie
    {
        /// <summary>
        /// Angles in radians, used by the rotation switch below.
        /// </summary>
        private const double RadAngle180 = Math.PI;
        /// <summary>
        /// A turn by RadAngle360 is a full turn, so it leaves the frame as it was after the first
        /// rotation.
        /// </summary>
        private const double RadAngle360 = Math.PI * 2;
        private const double RadAngle90 = Math.PI / 2;
        private readonly SpComponent _curComponent;
        private readonly SpConnection _curConnection;
        private readonly bool _hasAnbindungsDirection;
        private readonly LineSegment3d _matchingLineSegment;
        private readonly double _matchingLineSegmentZCoordinate;
        /// <summary>
        /// Protected so that derived strategies can query the provider too.
        /// </summary>
        protected readonly IComponentDataProvider ComponentDataProvider;

        public EinbauteilStrategie(SpComponent curComponent, SpConnection curConnection,
            LineSegment3d matchingLineSegment, IComponentDataProvider componentDataProvider, bool hasAnbindungsDirection)
        {
            _curComponent = curComponent;
            _curConnection = curConnection;
            _matchingLineSegment = matchingLineSegment;
            // Only the midpoint's Z is kept; it decides whether VerticalAuto resolves to Top or
            // Bottom.
            _matchingLineSegmentZCoordinate = matchingLineSegment.MidPoint.Z;
            ComponentDataProvider = componentDataProvider;
            _hasAnbindungsDirection = hasAnbindungsDirection;
        }



        private EinbauteilPositioningResult TryGetEinbauteilPositioningResult(string einbauteilId, string componentId,
            LineSegment3d matchingLineSegment)
        {
            // Without a connection direction there is no frame to orient the part in.
            if (!_hasAnbindungsDirection)
            {
                return null;
            }

            var connectionPosition = _curConnection.Position;

            // Only X is compared, so a connection whose X matches either segment end within 0.001
            // is rejected even if Y differs.
            if (IsXPositionOnMatchingLineEndOrStartPoint(connectionPosition.X, matchingLineSegment))
            {
                return null;
            }

            var layer = _curConnection.LayerId;

            // Anschluss1 is a required offset vector; Anschluss2 is optional and stays null for
            // parts with one Anschluss.
            var anschlüsse = ComponentDataProvider.GetEinbauteilAnschlüsse(einbauteilId, layer);

            var anschluss1 = anschlüsse.Anschluss1;
            var anschluss2 = anschlüsse.Anschluss2;

            var directionVector = _curConnection.AnbindungsDirection;

            var tmpZAxsis = Vector3d.ZAxis;
            // A horizontal vector across the direction; for direction (1,0,0) it is (0,-1,0).
            var yAxsis = directionVector.CrossProduct(tmpZAxsis);

            // A local frame with its X along yAxsis and its Y along the connection direction.
            var directionCooridnateSystem = new CoordinateSystem3d(Point3d.Origin, yAxsis, directionVector);
            // Maps the world origin and axes onto that frame placed at the connection, so local
            // offsets become world points.
            var xMatrixToOriginal = Matrix3d.AlignCoordinateSystem(Point3d.Origin,
                Vector3d.XAxis, Vector3d.YAxis,
                Vector3d.ZAxis,
                connectionPosition, directionCooridnateSystem.Xaxis, directionCooridnateSystem.Yaxis,
                directionCooridnateSystem.Zaxis);

            double xAxsisRot;
            double? zSecondaxsisRot = null;

            var einbauteilRotation = ComponentDataProvider.GetEinbauteilRotation(einbauteilId, componentId, layer);
            if (einbauteilRotation == EinbauteilRotation.VerticalAuto)
            {
                // A pipe midpoint at or below the connection selects Top. Example: pipe at z=0 and
                // connection at z=1 give Top and a -90° turn.
                einbauteilRotation = _matchingLineSegmentZCoordinate <= connectionPosition.Z
                    ? EinbauteilRotation.Top
                    : EinbauteilRotation.Bottom;
            }

            switch (einbauteilRotation)
            {
                case EinbauteilRotation.Top:
                    xAxsisRot = -RadAngle90;
                    break;
                case EinbauteilRotation.Bottom:
                    xAxsisRot = RadAngle90;
                    break;
                case EinbauteilRotation.Horizontal1:
                    xAxsisRot = RadAngle90;
                    zSecondaxsisRot = RadAngle360;
                    break;
                case EinbauteilRotation.Horizontal2:
                    xAxsisRot = RadAngle90;
                    zSecondaxsisRot = RadAngle180;
                    break;
                default:
                    throw new NotImplementedException();
            }

            // The turn is about yAxsis through the connection position and tilts the frame by 90°
            // one way or the other.
            var rotationMatrixAxis = Matrix3d.Rotation(xAxsisRot, yAxsis,
                connectionPosition); //rotate X asxsis into YAxsis(if connections direction is parallel)
            // PreMultiplyBy makes the alignment apply first and the rotation after it.
            var rotationMatrixToOriginal = xMatrixToOriginal.PreMultiplyBy(rotationMatrixAxis);

            if (zSecondaxsisRot.HasValue)
            {
                var zAxsisRotateMatrix =
                    Matrix3d.Rotation(zSecondaxsisRot.Value, directionVector,
                        connectionPosition); //flip Y Axsis to negative on matrix rotation
                // This second turn applies after the first, about the connection direction through
                // the connection point.
                rotationMatrixToOriginal = rotationMatrixToOriginal.PreMultiplyBy(zAxsisRotateMatrix);
            }


            // Each Anschluss offset is given in the local frame and is carried into world
            // coordinates by the combined matrix.
            var anschlussPoint1 = GetDirectionAnschlussPoint(anschluss1, rotationMatrixToOriginal);

            Point3d? anschlussPoint2;

            if (anschluss2.HasValue)
            {
                anschlussPoint2 = GetDirectionAnschlussPoint(anschluss2.Value, rotationMatrixToOriginal);
            }
            else
            {
                anschlussPoint2 = null;
            }

            var coordinateSystem = rotationMatrixToOriginal.CoordinateSystem3d;
            var componentLayerName = ComponentDataProvider.GetEinbauteilLayer(einbauteilId);
            // When the provider returns null, the connection's layer is used.
            if (componentLayerName == null)
            {
                componentLayerName = layer; //default layer same as pipe
            }

            // Built before the checks below, and discarded if either check fails.
            var resultComponent = new SpResultComponent(coordinateSystem, einbauteilId, componentLayerName);

            //Both positions so perpendicular on matching line
            if (!IsPerpendicularOnLine(anschlussPoint1, matchingLineSegment))
            {
                return null; //no result
            }

            // A missing second Anschluss passes, because a null point counts as valid.
            if (!IsPerpendicularOnLine(anschlussPoint2, matchingLineSegment))
            {
                return null; //no result
            }

            // When a length is given, a straight pipe of that length runs from Anschluss1 along
            // the part's local X axis, and the attachment point moves to its far end. Example: 0.2
            // moves it 0.2 further out.
            var optionalAnschlussExtension = ComponentDataProvider.GetOptionalAnschlussExtension(einbauteilId);

            SpResultPipe[] resultPipes;

            if (optionalAnschlussExtension.HasValue)
            {
                var startExtensionPoint =anschlussPoint1;
                var endExtensionPoint = anschlussPoint1 + coordinateSystem.Xaxis.GetNormal() * optionalAnschlussExtension.Value;
                resultPipes = new[]
               {
                   new SpResultPipe(layer, startExtensionPoint, endExtensionPoint),

               };

                anschlussPoint1 = endExtensionPoint;
            }
            else
            {
                // Without an extension there are no extra pipes and Anschluss1 stays where it is.
                resultPipes = new SpResultPipe[0];
            }

            var result = new EinbauteilPositioningResult(resultComponent, resultPipes, anschlussPoint1, anschlussPoint2);

            return result;
        }

        /// <summary>
        /// Composes the frame matrix with a displacement by the offset and reads back the
        /// translation. That gives where the point at the offset vector lands after the frame
        /// transform.
        /// </summary>
        private Point3d GetDirectionAnschlussPoint(Vector3d anschlussVector1, Matrix3d directionMatrix)
        {
            var translation = Matrix3d.Displacement(anschlussVector1);
            var transformationMatrix = directionMatrix * translation;

            var translationVector = transformationMatrix.Translation;

            var connectionPosition =
                new Point3d(translationVector.X, translationVector.Y,
                    translationVector.Z);
            return connectionPosition;
        }

        /// <summary>
        /// This base version ignores both parameters and reads the component id and layer from the
        /// fields; overrides may use them.
        /// </summary>
        protected virtual string TryGetEinbauteilComponentId(string componentId, string layer)
        {
            return ComponentDataProvider.TryGetEinbauteilComponentId(_curComponent.ComponentId,
                _curConnection.LayerId);
        }

        /// <summary>
        /// A null or empty id from the lookup ends the attempt with null.
        /// </summary>
        public override EinbauteilPositioningResult TryGetEinbauteilPositioningResult()
        {
            var einbauteilComponentId =
                TryGetEinbauteilComponentId(_curComponent.ComponentId, _curConnection.LayerId);

            if (string.IsNullOrEmpty(einbauteilComponentId))
            {
                return null;
            }

            var einbauteilPositioningResult =
                TryGetEinbauteilPositioningResult(einbauteilComponentId, _curComponent.ComponentId, _matchingLineSegment);

            return einbauteilPositioningResult;

        }
    }
}
