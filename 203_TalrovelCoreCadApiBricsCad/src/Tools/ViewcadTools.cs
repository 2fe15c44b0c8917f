/*
 * Provides zoom and view helpers for the BricsCAD editor, built around the current view record.
 * Extents come from entity handles, from object ids or from model space. The handle and
 * model-space versions return them in current UCS coordinates. Zoom expects world coordinates and
 * moves them into the view's eye frame through WorldToEye before setting the view's width, height
 * and center. Each zoom variant reads the current view, changes it and writes it back with
 * SetCurrentView.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Extents3d = Teigha.DatabaseServices.Extents3d;

namespace Talrovel.Core.CadApi.BricsCad.Tools
{
    /// <summary>
    /// https://forums.autodesk.com/t5/net/how-to-zoom-programmitcally-in-autocad/td-p/5207611
    /// </summary>
    public static class ViewcadTools
    {
        private const double ZoomScaling = 1.1;  // A value greater than 1.0 adds padding to the zoom area.

        public static Extents3d? TryGetExtentsFromHandles(Document document, IEnumerable<string> handles)
        {
            var combinedExtents = new Extents3d();

            var database = document.Database;
            var editor = document.Editor;

            // onlyNulls stays true until the first resolvable handle, whose extents replace the
            // default value instead of being merged, so the default never enters the union. For
            // example, extents (0,0)-(2,2) and (5,1)-(6,4) combine to (0,0)-(6,4).
            var onlyNulls = true;
            
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                foreach (var handle in handles)
                {
                    // Handles are hex text, so a non-hex string makes Convert.ToInt64 throw, while
                    // a null or erased id is simply skipped.
                    var longValue = Convert.ToInt64(handle, 16);
                    var dHandle = new Handle(longValue);
                    var objectId = database.GetObjectId(false, dHandle, 0);

                    if (objectId.IsNull || objectId.IsErased)
                    {
                        continue;
                    }

                    using (var entity = (Entity)transaction.GetObject(objectId, OpenMode.ForRead))
                    {
                        var extents = entity.GeometricExtents;
                        if (onlyNulls)
                        {
                            combinedExtents = extents;
                        }
                        else
                        {
                            combinedExtents.AddPoint(extents.MinPoint);
                            combinedExtents.AddPoint(extents.MaxPoint);
                        }

                        onlyNulls = false;
                    }
                }

                transaction.Commit();
            }

            if (onlyNulls)
            {
                return null;
            }

            // Moves the world-space box into the current UCS by applying the inverse of the UCS
            // matrix.
            combinedExtents.TransformBy(editor.CurrentUserCoordinateSystem.Inverse());

            return combinedExtents;
        }

        /// <summary>
        /// Uses the model-space Bounds when present. An empty model space leaves the default
        /// Extents3d, which is still transformed into the current UCS.
        /// </summary>
        public static Extents3d GetDocumentExtents(this Document document)
        {
            var documentExtents = new Extents3d();
            var database = document.Database;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                using (var btr = (BlockTableRecord)transaction.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead))
                {
                    if (btr.Bounds.HasValue)
                    {
                        documentExtents = btr.Bounds.Value;
                    }
                }
                transaction.Commit();
            }

            documentExtents.TransformBy(document.Editor.CurrentUserCoordinateSystem.Inverse());

            return documentExtents;
        }

        /// <summary>
        /// Gets the view matrix representing that transform that converts the world eye into the view eye
        /// </summary>
        /// <see cref="adndevblog.typepad.com/autocad/2013/03/understanding-autocad-cameraeye-target-viewdir-using-net-api.html"/>
        public static Matrix3d EyeToWorld(this ViewTableRecord view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view == null");
            }

            // The matrices apply right to left. PlaneToWorld aligns the eye plane with the view
            // direction, the displacement moves its origin to the target, and the rotation by the
            // negative twist about the view direction through the target undoes the view's twist.
            return Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target) *
                    Matrix3d.Displacement(view.Target - Point3d.Origin) *
                    Matrix3d.PlaneToWorld(view.ViewDirection);
        }

        public static Matrix3d WorldToEye(this ViewTableRecord view)
        {
            return EyeToWorld(view).Inverse();
        }

        public static void Zoom(this Editor editor, Extents3d extents)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor == null");
            }

            using (var view = editor.GetCurrentView())
            {
                // The extents must be in world coordinates. Once in eye coordinates, a box
                // (0,0)-(10,4) gives width 10, height 4 and center (5,2).
                extents.TransformBy(view.WorldToEye());

                view.Width = extents.MaxPoint.X - extents.MinPoint.X;
                view.Height = extents.MaxPoint.Y - extents.MinPoint.Y;
                view.CenterPoint = new Point2d(
                    (extents.MaxPoint.X + extents.MinPoint.X) / 2.0,
                    (extents.MaxPoint.Y + extents.MinPoint.Y) / 2.0);

                editor.SetCurrentView(view);
            }
        }

        /// <summary>
        /// Pans so the given world point becomes the view center, and divides height and width by
        /// scale. A scale of 2 halves both and zooms in, 0.5 doubles them, and the default 1 only
        /// pans.
        /// </summary>
        public static void ZoomCenter(this Editor editor, Point3d center, double scale = 1D)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor == null");
            }

            using (var view = editor.GetCurrentView())
            {
                center = center.TransformBy(view.WorldToEye());

                view.Height /= scale;
                view.Width /= scale;
                view.CenterPoint = new Point2d(center.X, center.Y);

                editor.SetCurrentView(view);
            }
        }

        public static void ZoomObjects(this Editor editor, IEnumerable<ObjectId> objectIds)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor == null");
            }

            using (var transaction = editor.Document.TransactionManager.StartTransaction())
            {
                var extList = new List<Extents3d>();

                foreach (var objectId in objectIds)
                {
                    // Skips ids whose class is not an Entity. At least one entity must remain,
                    // because Aggregate throws InvalidOperationException on an empty list.
                    if (!objectId.ObjectClass.IsDerivedFrom(Teigha.Runtime.RXObject.GetClass(typeof(Entity))))
                    {
                        continue;
                    }

                    using (var entity = (Entity)transaction.GetObject(objectId, OpenMode.ForRead))
                    {
                        extList.Add(entity.GeometricExtents);
                    }
                }

                // Folds all boxes into one: each step widens the running copy with the next box
                // and passes it on.
                var extents = extList.Aggregate((e1, e2) =>
                {
                    e1.AddExtents(e2);
                    return e1;
                });

                Zoom(editor, extents);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Works like ZoomCenter without moving the center: a scale of 2 shows half the width and
        /// half the height.
        /// </summary>
        public static void ZoomScale(this Editor editor, double scale)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor == null");
            }

            using (var view = editor.GetCurrentView())
            {
                view.Width /= scale;
                view.Height /= scale;

                editor.SetCurrentView(view);
            }
        }

        public static void ZoomWindow(this Editor editor, Point3d minPoint, Point3d maxPoint)
        {
            var ls = new LineSegment3d(minPoint, maxPoint);

            // Adding this padding makes our zoom view a little bigger than the minimum 
            // of the ViewTableRecord
            ls.ScaleBy(ZoomScaling, ls.MidPoint);

            // For corners (0,0,0) and (10,10,0), the scaled segment runs from (-0.5,-0.5,0) to
            // (10.5,10.5,0), and that becomes the zoom extents.
            var ext3d = new Extents3d(ls.StartPoint, ls.EndPoint);
            Zoom(editor, ext3d);
        }

        public static void CenterHandles(this Editor editor, IEnumerable<string> handles)
        {
            var minMaxPoints = TryGetExtentsFromHandles(editor.Document, handles);

            if (!minMaxPoints.HasValue)
            {
                return;
            }

            var vector = minMaxPoints.Value.MaxPoint - minMaxPoints.Value.MinPoint;
            var center = minMaxPoints.Value.MinPoint + vector * 0.5;
            // TryGetExtentsFromHandles returns the center in UCS coordinates, so it is turned back
            // into world coordinates before ZoomCenter. For extents (0,0)-(4,2) the center is
            // (2,1). Nothing happens when no handle resolves.
            center = center.TransformBy(editor.CurrentUserCoordinateSystem);
            editor.ZoomCenter(center);
        }

        /// <summary>
        /// Sets the view from the X and Y of the corners with no eye-space transform. Because of
        /// Math.Abs and the midpoint formula, corner order does not matter: (10,4) and (0,0) give
        /// center (5,2), width 10 and height 4.
        /// </summary>
        public static void ZoomWindow2(Editor editor, Point3d minPoint, Point3d maxPoint)
        {
            Point2d lowerLeft = new Point2d(minPoint.X, minPoint.Y);
            Point2d upperRight = new Point2d(maxPoint.X, maxPoint.Y);

            // Set the current view using the ViewTableRecord

            using (ViewTableRecord view = editor.GetCurrentView())
            {
                view.CenterPoint = lowerLeft + ((upperRight - lowerLeft) / 2.0);
                view.Height = Math.Abs(upperRight.Y - lowerLeft.Y);
                view.Width = Math.Abs(upperRight.X - lowerLeft.X);
                editor.SetCurrentView(view);
            }
        }
    }
}
