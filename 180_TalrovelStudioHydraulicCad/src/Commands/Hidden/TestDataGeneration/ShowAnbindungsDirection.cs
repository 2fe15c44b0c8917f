/*
 * A hidden test command that asks the user to pick a pipe-network component and draws helper
 * geometry from that component's placement and its connections. Every picking method follows the
 * same chain: a pick-box selection, then an entity lookup by handle, then a cast of the entity's
 * CAD object, returning false or null as soon as one step fails. GetUserInput only runs
 * TestTryGetEinbauteilPositioningResult, which builds a direction frame at a connection point,
 * rotates it and inserts a block aligned to the result. The other methods are further experiments
 * on the same frame and on locating the nearest pipe segment, and they draw their markers on
 * TempLayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.SmartPipe.Model.Provider;
using Talrovel.Studio.Engine.CommandModel;

using Teigha.Geometry;


namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration
{
    /// <summary>
    /// Registered under the command name "sad" and hidden.
    /// </summary>
    [CommandRegistration("sad", Hidden = true)]
    public class ShowAnbindungsDirection : SpTestCommand
    {
        /// <summary>
        /// Uses a fixed connection layer and a left rotation, and passes the positioning result
        /// through as the command's success flag.
        /// </summary>
        public override bool GetUserInput()
        {
        bool result = this.TestTryGetEinbauteilPositioningResult("DEND_TW", EinbauteilRotation.Left);
        return result;
        }

        /// <summary>
        /// Picks a component and returns its block reference, or null if the pick is cancelled, the
        /// entity is not a RohrnetzEntity, or its CAD object is not a block reference.
        /// </summary>
        private CadBlockReference TryGetCadBlockRef()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return null;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return null;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return null;
            }

            return cadBlockRef;
        }

        /// <summary>
        /// Picks a pipe segment and returns its CAD line, or null if the pick is cancelled or the
        /// entity or CAD object has the wrong type.
        /// </summary>
        private CadLine TryGetCadLine()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Linie... (Enter)");

            if (selectionResult == null)
            {
                return null;
            }

            var rohrsegmentEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrsegmentEntity;

            if (rohrsegmentEntity == null)
            {
                return null;
            }

            if (!(rohrsegmentEntity.GetCadObject() is CadLine cadLine))
            {
                return null;
            }

            return cadLine;
        }

        /// <summary>
        /// Picks a drawing object directly by handle, without the entity repository, and returns it
        /// only if it is a CadCircle. Its centre serves as a point marker.
        /// </summary>
        private CadCircle TryGetPoint()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Punkt... (Enter)");

            if (selectionResult == null)
            {
                return null;
            }

            if (!(this.CadDocument.Drawing.CadObjects.GetCadObject(selectionResult.SelectionHandle) is CadCircle cadLine))
            {
                return null;
            }

            return cadLine;
        }

        /// <summary>
        /// Picks a component and replaces its block matrix with the inverse multiplied by the
        /// original. For any invertible matrix that product is the identity transform.
        /// </summary>
        private bool Test()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return false;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return false;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            var pos = cadBlockRef.Position;
            var oldMatrix = cadBlockRef.Matrix;

            var invMatrix = oldMatrix.Inverse();
            var newMatrix = invMatrix * oldMatrix;
            cadBlockRef.Matrix = newMatrix;

            // The changed matrix only reaches the drawing through this Update call.
            this.CadDocument.Drawing.CadObjects.Update(cadBlockRef);

            return true;
        }

        /// <summary>
        /// Prompts three times in a fixed order: component, pipe line, then point. It builds
        /// connection segments for the chosen connection type but only returns whether all picks
        /// succeeded.
        /// </summary>
        public bool AnbindungsPipesGenerierungsServiceTest(AnbindeLeitungsTyp anbindeLeitungsTyp)
        {
            var cadBlockRef = TryGetCadBlockRef();
            if (cadBlockRef == null)
            {
                return false;
            }

            // The pipe result is checked only after the point prompt, so the user is still asked
            // for a point even if this pick failed.
            var matchingPipe = TryGetCadLine();


            var matchingPoint = TryGetPoint();
            if (matchingPoint == null)
            {
                return false;
            }

            if (matchingPipe == null)
            {
                return false;
            }

            // Builds a frame that is horizontal in X: the X axis is the block's Y axis crossed
            // with world Z. Example: Y = (0,1,0) gives X = (0,1,0)×(0,0,1) = (1,0,0), and the
            // frame's Z becomes (0,0,1).
            var yAxis = cadBlockRef.Matrix.CoordinateSystem3d.Yaxis;
            var zAxis = Vector3d.ZAxis;
            var xAxis = yAxis.CrossProduct(zAxis);

            var origin = cadBlockRef.Position;


            var cs = new CoordinateSystem3d(Point3d.Origin, xAxis, yAxis);

            // Maps the world axes at the world origin onto the new frame at the block position, so
            // the frame is shown where the block sits.
            var newMatrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis
              , origin, cs.Xaxis, cs.Yaxis, cs.Zaxis);

            ShowCs(newMatrix);

            var matchingPoint2 = matchingPoint.CenterPoint;

            var matchingPipeLineSeg = matchingPipe.LineSegment3d;

            // For a riser, a vertical line through the picked point is projected onto the pipe
            // segment. The connection is a vertical piece up or down to the pipe's height, then a
            // straight piece to the point found.
            if (anbindeLeitungsTyp == AnbindeLeitungsTyp.SteigLeitung)
            {
                var anbindungsLine = new Line3d(matchingPoint2, Vector3d.ZAxis);
                ShowLine(anbindungsLine, CadColors.Blue, 1.0);
                var anbindingIntersections = anbindungsLine.GetClosestPointTo(matchingPipeLineSeg);
                if (anbindingIntersections == null)
                {
                    throw new Exception();
                }

                // GetClosestPointTo may return points that lie off the finite segment, so only a
                // point lying on the segment within PointCompareTolerance is accepted.
                var match = anbindingIntersections.FirstOrDefault(p => matchingPipeLineSeg.IsOn(p.Point, PointCompareTolerance));
                if (match == null)
                {
                    throw new Exception();
                }

                // Example: point (1,2,0) and match (1.5,2,3) give a vertical piece (1,2,0)→(1,2,3)
                // and then (1,2,3)→(1.5,2,3).
                var anbindungsPipeMid = new LineSegment3d(matchingPoint2, new Point3d(matchingPoint2.X, matchingPoint2.Y, match.Point.Z));
                var ursprungsPipe = new LineSegment3d(anbindungsPipeMid.EndPoint, match.Point);
            }
            else
            {

                // Otherwise the pipe run first goes horizontally at the point's height to the
                // match point's X and Y, then vertically to the match.
                var anbindungsLineZ = new Line3d(matchingPoint2, Vector3d.ZAxis);
                var anbindingIntersections = anbindungsLineZ.GetClosestPointTo(matchingPipeLineSeg);
                if (anbindingIntersections == null)
                {
                    throw new Exception();
                }

                var anbindungsLineXy = new Line3d(matchingPoint2, Vector3d.ZAxis);
                var anbindingIntersections2 = anbindungsLineXy.GetClosestPointTo(matchingPipeLineSeg);
                if (anbindingIntersections2 == null)
                {
                    throw new Exception();
                }


                // Both closest-point results must contain a point on the segment, otherwise an
                // exception ends the command.
                var match2 = anbindingIntersections2.FirstOrDefault(p => matchingPipeLineSeg.IsOn(p.Point, PointCompareTolerance));
                if (match2 == null)
                {
                    throw new Exception();
                }

                var match = anbindingIntersections.FirstOrDefault(p => matchingPipeLineSeg.IsOn(p.Point, PointCompareTolerance));
                if (match == null)
                {
                    throw new Exception();
                }


                // Example: point (1,2,0) and match (1.5,2,3) give (1,2,0)→(1.5,2,0) and then
                // (1.5,2,0)→(1.5,2,3).
                var anbindungsPipeMid = new LineSegment3d(matchingPoint2, new Point3d(match.Point.X, match.Point.Y, matchingPoint2.Z));
                var ursprungsPipe = new LineSegment3d(anbindungsPipeMid.EndPoint, match.Point);
            }





            return true;
        }

        /// <summary>
        /// Places a block at the connection on the given layer. Its orientation comes from the
        /// component's direction frame, rotated ±90° about the frame's horizontal X axis.
        /// </summary>
        private bool TestTryGetEinbauteilPositioningResult(string connectionLayer, EinbauteilRotation einbauteilRotation)
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return false;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return false;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            var rohrMatrix = cadBlockRef.Matrix;

            // A component with no connections, or none on the requested layer, gives false before
            // any geometry is built.
            if (rohrEntity.Connections.Length < 1)
            {
                return false;
            }

            var directionConnection = rohrEntity.Connections.FirstOrDefault(c => c.LayerID == connectionLayer);
            if (directionConnection == null)
            {
                return false;
            }

            // Two offsets in the frame's local XY plane, 0.05 to either side of local Y and 0.05
            // back along −Y. Once rotated they are drawn as cyan points.
            var anschlussVector1 = new Vector3d(-0.05, -0.05, 0.0);
            var anschlussVector2 = new Vector3d(0.05, -0.05, 0.0);

            var checkPosition = directionConnection.VerbindungsPunkt;


            // Get DirectionMatrix
            var yAxis1 = rohrMatrix.CoordinateSystem3d.Yaxis;
            var zAxis1 = Vector3d.ZAxis;
            var xAxis1 = yAxis1.CrossProduct(zAxis1);


            var cs = new CoordinateSystem3d(Point3d.Origin, xAxis1, yAxis1);

            var newMatrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis
              , checkPosition, cs.Xaxis, cs.Yaxis, cs.Zaxis);

            ShowCs(newMatrix);


            // Left maps to +π/2 and Right to −π/2. Any other enum value throws before anything is
            // drawn.
            var rotation = einbauteilRotation switch
            {
                EinbauteilRotation.Left => Math.PI / 2,
                EinbauteilRotation.Right => -Math.PI / 2,
                _ => throw new ArgumentOutOfRangeException(nameof(einbauteilRotation))
            };


            // The rotation axis passes through the connection point, so the frame turns in place
            // about its own X axis and its origin does not move.
            var mRotation = Matrix3d.Rotation(rotation, xAxis1, checkPosition);

            // PreMultiplyBy puts the rotation on the left, so the frame transform is applied first
            // and the rotation afterwards.
            var resultMatrix = newMatrix.PreMultiplyBy(mRotation);

            var anschlussPointDir1 = GetDirectionAnschlussPoint(anschlussVector1, resultMatrix);
            var anschlussPointDir2 = GetDirectionAnschlussPoint(anschlussVector2, resultMatrix);

            ShowPoint(anschlussPointDir1, CadColors.Cyan);
            ShowPoint(anschlussPointDir2, CadColors.Cyan);

            var cs2 = resultMatrix.CoordinateSystem3d;

            // Looks up a block definition by its first name and falls back to the second name when
            // the drawing has no block under the first.
            var newPipe = CadDocument.Drawing.Blocks["$STUDIO_DOPPELDOSE_KLEIN_PLAN_KomfortKWplan"];
            if (newPipe == null)
            {
                newPipe = CadDocument.Drawing.Blocks["$STUDIO_DOPPELDOSE_KLEIN_SCHEMA_KomfortKWschema"];
            }

            var newPipeCadRef = new CadBlockReference(newPipe, checkPosition, 1.0);

            // Aligning the world axes to cs2 rebuilds the rotated frame as a placement matrix for
            // the new block reference.
            var newMatrix3 = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis
              , cs2.Origin, cs2.Xaxis, cs2.Yaxis, cs2.Zaxis);


            // Plan drawings get an extra +π/2 turn about the frame's own X axis at its origin, on
            // top of the chosen rotation. Other drawing types keep the rotated frame unchanged.
            if (this.CadDocument.Drawing.DrawingInfo.DrawingType == DrawingType.Plan)
            {
                var rotMat = Matrix3d.Rotation(Math.PI / 2, newMatrix3.CoordinateSystem3d.Xaxis, newMatrix3.CoordinateSystem3d.Origin);
                newMatrix3 = newMatrix3.PreMultiplyBy(rotMat);
            }

            // The matrix set here replaces the position given to the constructor, so the block
            // ends up at cs2's origin with cs2's axes.
            newPipeCadRef.Matrix = newMatrix3;

            this.CadDocument.Drawing.CadObjects.Add(newPipeCadRef);

            return true;
        }

        /// <summary>
        /// Composing the frame with a pure displacement and keeping only the translation turns a
        /// local offset into a world point. Example: with no rotation and origin (2,3,0), the
        /// offset (−0.05,−0.05,0) gives (1.95,2.95,0).
        /// </summary>
        private Point3d GetDirectionAnschlussPoint(Vector3d anschlussVector1, Matrix3d directionMatrix)
        {
            var vectorMat = Matrix3d.Displacement(anschlussVector1);

            var resultMat = directionMatrix * vectorMat;

            var resultVector = resultMat.Translation;

            return new Point3d(resultVector.X, resultVector.Y, resultVector.Z);
        }


        /// <summary>
        /// Shows the block's own coordinate system, either at the block or, when placeOnConnection
        /// is set, at the connection point on the fixed layer.
        /// </summary>
        private bool AnbindungsDirectionVectorTest(bool placeOnConnection = false)
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return false;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return false;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            var matrix = cadBlockRef.Matrix;
            if (placeOnConnection)
            {
                if (rohrEntity.Connections.Length < 1)
                {
                    return false;
                }

                var directionConnection = rohrEntity.Connections.FirstOrDefault(c => c.LayerID == "DEND_TW");
                if (directionConnection == null)
                {
                    return false;
                }

                var checkPosition = directionConnection.VerbindungsPunkt;

                ShowCs(matrix, checkPosition);
            }
            else
            {
                ShowCs(matrix);
            }

            return true;
        }

        /// <summary>
        /// For each pipe segment in the drawing, marks the point on that segment closest to a
        /// vertical line through the component's connection point.
        /// </summary>
        private bool MatchingPipeDividerServiceTest()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return false;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return false;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            if (rohrEntity.Connections.Length < 1)
            {
                return false;
            }

            // SingleOrDefault throws if the component has more than one connection on this layer.
            // Zero matches give false.
            var directionConnection = rohrEntity.Connections.SingleOrDefault(c => c.LayerID == "DEND_TW");
            if (directionConnection == null)
            {
                return false;
            }

            var checkPosition = directionConnection.VerbindungsPunkt;

            //get all Pipes
            var pipeSegments = CadDocument.Drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>().ToList();
            // The first segment whose CAD object is not a line ends the method with false, but
            // markers already added for earlier segments stay in the drawing.
            foreach (var pipeSegment in pipeSegments)
            {
                if (pipeSegment.GetCadObject() is not CadLine matchingPipeLine)
                {
                    return false;
                }

                var matchingPipeLineSeg = new LineSegment3d(matchingPipeLine.StartPoint, matchingPipeLine.EndPoint);

                // The closest point must lie on the finite segment within PointEqualTolerance. Any
                // segment without such a point throws, so every pipe in the drawing must satisfy
                // this.
                var intersection1 = new Line3d(checkPosition, Vector3d.ZAxis)
                  .GetClosestPointTo(matchingPipeLineSeg)
                  .FirstOrDefault(p => matchingPipeLineSeg.IsOn(p.Point, new Tolerance(PointEqualTolerance, PointEqualTolerance)));

                if (intersection1 == null)
                {
                    throw new Exception();
                }

                var testMatchPoint = new CadCircle(intersection1.Point, 0.02) { LayerID = TempLayer, IsSolid = true, Format = new CadFormat(CadColors.WhiteBlack) };

                this.CadDocument.Drawing.CadObjects.Add(testMatchPoint);
            }

            return true;
        }

        /// <summary>
        /// Finds the nearest pipe segment that runs along the component's horizontal X direction,
        /// then draws a two-piece route from the connection to it: vertical first, then along the
        /// component's Y axis.
        /// </summary>
        private bool MatchingPipeFinderServiceTest()
        {
            var selectionResult = this.CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");

            if (selectionResult == null)
            {
                return false;
            }

            var rohrEntity = EntityRepository.GetEntity(selectionResult.SelectionHandle) as RohrnetzEntity;

            if (rohrEntity == null)
            {
                return false;
            }

            if (!(rohrEntity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            var matrix = cadBlockRef.Matrix;
            var yAxis = matrix.CoordinateSystem3d.Yaxis;
            var zAxis = Vector3d.ZAxis;
            var xAxis = yAxis.CrossProduct(zAxis);

            ShowCs(matrix);

            if (rohrEntity.Connections.Length < 1)
            {
                return false;
            }

            var directionConnection = rohrEntity.Connections.SingleOrDefault(c => c.LayerID == "DEND_TW");
            if (directionConnection == null)
            {
                return false;
            }

            var checkPosition = directionConnection.VerbindungsPunkt;

            // The plane through the connection point is spanned by the block's Y axis and world Z,
            // so its normal is parallel to the frame's X axis.
            var plane = new Plane(checkPosition, yAxis, zAxis);
            ShowPlane(directionConnection.VerbindungsPunkt, yAxis, zAxis);

            //get all Pipes
            var pipeSegments = CadDocument.Drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>().ToList();
            List<MatchingLineHelper> features = new List<MatchingLineHelper>();

            foreach (var pipeSegment in pipeSegments)
            {
                if (!(pipeSegment.GetCadObject() is CadLine matchingPipeLine))
                {
                    return false;
                }

                var matchingPipeLineVec = matchingPipeLine.LineSegment3d.AsVector();

                Point3d[] intersection1;

                // Only segments parallel to X, within a tolerance of 0.03, are intersected with
                // the plane. Those segments cross the plane instead of lying in it.
                if (matchingPipeLineVec.IsParallelTo(xAxis, new Tolerance(0.03, 0.03)))
                {
                    intersection1 = plane.IntersectWith(matchingPipeLine.LineSegment3d);
                    // A segment that ends before reaching the plane gives no intersection and is
                    // skipped. Each hit is marked and joined to the connection by a grey line.
                    if (intersection1 != null)
                    {
                        var p1 = intersection1[0];

                        var testMatchPoint = new CadCircle(p1, 0.02) { LayerID = TempLayer, IsSolid = true, Format = new CadFormat(CadColors.WhiteBlack) };

                        var directionLine = new LineSegment3d(checkPosition, p1);
                        var directionLineCadLine = new CadLine(directionLine.StartPoint, directionLine.EndPoint) { Format = new CadFormat(CadColors.LightGrey), LayerID = TempLayer };

                        this.CadDocument.Drawing.CadObjects.Add(directionLineCadLine);

                        this.CadDocument.Drawing.CadObjects.Add(testMatchPoint);

                        // The straight-line distance from the connection point is stored so that
                        // the closest candidate can be chosen later.
                        var helper = new MatchingLineHelper(matchingPipeLine.Handle.ToString(), directionLine.Length, p1);

                        features.Add(helper);
                    }
                }
            }

            Point3d? matchPoint = null;

            if (features.Any())
            {
                // The candidate with the smallest distance wins and is marked with a larger red
                // circle. Without any candidate the method returns false.
                var match = features.OrderBy(d => d.Distance).ToArray().First();
                matchPoint = match.Intersection;
                var testMatchPoint = new CadCircle(match.Intersection, 0.03) { LayerID = TempLayer, IsSolid = true, Format = new CadFormat(CadColors.Red) };
                this.CadDocument.Drawing.CadObjects.Add(testMatchPoint);
            }


            if (matchPoint == null)
            {
                return false;
            }


            // The vertical line through the connection and the line along Y through the match
            // point meet at the corner of the route. Example: connection (0,0,1), match (0,2,3)
            // and Y = (0,1,0) meet at (0,0,3).
            var startPoint = new Line3d(checkPosition, zAxis);

            var anbindungsLine = new Line3d(matchPoint.Value, yAxis);
            var intersect = startPoint.IntersectWith(anbindungsLine);

            // A null result ends the method with true and no route, while an empty result returns
            // false.
            if (intersect == null)
            {
                return true;
            }

            if (intersect.Length < 1)
            {
                return false;
            }

            var ip = intersect[0];

            var pipe1 = new CadLine(checkPosition, ip) { Format = new CadFormat(CadColors.Blue), LayerID = TempLayer };
            var pipe2 = new CadLine(ip, matchPoint.Value) { Format = new CadFormat(CadColors.Blue), LayerID = TempLayer };

            // Each piece is added only if it is longer than MinimalPipeLengthInMeter, so a
            // zero-length piece is dropped when the match is directly above, below or level with
            // the connection. draw: false is passed when adding.
            if (pipe1.Length > MinimalPipeLengthInMeter)
            {
                this.CadDocument.Drawing.CadObjects.Add(pipe1, draw: false);
            }

            if (pipe2.Length > MinimalPipeLengthInMeter)
            {
                this.CadDocument.Drawing.CadObjects.Add(pipe2, draw: false);
            }

            return true;
        }

        /// <summary>
        /// Holds one candidate pipe for the nearest-pipe search: its CAD handle as text, its
        /// distance from the connection point, and where it crosses the search plane.
        /// </summary>
        internal class MatchingLineHelper
        {
            public MatchingLineHelper(string handle, double distance, Point3d intersection)
            {
                this.Handle = handle;
                this.Distance = distance;
                this.Intersection = intersection;
            }

            public string Handle { get; }
            public double Distance { get; }
            public Point3d Intersection { get; }
        }
    }
}
