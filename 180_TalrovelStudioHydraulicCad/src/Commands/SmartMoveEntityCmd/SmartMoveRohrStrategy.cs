/*
 * Lets the user stretch a selected pipe segment together with the pipe network attached to it.
 * Execute wraps the segment as a JointEntity and projects the click onto it. FindJoints then walks
 * the connections from that segment and sorts them into colinear runs, which are walked further,
 * 45° or 135° branches, and other connections, collecting joint points along the way. The handles
 * of all sorted entities are highlighted and stretched with small squares around each joint point,
 * then un-highlighted. FindJoints must run before CreateJoints, because it fills the shared lists
 * that CreateJoints and the handle set read.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    public class SmartMoveRohrStrategy : SmartMoveStrategy
    {
        /// <summary>
        /// The angle tolerance in degrees used by IsAngularBranch.
        /// </summary>
        private readonly double _angleToleranceInDegree = 1;
        private List<JointEntity> _angularEntities;
        private List<JointEntity> _colinearEntities;
        /// <summary>
        /// The reference entity for both the colinear test and the branch angle; it is set at the
        /// start of each Execute call.
        /// </summary>
        private JointEntity _firstSelectedColinearJointEntity;
        private List<Point3d> _jointPoints;
        private List<JointEntity> _nonColinearEntities;
        /// <summary>
        /// Points closer than 0.001 count as equal when collecting joint points and finding a
        /// branch's far end.
        /// </summary>
        private readonly Tolerance _pointTolerance = new Tolerance(0.001, 0.001);

        public SmartMoveRohrStrategy(IExtendedCadEditor cadEditor) : base(cadEditor)
        {
        }

        public override bool Execute(CadEntity selectedEntity, Point3d? selectedPoint)
        {
            // Returns false unless the entity is a RohrsegmentEntity and a point was given.
            if (!(selectedEntity is RohrsegmentEntity rohrsegmentEntity) || selectedPoint == null)
            {
                return false;
            }

            _firstSelectedColinearJointEntity = new JointEntity(rohrsegmentEntity);
            // The stretch base point is the click projected onto the pipe.
            var nearestPointOnRohrsegmentEntitiy = FindNearestPointOnRohrsegmentEntitiy(rohrsegmentEntity, selectedPoint.Value);
            bool movedSuccessful;
            using (new OrthoModifiedSection(CadEditor, true))
            {
                FindJoints();

                // Union drops entities that appear in more than one list.
                var handlesToStretch = _colinearEntities
                    .Union(_nonColinearEntities)
                    .Union(_angularEntities)
                    .Select(r => r.RohrnetzBaseEntity.Handle).ToArray();
                CadEditor.HighLight(handlesToStretch);


                movedSuccessful =
                    CadEditor.UserActions.StartStretchHandles(handlesToStretch.Select(h => h.ToString()),
                        CreateJoints(0.05), nearestPointOnRohrsegmentEntitiy);

                // The highlight is removed before the ortho section is disposed.
                CadEditor.HighLight(handlesToStretch, false);
            }
            return movedSuccessful;
        }

        /// <summary>
        /// Builds one axis-aligned square per joint point with Z set to 0. Example: p=(10,5),
        /// distance 0.05, half 0.025 gives (9.975,4.975), (9.975,5.025), (10.025,5.025) and
        /// (10.025,4.975).
        /// </summary>
        private IEnumerable<Point3d[]> CreateJoints(double distance)
        {
            var joints = new List<Point3d[]>();
            foreach (var p in _jointPoints)
            {
                var half = distance / 2;
                var joint = new Point3d[4];
                joint[0] = new Point3d(p.X - half, p.Y - half, 0);
                joint[1] = new Point3d(p.X - half, p.Y + half, 0);
                joint[2] = new Point3d(p.X + half, p.Y + half, 0);
                joint[3] = new Point3d(p.X + half, p.Y - half, 0);
                joints.Add(joint);
            }

            return joints;
        }

        /// <summary>
        /// Resets all lists and then walks depth-first with a stack. Only colinear entities are
        /// pushed, so the walk follows straight runs and stops at branches.
        /// </summary>
        private void FindJoints()
        {
            _jointPoints = new List<Point3d>();
            _colinearEntities = new List<JointEntity>();
            _nonColinearEntities = new List<JointEntity>();
            _angularEntities = new List<JointEntity>();
            var jointEntities = new Stack<JointEntity>();
            jointEntities.Push(_firstSelectedColinearJointEntity);
            _colinearEntities.Add(_firstSelectedColinearJointEntity);
            // Both ends of the selected segment are joint points from the start.
            _jointPoints.Add(_firstSelectedColinearJointEntity.CadLine.StartPoint);
            _jointPoints.Add(_firstSelectedColinearJointEntity.CadLine.EndPoint);
            while (jointEntities.Count > 0)
            {
                var currentJointEntity = jointEntities.Pop();
                foreach (var jointEntity in currentJointEntity.GetConnectedJointEntities())
                {
                    // Connection points are recorded even for entities already classified, because
                    // this runs before the IsInAnyEntityList check.
                    var jointPoint = jointEntity.VerbindungsPunkt;
                    AddJointPointIfNotExist(jointPoint);
                    if (!jointEntity.IsPipe)
                    {
                        // For a component that is not a pipe, its block position is also a joint
                        // point.
                        var bauteilJointPoint = jointEntity.CadBlockReference.Position;
                        AddJointPointIfNotExist(bauteilJointPoint);
                    }
                    // Skipping entities already in a list prevents revisiting them and endless
                    // loops in closed networks.
                    if (IsInAnyEntityList(jointEntity))
                    {
                        continue;
                    }

                    // Colinearity is tested against the first selected segment, not the entity the
                    // walk came from.
                    if (jointEntity.IsColinearTo(_firstSelectedColinearJointEntity))
                    {
                        jointEntities.Push(jointEntity);
                        _colinearEntities.Add(jointEntity);
                    }
                    else
                    {
                        if (jointEntity.IsPipe)
                        {
                            var lineSegment = jointEntity.CadLine.LineSegment3d;
                            if (IsAngularBranch(lineSegment))
                            {
                                _angularEntities.Add(jointEntity);
                                // The branch's far end is whichever end point does not match the
                                // connection point within tolerance.
                                AddJointPointIfNotExist(lineSegment.StartPoint.IsEqualTo(jointPoint, _pointTolerance)
                                    ? lineSegment.EndPoint
                                    : lineSegment.StartPoint);
                            }
                            else
                            {
                                _nonColinearEntities.Add(jointEntity);
                            }
                        }
                        else
                        {
                            _nonColinearEntities.Add(jointEntity);
                        }
                    }
                }
            }

            // A second pass adds unclassified pipes touching an angular branch to the non-colinear
            // list, without walking further from them.
            foreach (var angularEntities in _angularEntities)
            {
                foreach (var jointEntity in angularEntities.GetConnectedJointEntities())
                {
                    if (jointEntity.IsPipe)
                    {
                        if (!IsInAnyEntityList(jointEntity))
                        {
                            _nonColinearEntities.Add(jointEntity);
                        }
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
        /// GetAngleTo gives 0 to 180 degrees after conversion, so a branch counts when it lies
        /// within 1° of 45 or 135. Example: 44.5 gives 0.5 &lt; 1, so it is true; 46 gives exactly
        /// 1, which is not below 1, so it is false.
        /// </summary>
        private bool IsAngularBranch(LineSegment3d branchLine)
        {
            var zeichenlinienVector = _firstSelectedColinearJointEntity.CadLine.LineSegment3d.AsVector();
            var angelToBranchLine =
                CadMath.RadToDeg(zeichenlinienVector.GetAngleTo(branchLine.AsVector()));
            return Math.Abs(angelToBranchLine - 45d) < _angleToleranceInDegree
                || Math.Abs(angelToBranchLine - 135d) < _angleToleranceInDegree;
        }

        /// <summary>
        /// A linear scan comparing each stored point within _pointTolerance.
        /// </summary>
        private bool IsInJointPoints(Point3d point)
        {
            foreach (var jointPoint in _jointPoints)
            {
                if (jointPoint.IsEqualTo(point, _pointTolerance))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the colinear, non-colinear and angular lists in turn with List.Contains.
        /// </summary>
        private bool IsInAnyEntityList(JointEntity entity)
        {
            if (_colinearEntities.Contains(entity))
            {
                return true;
            }

            if (_nonColinearEntities.Contains(entity))
            {
                return true;
            }

            if (_angularEntities.Contains(entity))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the entity's CadLine and returns the point on its segment closest to the click.
        /// </summary>
        private Point3d FindNearestPointOnRohrsegmentEntitiy(
            RohrsegmentEntity rohrsegmentEntity,
            Point3d selectedPoint)
        {
            var rohrsegmentCadLine = rohrsegmentEntity.GetCadObject() as CadLine;
            var lineSegment3d = rohrsegmentCadLine.LineSegment3d;
            var nearestPoint = lineSegment3d.GetClosestPointTo_(selectedPoint);
            return nearestPoint;
        }

        /// <summary>
        /// Draws a magenta polyline through the same four corners that CreateJoints builds, centred
        /// on the point with the given width, and adds it to the drawing.
        /// </summary>
        private void VisualizeJointForDebug(Point3d point, double width)
        {
            var polyline = new CadPolyLine
            {
                Format = new CadFormat(CadFormat.CadColors.Magenta, null, null)
            };

            var half = width / 2;
            var joint = new[]
            {
                new Point3d(point.X - half, point.Y - half, 0),
                new Point3d(point.X - half, point.Y + half, 0),
                new Point3d(point.X + half, point.Y + half, 0),
                new Point3d(point.X + half, point.Y - half, 0)
            };
            polyline.SetPoints(joint);
            CadEditor.Drawing.CadObjects.Add(polyline);
        }
    }

}
