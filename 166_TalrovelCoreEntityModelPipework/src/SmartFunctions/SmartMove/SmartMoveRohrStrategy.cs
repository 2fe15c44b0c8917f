/*
 * Prepares a joint-stretch move of a selected pipe segment. Execute projects the picked point onto
 * the pipe. FindJoints then walks the network from that pipe, sorts neighbours into collinear,
 * non-collinear and 45/135 degree branch lists, and collects joint points. The handles of all
 * listed entities and a small square around each joint point are handed to the editor's
 * StartJointStretchHandles while an OrthoModifiedSection is active. The lists and joint points are
 * fields rebuilt on each FindJoints call, so an instance holds only the state of its last
 * execution.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.SmartFunctions.SmartMove;
using CadColor = Talrovel.Core.CadApi.CadFormat.CadColors;
using CadFormat = Talrovel.Core.CadApi.GraphicPrimitives.CadFormat;
using CadMath = Talrovel.Core.CadApi.CadMath;
using System;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SmartFunctions.SmartMove
{
    public class SmartMoveRohrStrategy : SmartMoveStrategy
    {
        private List<JointEntity> _colinearEntities;
        private List<JointEntity> _nonColinearEntities;
        private List<JointEntity> _angularEntities;
        private List<Point3d> _jointPoints;
        /// <summary>
        /// Reference pipe for the whole search: every collinearity and angle test compares against
        /// it, not against the entity currently being processed.
        /// </summary>
        private JointEntity _firstSelectedColinearJointEntity;
        /// <summary>
        /// A branch counts as angular when its angle is within 1 degree of 45 or 135.
        /// </summary>
        private readonly double _angleToleranceInDegree = 1;
        private readonly Tolerance _pointTolerance = new Tolerance(0.001, 0.001);

        public SmartMoveRohrStrategy(ICadEditor cadEditor)
            : base(cadEditor)
        {
            
        }

        /// <summary>
        /// Returns false without doing anything unless the selection is a pipe segment and a point
        /// was given; otherwise returns what the editor's stretch action reports.
        /// </summary>
        public override bool Execute(CadEntity selectedEntity, Point3d? selectedPoint)
        {
            RohrsegmentEntity rohrsegmentToMove = selectedEntity as RohrsegmentEntity;
            if (rohrsegmentToMove == null || selectedPoint == null)
            {
                return false;
            }

            _firstSelectedColinearJointEntity = new JointEntity(rohrsegmentToMove);
            Point3d selectedPointOnRohr = FindNearestPointOnRohrsegmentEntitiy(rohrsegmentToMove, (Point3d)selectedPoint);

            bool executionSuccessful;
            using (new OrthoModifiedSection(CadEditor, true))
            {
                FindJoints();
                // Union removes duplicates by handle through the overridden Equals and GetHashCode
                // of JointEntity.
                CadHandle[] rohrnetzHandles = _colinearEntities.Union(_nonColinearEntities).Union(_angularEntities).Select(r => r.RohrnetzBaseEntity.Handle).ToArray();
                executionSuccessful = CadEditor.UserActions.StartJointStretchHandles(rohrnetzHandles.Select(h => h.ToString()), CreateJoints(0.050), selectedPointOnRohr);
            }

            return executionSuccessful;
        }

        /// <summary>
        /// Turns each joint point into a square of side distance centred on it, corners ordered
        /// lower-left, upper-left, upper-right, lower-right, with Z set to 0. E.g. distance 0.05
        /// around (1, 2) gives corners from (0.975, 1.975, 0) to (1.025, 2.025, 0).
        /// </summary>
        private IEnumerable<Point3d[]> CreateJoints(double distance)
        {
            List<Point3d[]> joints = new List<Point3d[]>();
            foreach (Point3d jointPoint in _jointPoints)
            {
                double offset = distance / 2.0;
                Point3d[] joint =
                {
                    new Point3d(jointPoint.X - offset, jointPoint.Y - offset, 0),
                    new Point3d(jointPoint.X - offset, jointPoint.Y + offset, 0),
                    new Point3d(jointPoint.X + offset, jointPoint.Y + offset, 0),
                    new Point3d(jointPoint.X + offset, jointPoint.Y - offset, 0)
                };
                joints.Add(joint);
            }
            return joints;
        }


        /// <summary>
        /// Requires _firstSelectedColinearJointEntity to be set. This is a depth-first search with
        /// a stack. Only entities collinear with the selected pipe are pushed, so the walk follows
        /// the straight run and stops at branches. The IsInAnyEntityList check puts each handle in
        /// one list at most and pushes it at most once, which ends the loop on cyclic networks.
        /// </summary>
        private void FindJoints()
        {
            _jointPoints = new List<Point3d>();
            _colinearEntities = new List<JointEntity>();
            _nonColinearEntities = new List<JointEntity>();
            _angularEntities = new List<JointEntity>();
            Stack<JointEntity> entitiesToProcess = new Stack<JointEntity>();
            entitiesToProcess.Push(_firstSelectedColinearJointEntity);
            _colinearEntities.Add(_firstSelectedColinearJointEntity);

            // Both ends of the selected pipe are always joint points.
            _jointPoints.Add(_firstSelectedColinearJointEntity.CadLine.StartPoint);
            _jointPoints.Add(_firstSelectedColinearJointEntity.CadLine.EndPoint);

            while (entitiesToProcess.Count > 0)
            {
                JointEntity processingEntity = entitiesToProcess.Pop();
                foreach (JointEntity connectedEntity in processingEntity.GetConnectedJointEntities())
                {
                    Point3d jointPointFromConnectedEntity = connectedEntity.VerbindungsPunkt;
                    // Connection points are collected before the duplicate-entity check, so a
                    // point reached from a second side is still considered; the tolerance check
                    // drops repeats.
                    AddJointPointIfNotExist(jointPointFromConnectedEntity);
                    if (!connectedEntity.IsPipe)
                    {
                        // For a fitting, its insertion point is a joint too.
                        Point3d jointPointFromBlockReference = connectedEntity.CadBlockReference.Position;
                        AddJointPointIfNotExist(jointPointFromBlockReference);
                    }

                    if (!IsInAnyEntityList(connectedEntity))
                    {
                        if (connectedEntity.IsColinearTo(_firstSelectedColinearJointEntity))
                        {
                            entitiesToProcess.Push(connectedEntity);
                            _colinearEntities.Add(connectedEntity);
                        }
                        else if (connectedEntity.IsPipe)
                        {
                            LineSegment3d branchLine = connectedEntity.CadLine.LineSegment3d;
                            if (IsAngularBranch(branchLine))
                            {
                                _angularEntities.Add(connectedEntity);
                                // The far end of an angular branch becomes a joint: whichever end
                                // does not match the connection point within tolerance.
                                if (branchLine.StartPoint.IsEqualTo(jointPointFromConnectedEntity, _pointTolerance))
                                {
                                    AddJointPointIfNotExist(branchLine.EndPoint);
                                }
                                else
                                {

                                    AddJointPointIfNotExist(branchLine.StartPoint);
                                }
                            }
                            else
                            {
                                _nonColinearEntities.Add(connectedEntity);
                            }
                        }
                        else
                        {
                            _nonColinearEntities.Add(connectedEntity);
                        }
                    }
                }
            }

            // Pipes attached to angular branches join the non-collinear list, so their handles are
            // passed to the stretch as well; fittings found there are not added.
            foreach (JointEntity angularEntity in _angularEntities)
            {
                foreach (JointEntity entity in angularEntity.GetConnectedJointEntities())
                {
                    if (entity.IsPipe && !IsInAnyEntityList(entity))
                    {
                        _nonColinearEntities.Add(entity);
                    }
                }
            }
        }

        private void AddJointPointIfNotExist(Point3d jointPoint)
        {
            if (!IsInJointPoints(jointPoint))
            {
                _jointPoints.Add(jointPoint);
            }
        }

        /// <summary>
        /// Angle between the selected pipe and the branch, in degrees. Accepting both 45 and 135
        /// makes the result independent of which way either segment is drawn, since reversing one
        /// turns 45 into 135. E.g. 44.5 passes, while 46 fails because the difference of 1 is not
        /// below the tolerance.
        /// </summary>
        private bool IsAngularBranch(LineSegment3d branchLine)
        {
            Vector3d connection1Vector = _firstSelectedColinearJointEntity.CadLine.LineSegment3d.AsVector();
            double angle = CadMath.RadToDeg(connection1Vector.GetAngleTo(branchLine.AsVector()));

            return (Math.Abs(angle - 45) < _angleToleranceInDegree || Math.Abs(angle - 135) < _angleToleranceInDegree);
        }

        /// <summary>
        /// Linear scan using the 0.001 point tolerance.
        /// </summary>
        private bool IsInJointPoints(Point3d point)
        {
            foreach (Point3d jointPoint in _jointPoints)
            {
                if (jointPoint.IsEqualTo(point, _pointTolerance))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Contains goes through the handle-based Equals of JointEntity.
        /// </summary>
        private bool IsInAnyEntityList(JointEntity entity)
        {
            if (_colinearEntities.Contains(entity)) return true;
            if (_nonColinearEntities.Contains(entity)) return true;
            if (_angularEntities.Contains(entity)) return true;
            return false;
        }

        /// <summary>
        /// Closest point on the finite pipe segment to the picked point; it becomes the base point
        /// of the stretch.
        /// </summary>
        private Point3d FindNearestPointOnRohrsegmentEntitiy(RohrsegmentEntity rohrsegmentEntity, Point3d selectedPoint)
        {
            CadLine pipe = rohrsegmentEntity.GetCadObject() as CadLine;
            LineSegment3d line = pipe.LineSegment3d;

            return line.GetClosestPointTo_(selectedPoint);
        }



        /// <summary>
        /// Adds a magenta four-point polyline around a point to the drawing, with the same corner
        /// layout as CreateJoints.
        /// </summary>
        private void VisualizeJointForDebug(Point3d point, double width)
        {
            CadPolyLine jointVisualization = new CadPolyLine() { Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(CadColor.Magenta) };
            double offset = width / 2.0;
            jointVisualization.SetPoints(new Point3d[]
            {
                new Point3d(point.X - offset, point.Y - offset, 0),
                new Point3d(point.X - offset, point.Y + offset, 0),
                new Point3d(point.X + offset, point.Y + offset, 0),
                new Point3d(point.X + offset, point.Y - offset, 0)
            });
            CadEditor.Drawing.CadObjects.Add(jointVisualization);
        }
    }
}
