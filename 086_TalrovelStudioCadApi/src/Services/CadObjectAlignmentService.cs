using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Point3d = Teigha.Geometry.Point3d;
using Matrix3d = Teigha.Geometry.Matrix3d;
using Vector3d = Teigha.Geometry.Vector3d;

namespace Talrovel.Studio.CadApi.Services
{
    /// <summary>
    /// Aligns, distributes and rotates CAD objects of the drawing by their bounding boxes. Without a target
    /// position the objects are aligned to the outermost edge (or the common center) of the set; a target
    /// position gives that edge or center instead. All changes of one call form one undo step.
    /// </summary>
    public class CadObjectAlignmentService : ICadObjectAlignmentService
    {
        private readonly ICadEditor _cadEditor;

        public CadObjectAlignmentService(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        public void AlignObjectsBottom(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.Y ?? boxes.Min(b => b.BottomLeft.Y), b => b.BottomLeft.Y, AlongY);
        }

        public void AlignObjectsLeft(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.X ?? boxes.Min(b => b.BottomLeft.X), b => b.BottomLeft.X, AlongX);
        }

        public void AlignObjectsRight(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.X ?? boxes.Max(b => b.TopRight.X), b => b.TopRight.X, AlongX);
        }

        public void AlignObjectsTop(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.Y ?? boxes.Max(b => b.TopRight.Y), b => b.TopRight.Y, AlongY);
        }

        /// <summary>
        /// Horizontal centering: the objects' centers come to lie on one vertical line.
        /// </summary>
        public void CenterObjectsHorizontal(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.X ?? Common(boxes).CenterPoint.X, b => b.CenterPoint.X, AlongX);
        }

        /// <summary>
        /// Vertical centering: the objects' centers come to lie on one horizontal line.
        /// </summary>
        public void CenterObjectsVertical(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition = null)
        {
            Align(cadHandles, boxes => targetPosition?.Y ?? Common(boxes).CenterPoint.Y, b => b.CenterPoint.Y, AlongY);
        }

        /// <summary>
        /// The outermost objects stay; the centers of the others are spaced evenly between theirs.
        /// </summary>
        public void DistributeObjectsHorizontal(IEnumerable<CadHandle> cadHandles)
        {
            Distribute(cadHandles, p => p.X, AlongX);
        }

        public void DistributeObjectsVertical(IEnumerable<CadHandle> cadHandles)
        {
            Distribute(cadHandles, p => p.Y, AlongY);
        }

        /// <summary>
        /// Rotates the objects together about the center of their common bounding box; a positive angle
        /// turns counter-clockwise.
        /// </summary>
        public void RotateObjects(IEnumerable<CadHandle> cadHandles, Winkel rotationsWinkel)
        {
            var cadObjects = GetCadObjects(cadHandles);
            if (!cadObjects.Any())
            {
                return;
            }

            var center = Common(cadObjects.Select(o => o.GetBoundingBox())).CenterPoint;
            var rotation = Matrix3d.Rotation(rotationsWinkel.InGrad * Math.PI / 180, Vector3d.ZAxis, center);
            Modify(cadObjects.Select(o => Tuple.Create(o, rotation)));
        }

        private static BoundingBox Common(IEnumerable<BoundingBox> boxes)
        {
            var common = new BoundingBox(boxes.First().BottomLeft, boxes.First().TopRight);
            foreach (var box in boxes.Skip(1))
            {
                common.Add(box);
            }

            return common;
        }

        private static Vector3d AlongX(double distance)
        {
            return new Vector3d(distance, 0, 0);
        }

        private static Vector3d AlongY(double distance)
        {
            return new Vector3d(0, distance, 0);
        }

        /// <summary>
        /// Moves each object so that its edge (or center) coordinate reaches the reference that the boxes of
        /// the set give.
        /// </summary>
        private void Align(IEnumerable<CadHandle> cadHandles, Func<BoundingBox[], double> reference, Func<BoundingBox, double> edge, Func<double, Vector3d> along)
        {
            var cadObjects = GetCadObjects(cadHandles);
            if (!cadObjects.Any())
            {
                return;
            }

            var boxes = cadObjects.Select(o => o.GetBoundingBox()).ToArray();
            var target = reference(boxes);
            Modify(cadObjects.Select((o, i) => Tuple.Create(o, Matrix3d.Displacement(along(target - edge(boxes[i]))))));
        }

        private void Distribute(IEnumerable<CadHandle> cadHandles, Func<Point3d, double> coordinate, Func<double, Vector3d> along)
        {
            var cadObjects = GetCadObjects(cadHandles)
                .Select(o => new { CadObject = o, Center = coordinate(o.GetBoundingBox().CenterPoint) })
                .OrderBy(o => o.Center)
                .ToArray();
            if (cadObjects.Length < 3)
            {
                return;
            }

            var first = cadObjects.First().Center;
            var step = (cadObjects.Last().Center - first) / (cadObjects.Length - 1);
            Modify(cadObjects.Select((o, i) => Tuple.Create(o.CadObject, Matrix3d.Displacement(along(first + i * step - o.Center)))));
        }

        private CadGraphicObject[] GetCadObjects(IEnumerable<CadHandle> cadHandles)
        {
            return _cadEditor.Drawing.CadObjects.TryGetCadObjects(cadHandles.Distinct()).Where(o => o != null).ToArray();
        }

        private void Modify(IEnumerable<Tuple<CadGraphicObject, Matrix3d>> transformations)
        {
            var drawing = _cadEditor.Drawing;
            using (var transaction = new CadTransaction(drawing))
            {
                foreach (var transformation in transformations.ToArray())
                {
                    transformation.Item1.TransformBy(transformation.Item2);
                    drawing.CadObjects.Update(transformation.Item1);
                }

                transaction.CommitTransaction();
            }
        }
    }
}
