/*
 * Drives an interactive VectorDraw action that previews a block reference as a vdInsert figure
 * following the cursor. The constructor registers the referenced block, builds the figure through
 * a VectorDrawBlockReference adapter and, when a symbol direction is given, subscribes to figure
 * mouse-over and osnap events. Position updates move the insertion point, optionally locked to the
 * horizontal or vertical through a base point. Hovering a line on an allowed layer aligns the
 * figure to that line, and leaving a line rebuilds the figure's transform from its insertion point
 * without the alignment. Rotation can be added and read back.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Services.CalcMath;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.VectorDraw.Adapters;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using System;
using Talrovel.Core.CadApi.Services;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.vdEventArgs;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    internal class VectorDrawActionBlockReference : ActionEntity
    {
        /// <summary>
        /// Layer names a hovered line must belong to before the figure aligns to it.
        /// </summary>
        private readonly IEnumerable<string> _allowedLayers;
        private readonly bool _allowOrtho;
        private readonly CadBlockReference _cadBlockReference;
        private readonly VectorDrawDocument _document;
        /// <summary>
        /// Scale factor reported by the adapter at construction, reapplied whenever the figure's
        /// transform is rebuilt.
        /// </summary>
        private readonly double _initialScale;
        private readonly bool _insertToCurrentLayer;
        private readonly bool _isSchema;
        /// <summary>
        /// Ortho base point in user coordinates, matching the coordinates passed to
        /// OnMyPositionChanged.
        /// </summary>
        private readonly gPoint _orthobasePoint;
        /// <summary>
        /// Only its presence is checked, to decide whether line alignment events are subscribed.
        /// </summary>
        private readonly Vector3d? _symbolDirection;
        /// <summary>
        /// Becomes true after the first position update outside line alignment; hover alignment is
        /// ignored until then.
        /// </summary>
        private bool _hasFirstPosition;
        /// <summary>
        /// World-coordinate snap point on LineToAlign, or null when the current snap comes from
        /// anything else.
        /// </summary>
        private Point3d? _osnapPoint;

        public VectorDrawActionBlockReference(CadBlockReference cadBlockReference, VectorDrawDocument document, bool allowOrtho, Point3d orthobasePoint, Vector3d? symbolDirection, string[] allowedLayers, bool insertToCurrentLayer, bool isSchema) : base(null, document.vdDocument.ActionLayout)
        {
            _cadBlockReference = cadBlockReference;
            _document = document;
            _allowOrtho = allowOrtho;
            _symbolDirection = symbolDirection;
            _allowedLayers = allowedLayers;
            _insertToCurrentLayer = insertToCurrentLayer;
            _isSchema = isSchema;

            if (_symbolDirection.HasValue)
            {
                document.vdDocument.OnFigureMouseOver += VdDocument_OnFigureMouseOver;
                document.vdDocument.OnFilterOsnap += VdDocument_OnFilterOsnap;
            }

            // The base point is scaled by the drawing scale before conversion, so it lines up with
            // the scaled figure positions.
            var point = orthobasePoint
                .MultiplyBy(_document.Drawing.DrawingInfo.DrawingScale)
                .AsVdrawPoint();
            _orthobasePoint = point.FromWorldToUserCoordinate(_document.vdDocument);
            // The block is added to the document before the adapter builds the figure that
            // references it.
            document.Blocks.Add(cadBlockReference.ReferencedBlock);
            var adapter = document.Application.GetAdapter(cadBlockReference, document.Drawing.DrawingInfo.DrawingScale) as VectorDrawBlockReference;
            _initialScale = adapter.ScaleFactor;
          
            // Adds the reference-point flag to the action's value type.
            ValueTypeProp |= valueType.REFPOINT;


            Figure = adapter.CreateFigure(document.vdDocument) as vdInsert;
            adapter.PreAddItemAction(Figure);
            Figure.SetUnRegisterDocument(document.vdDocument);
            Figure.setDocumentDefaults();
        }

        public vdInsert Figure { get; set; }

        public override bool HideRubberLine => true;
        public override vdFigure Entity => Figure;
        public override bool needUpdate => true;

        public vdLine LineToAlign { get; private set; }


        /// <summary>
        /// Keeps _osnapPoint in step with the snap target, so it is only used while the snap lies
        /// on the aligned line.
        /// </summary>
        private void VdDocument_OnFilterOsnap(object sender, FilterOsnapEventArgs args)
        {
            var osnapPoint = args.ObjectSnap;
            if (osnapPoint.ObjectSnap is vdLine line && line == LineToAlign)
            {

                _osnapPoint = osnapPoint.GetPosition(OsnapPoint.PointCoordSystem.WCS).AsTeighaPoint();
            }
            else
            {
                _osnapPoint = null;
            }
        }

        private void VdDocument_OnFigureMouseOver(object sender, vdFigure.FigureMouseEventArgs args)
        {
            // Skips alignment before any placement and when the figure's ECS matrix is not yet
            // valid, which would make the inverse below meaningless.
            if (!_hasFirstPosition || double.IsNaN(Figure.ECSMatrix.A00))
            {
                return;
            }

            if (args.MouseAction == vdFigure.FigureMouseEventArgs.FigureMouseAction.enter)
            {
                if (!(args.Entity is vdLine vdline))
                {
                    return;
                }

                if (!_allowedLayers.Contains(vdline.Layer.Name))
                {
                    return;
                }

                LineToAlign = vdline;

                // The hovered line becomes the alignment target.
                var targetLineSegment = new LineSegment3d(vdline.StartPoint.AsTeighaPoint(), vdline.EndPoint.AsTeighaPoint());

                Matrix3d alignmentMatrix = EcsAusrichtungsService.GetEcsAusrichtung(targetLineSegment, _isSchema);
                var symbolMatrix = Figure.ECSMatrix.AsTheigaMatrix();
                var insertionPoint = Figure.InsertionPoint.AsTeighaPoint();
                // The pivot falls back to the closest point on the line, e.g. insertion (5,3) on a
                // line from (0,0) to (10,0) gives (5,0).
                insertionPoint = targetLineSegment.GetClosestPointTo(insertionPoint).Point;

                var symbolInverseMatrix = new Matrix(symbolMatrix.AsVdrawMatrix());
                symbolInverseMatrix.Invert();

                Matrix3d scalingMatrix = Matrix3d.Identity.ScaleTo(_initialScale, _initialScale, _initialScale);
                var pivotPoint = _osnapPoint ?? insertionPoint;
                // Applied right to left: the inverse removes the figure's current placement, then
                // the alignment orients it, the initial scale is restored and the displacement
                // moves it to the pivot.
                Matrix3d transformationMatrix = Matrix3d.Displacement(pivotPoint.GetAsVector())
                                                * scalingMatrix
                                                * alignmentMatrix
                                                * symbolInverseMatrix.AsTheigaMatrix();
                Figure.Transformby(transformationMatrix.AsVdrawMatrix());

                // The figure and the block reference take the hovered line's layer only when that
                // name exists in the document's layers.
                if (_insertToCurrentLayer)
                {
                    var currentLayer = _document.vdDocument.Layers.FindName(vdline.Layer.Name);
                    if (currentLayer != null)
                    {
                        Figure.Layer = currentLayer;
                        _cadBlockReference.LayerID = vdline.Layer.Name;
                    }
                }
            }
            else if (args.MouseAction == vdFigure.FigureMouseEventArgs.FigureMouseAction.out_)
            {
                if (!(args.Entity is vdLine))
                {
                    return;
                }

                // Leaving any line resets the figure, but only while an alignment is active.
                if (LineToAlign == null)
                {
                    return;
                }

                ResetFigureTransform();
                LineToAlign = null;
            }
        }

        /// <summary>
        /// Removes the current ECS and rebuilds one from the initial scale and insertion point
        /// alone, which drops any alignment rotation.
        /// </summary>
        private void ResetFigureTransform()
        {
            var symbolMatrix = Figure.ECSMatrix.AsTheigaMatrix();
            var insertionPoint = Figure.InsertionPoint.AsTeighaPoint();

            var symbolInverseMatrix = new Matrix(symbolMatrix.AsVdrawMatrix());
            symbolInverseMatrix.Invert();

            Matrix3d scalingMatrix = Matrix3d.Identity.ScaleTo(_initialScale, _initialScale, _initialScale);
            Matrix3d transformationMatrix = Matrix3d.Displacement(insertionPoint.GetAsVector())
                                            * scalingMatrix
                                            * symbolInverseMatrix.AsTheigaMatrix();

            Figure.Transformby(transformationMatrix.AsVdrawMatrix());
        }

        protected override void OnMyPositionChanged(gPoint newPositionInUserCoordinates)
        {
            // While aligned, the figure follows the snap point if there is one, otherwise the
            // cursor, and _hasFirstPosition is left unchanged.
            if (LineToAlign != null)
            {
                Figure.InsertionPoint = _osnapPoint?.AsVdrawPoint() ?? newPositionInUserCoordinates;
                return;
            }

            // Without ortho permission or with ortho mode off, the cursor position is used
            // directly.
            if (!_allowOrtho || !_document.vdDocument.OrthoMode)
            {
                Figure.InsertionPoint = newPositionInUserCoordinates;
                _hasFirstPosition = true;
                return;
            }

            var startPoint = _orthobasePoint.AsTeighaPoint();
            var endPoint = newPositionInUserCoordinates.AsTeighaPoint();
            var vector = startPoint - endPoint;

            // A cursor exactly on the base point has no direction to normalise, so it is used as
            // is.
            if (vector.IsZeroLength())
            {
                Figure.InsertionPoint = newPositionInUserCoordinates;
                _hasFirstPosition = true;
                return;
            }

            var normalVector = vector.GetNormal();

            // A mostly vertical offset keeps the base x, e.g. base (0,0) and cursor (2,5) give
            // (0,5); otherwise the base y is kept.
            if (Math.Abs(normalVector.X) < Math.Abs(normalVector.Y))
            {
                Figure.InsertionPoint = new gPoint(_orthobasePoint.x, newPositionInUserCoordinates.y, newPositionInUserCoordinates.z);
            }
            else
            {
                Figure.InsertionPoint = new gPoint(newPositionInUserCoordinates.x, _orthobasePoint.y, newPositionInUserCoordinates.z);
            }

            _hasFirstPosition = true;
        }

        public void AddRotation(double rotationInGrad)
        {
            // While aligned, the requested angle is replaced by 180 degrees, flipping the symbol
            // on the line.
            if (LineToAlign != null)
            {
                rotationInGrad = 180;
            }

            // The figure is updated before the rotation change and invalidated afterwards so it is
            // redrawn.
            Figure.Update();
            Figure.Rotation += Globals.DegreesToRadians(rotationInGrad);
            Figure.Invalidate();
        }

        /// <summary>
        /// Returns the rotation in radians, the unit AddRotation converts to.
        /// </summary>
        public double GetRotation()
        {
            return Figure.Rotation;
        }
    }
}
