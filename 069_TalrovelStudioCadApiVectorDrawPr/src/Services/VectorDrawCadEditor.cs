/*
 * Adapts a VectorDrawDocument to the ICadEditor contract. Many members forward to that document or
 * to its underlying vdDocument, while the class itself adds highlight bookkeeping, draw-order
 * changes, UCS alignment and zoom-window arithmetic. Drawing coordinates are multiplied by
 * Drawing.DrawingInfo.DrawingScale before they become VectorDraw points and then view coordinates,
 * so zoom and centering work in scaled units. The highlight methods share one list of handles,
 * which lets HighLightNone undo earlier highlights. Figures are looked up by handle, and missing
 * or deleted ones come back as null and are skipped.
 */
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Ui.Wpf;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.CadApi.CodeSections;
using VectorDraw.Professional.Utilities;
using System;
using Teigha.Geometry;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.CadFormat;
using System.Windows.Threading;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services
{
    public class VectorDrawCadEditor : ICadEditor
    {
        readonly VectorDrawDocument _vectorDrawDocument = null;
        /// <summary>
        /// Handles highlighted through this editor since the last reset; HighLightNone walks this
        /// list to switch their highlight off, then empties it.
        /// </summary>
        List<CadHandle> _highlightedHandles = new List<CadHandle>();
       
        public VectorDrawCadEditor(VectorDrawDocument vectorDrawDocument)
        {
            _vectorDrawDocument = vectorDrawDocument;
        }

        public IDrawing Drawing
        {
            get { return _vectorDrawDocument.Drawing; }
        }

        public bool IgnorePerspectiveSelectionHandling { get; set; }


        public bool IsExternalCadEditor { get { return false; } }

        public CadDocumentProperties Properties
        {
            get { return _vectorDrawDocument.Properties; }
        }

        public ICadUserActions UserActions
        {
            get { return _vectorDrawDocument.UserActions; }
        }

        /// <summary>
        /// One value sets both grid and snap spacing on both axes, so snapping lands on grid lines;
        /// for example 2.5 sets GridSpaceX, GridSpaceY, SnapSpaceX and SnapSpaceY to 2.5.
        /// </summary>
        public void AdjustGrid(double gridSpace)
        {
            _vectorDrawDocument.Properties.GridSpaceX = gridSpace;
            _vectorDrawDocument.Properties.GridSpaceY = gridSpace;
            _vectorDrawDocument.Properties.SnapSpaceX = gridSpace;
            _vectorDrawDocument.Properties.SnapSpaceY = gridSpace;
        }

        public void AdjustLimits()
        {
            _vectorDrawDocument.AdjustLimits();
        }

        public void AlignUcs(LineSegment3d lineSeg)
        {
            Point3d startPoint = lineSeg.StartPoint;
            Point3d endPoint = lineSeg.EndPoint;

            // This segment keeps the start point and only the Y of the end point, so its vector
            // runs purely along Y and serves as the reference direction for the angle.
            LineSegment3d verticalLineSegment = new LineSegment3d(startPoint, new Point3d(startPoint.X, endPoint.Y, startPoint.Z));

            Vector3d lineSegVector = lineSeg.AsVector();
            Vector3d lineVector = verticalLineSegment.AsVector();
            // The rotation axis is perpendicular to both the segment and the Y axis; for a segment
            // from (0,0,0) to (1,1,0) the cross product (1,1,0) x (0,1,0) gives (0,0,1).
            Vector3d zAxis = lineSegVector.CrossProduct(Vector3d.YAxis);

            // GetAngleTo measures from the segment to the Y reference around zAxis; in the example
            // that is 45 degrees, stored here as -45.
            double angle = -lineSegVector.GetAngleTo(lineVector, zAxis);

            var ucs = GetUcs();
            var translation = ucs.Translation;
            // The second negation turns the angle back to +45 degrees in the example.
            // Matrix3d.Rotation starts from identity, so the new UCS keeps only the old origin and
            // drops any earlier rotation.
            var newUcs = Matrix3d.Rotation(angle * -1, zAxis, new Point3d(translation.X, translation.Y, translation.Z));
            SetUcs(newUcs);
        }

        public void ClearMarkersAndHighlights()
        {
            // Erasing the marker objects and resetting the highlights both happen inside the
            // IgnoreCadDocumentModificationsSection scope, which is disposed when the using block
            // ends.
            using (new IgnoreCadDocumentModificationsSection(_vectorDrawDocument.Drawing, false))
            {
                var markerFilter = _vectorDrawDocument.CreateFilter(new[] { "TalrovelTemporaryLayerId" });
                _vectorDrawDocument.CadObjects.Erase(markerFilter);
                HighLightNone();
            }
        }

        /// <summary>
        /// Moves each found, undeleted figure to index 0 of the active layout's entity list.
        /// Because every move goes to the front, the last handle ends up first: for handles A, B
        /// the order becomes B, A, then the rest. Null handles and handles without a live figure
        /// are skipped.
        /// </summary>
        public void DrawFirst(CadHandleCollection cadHandleCollection)
        {
            foreach (var handle in cadHandleCollection)
            {
                if (handle != null)
                {
                    var vdFigure = _vectorDrawDocument.FindFigureFromUndeletedHandle(handle.ToString());
                    if (vdFigure != null)
                    {
                        _vectorDrawDocument.vdDocument.ActiveLayOut.Entities.RemoveItem(vdFigure);
                        _vectorDrawDocument.vdDocument.ActiveLayOut.Entities.InsertAt(0, vdFigure);
                    }
                }
            }
        }

        public CadHandle[] GetSelectedHandles()
        {
            return (from h in _vectorDrawDocument.GetSelectedHandles()
                    select new CadHandle(h)).ToArray();
        }

        public Matrix3d GetUcs()
        {
            return _vectorDrawDocument.GetUcs();
        }

        /// <summary>
        /// With highLight true, earlier highlights are switched off first and the new handles are
        /// recorded, so only the latest set stays highlighted. With false, the handles are only
        /// unhighlighted and the tracking list is left as is, which lets HighLightNone iterate that
        /// list safely. When highLight is true, handles is enumerated twice.
        /// </summary>
        public void HighLight(IEnumerable<CadHandle> handles, bool highLight = true)
        {
            if (highLight)
            {
                HighLightNone();
                _highlightedHandles.AddRange(handles);
            }

            foreach (var handle in handles)
            {
                var figure = FindFigureFromUndeletedHandle((string)handle);
                if (figure != null) figure.HighLight = highLight;
            }
        }

        /// <summary>
        /// Same rule for a single handle: a true value replaces all earlier highlights with this
        /// one handle.
        /// </summary>
        public void HighLight(CadHandle handle, bool highLight = true)
        {
            if (highLight)
            {
                HighLightNone();
                _highlightedHandles.Add(handle);
            }

            var figure = FindFigureFromUndeletedHandle((string)handle);
            if (figure != null) figure.HighLight = highLight;
        }

        /// <summary>
        /// Clear runs after the loop because HighLight with false reads this list while
        /// unhighlighting.
        /// </summary>
        public void HighLightNone()
        {
            HighLight(_highlightedHandles, false);
            _highlightedHandles.Clear();
        }

        public void Redraw()
        {
            _vectorDrawDocument.vdDocument.Redraw(false);
        }

        public void Regen()
        {
            _vectorDrawDocument.Regenerate();
        }

        public void RequestRedraw()
        {
            _vectorDrawDocument.vdDocument.Redraw(true);
        }

        public void SetPrompt(string prompt)
        {
            _vectorDrawDocument.vdDocument.Prompt(prompt);
        }

        public void SetSelectedHandles(IEnumerable<CadHandle> handles)
        {
            _vectorDrawDocument.SetSelectedHandles(handles);
        }

        public void SetSystemVar(string sysVarName, double value)
        {
        }

        public void SetUcs(Matrix3d ucsMatrix)
        {
            _vectorDrawDocument.SetUcs(ucsMatrix);
        }

        public void ShowTextStyleEditor()
        {
            VectorDraw.Professional.Dialogs.frmTextStyle.Show(_vectorDrawDocument.vdDocument);
            _vectorDrawDocument.vdDocument.Redraw(false);
        }

        public void SwitchToModelSpace()
        {
            Dispatcher.CurrentDispatcher.ExecuteInUiThread(() =>
            {
                _vectorDrawDocument.vdDocument.ActiveLayOut = _vectorDrawDocument.vdDocument.Model;
            });
        }

        public CadHandle TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference,
            out bool cancelled, out Keys cancelKeyCode1, out bool isLineAligned, double rotationStepInDegree = 0.0,
            bool insert = true, bool isMirrored = false, bool disableUndo = true, Vector3d? symbolDirection = null, IEnumerable<string> allowedLayers = null, bool insertToCurrentLayer = false)
        {
            Keys cancelKeyCode = Keys.None;

            string result = _vectorDrawDocument.UserActions.TryInsertBlockReference("Einfügepunkt ?",
               cadBlockReference, out cancelKeyCode, 45.0, true, isMirrored, false);

            // Only the Escape key counts as a cancel; any other key code is still passed back
            // through cancelKeyCode1, and isLineAligned is always false.
            cancelled = cancelKeyCode == Keys.Escape;
            cancelKeyCode1 = cancelKeyCode;
            isLineAligned = false;

            return (CadHandle)result;
        }

        public CadHandle TryInsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Point3d orthobasePoint, bool insert = true)
        {
            throw new NotSupportedException();
        }

        public void ViewCenter(Point3d point)
        {
            // The point is scaled by DrawingScale, converted to a VectorDraw point and mapped into
            // view coordinates before it becomes ViewCenter; with scale 100, (1,2,0) becomes
            // (100,200,0) before the view mapping.
            _vectorDrawDocument.vdDocument.ViewCenter = point.MultiplyBy(Drawing.DrawingInfo.DrawingScale).AsVdrawPoint().FromWorldToViewCoordinate(_vectorDrawDocument.vdDocument);
            _vectorDrawDocument.vdDocument.Redraw(false);
        }

        public void ViewCenter(CadHandleCollection handles)
        {
            var boundingBox = handles.GetGraphicObjects().GetBoundingBox();

            // An empty bounding box leaves the view unchanged instead of centering on its center
            // point.
            if (boundingBox.IsEmpty())
                return;

            ViewCenter(boundingBox.CenterPoint);
        }


        /// <summary>
        /// Wraps the single handle in a collection bound to Drawing and uses the collection
        /// overload without an all-entities box.
        /// </summary>
        public void Zoom(CadHandle handle, double zoomFactor = 1.0, double minFactor = 0.0)
        {
            var testColl = new CadHandleCollection(Drawing);
            testColl.Add(handle);

            Zoom(testColl, zoomFactor, minFactor, null);
        }

        public void Zoom(CadHandleCollection handlesToZoom, double zoomFactor = 1.0, double minFactor = 0.0, BoundingBox boundingBoxAllEntities = null)
        {
            // An empty collection returns before any bounding box is computed.
            if (!handlesToZoom.Any())
                return;

            // The box is scaled the same way as in ViewCenter. ZoomService gets the same
            // DrawingScale plus the zoom and minimum factors, and when it returns null the view is
            // left unchanged.
            var boundingBox = handlesToZoom.GetGraphicObjects().GetBoundingBox().MultiplyBy(Drawing.DrawingInfo.DrawingScale);

            var points = new ZoomService(Drawing.DrawingInfo.DrawingScale).TryGetZoomPoints(boundingBox.AsVdrawBoundingBox(), zoomFactor, minFactor, boundingBoxAllEntities == null ? null : boundingBoxAllEntities.AsVdrawBoundingBox());

            if (points != null)
            {
                var topRight = points.Item1.FromWorldToViewCoordinate(_vectorDrawDocument.vdDocument);
                var bottomLeft = points.Item2.FromWorldToViewCoordinate(_vectorDrawDocument.vdDocument);

                var tolerance = Drawing.DrawingInfo.DrawingScale / 10;
                // If the window is narrower or shorter than a tenth of DrawingScale, both corners
                // are moved by half of DrawingScale on both axes. With scale 1 and a single point
                // at x 10, topRight.x becomes 9.5 and bottomLeft.x becomes 10.5, which gives a
                // window one unit wide instead of zero.
                if (Math.Abs(topRight.x - bottomLeft.x) < tolerance || Math.Abs(topRight.y - bottomLeft.y) < tolerance)
                {
                    var correction = Drawing.DrawingInfo.DrawingScale / 2;
                    topRight.x -= correction;
                    topRight.y -= correction;
                    bottomLeft.x += correction;
                    bottomLeft.y += correction;
                }

                _vectorDrawDocument.vdDocument.ZoomWindow(topRight, bottomLeft);
                _vectorDrawDocument.vdDocument.Redraw(true);
            }

        }

        public void Zoom(Point3d center, double windowWidth)
        {
            // Builds a box around center with windowWidth passed for both dimensions, scales it by
            // DrawingScale and zooms to its corners in view coordinates; unlike the handle
            // overloads, no Redraw call follows.
            var boundingBox = new BoundingBox(center, windowWidth, windowWidth).MultiplyBy(Drawing.DrawingInfo.DrawingScale);
            _vectorDrawDocument.vdDocument.ZoomWindow(boundingBox.BottomLeft.AsVdrawPoint().FromWorldToViewCoordinate(_vectorDrawDocument.vdDocument), boundingBox.TopRight.AsVdrawPoint().FromWorldToViewCoordinate(_vectorDrawDocument.vdDocument));
        }

        public void ZoomAll()
        {
            _vectorDrawDocument.vdDocument.ZoomAll();
            _vectorDrawDocument.vdDocument.Redraw(true);
        }

        /// <summary>
        /// Returns null both when no vdFigure has that handle and when the figure is marked
        /// deleted, so callers need only one null check.
        /// </summary>
        vdFigure FindFigureFromUndeletedHandle(string handle)
        {
            var figure = _vectorDrawDocument.vdDocument.FindFromHandle(new VectorDraw.Professional.vdObjects.vdHandle(handle), typeof(vdFigure)) as VectorDraw.Professional.vdPrimaries.vdFigure;
            if (figure == null || figure.Deleted)
            {
                return null;
            }

            return figure;
        }
    }
}
