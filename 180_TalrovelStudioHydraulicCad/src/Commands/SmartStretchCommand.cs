/*
 * Registered as "SmartStretch", this command stretches the drawing across a construction line that
 * the user draws. The user picks pt1 and draws an infinite line through it. The line's direction
 * decides which part of the model's bounding box is cut off at pt1's coordinate. A window over
 * that part selects the entities, and VectorDraw's stretch runs with pt1 as its base point. While
 * this runs, snap is off, ortho is on and layer "0" is active and shown in red. Once the infinite
 * line has been found, it is erased on every return path.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Render;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("SmartStretch")]
    public class SmartStretchCommand : CadEntityCommand
    {
        public SmartStretchCommand()
        {
            IsExecutedAsync = false;
        }

        public override void ExecuteNonInteractive()
        {
            using (new SnapModeModifiedSection(CadDocument, false))
            using (new OrthoModifiedSection(CadDocument, true))
            {
                // Layer "0" is made active before its format is changed, so the construction line
                // is drawn on it in red. The saved format is put back after SmartStretch returns.
                CadDocument.Drawing.Layers.ActiveLayer = CadDocument.Drawing.Layers["0"];
                var layer = CadDocument.Drawing.Layers.ActiveLayer;
                var tmpLayerFormat = layer.Format;
                layer.Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.Red);
                SmartStretch();
                layer.Format = tmpLayerFormat;
            }
        }

        private enum StretchDirection
        {
            Up,
            Left,
            Down,
            Right
        }

        /// <summary>
        /// These are the corner indices of stretchWindow, going clockwise from the lower left.
        /// Corners 0 and 2 are the diagonal that is passed to CmdStretch.
        /// </summary>
        private const int LowerLeft = 0;
        private const int UpperLeft = 1;
        private const int UpperRight = 2;
        private const int LowerRight = 3;

        /// <summary>
        /// Holds the temporary construction line from its creation until EraseInfinityLine removes
        /// it.
        /// </summary>
        private vdInfinityLine _infinityLine = null;

        private bool SmartStretch()
        {
            var drawing = (CadDocument as VectorDrawDocument).vdDocument;

            gPoint pt1;
            if (drawing.ActionUtility.getUserPoint(out pt1) != StatusCode.Success) return false;

            // pt2 is taken from LastPoint after this command. Together with pt1 it gives the
            // line's drawing direction.
            drawing.CommandAction.CmdXLine(pt1, "USER");

            var pt2 = drawing.LastPoint;
            // The new construction line is expected to be the last model entity. If it is not, the
            // method aborts without erasing anything.
            _infinityLine = drawing.Model.Entities.Last as vdInfinityLine;
            if (_infinityLine == null) return false;

            var boundingBox = drawing.Model.Entities.GetBoundingBox(true, true);
            // An empty, infinite or NaN box cannot set the outer edges of the window.
            if (boundingBox.IsEmpty || boundingBox.IsInfinity || boundingBox.IsNaN)
            {
                EraseInfinityLine();
                return false;
            }

            var drawingDirection = pt1.Direction(pt2);
            var stretchWindow = new gPoint[4];
            var stretchDirection = GetStretchDirection(drawingDirection);
            // For Up and Down the window spans the full width of the box and is cut at pt1.y: Down
            // keeps the part above pt1 and Up the part below it. For Left and Right it is cut at
            // pt1.x: Right keeps the part to the left and Left the part to the right. For example,
            // a box from (0,0) to (100,50) with pt1 at (30,20) and Down gives the window (0,20) to
            // (100,50).
            switch (stretchDirection)
            {
                case StretchDirection.Down:
                    stretchWindow[LowerLeft] = new gPoint(boundingBox.Left, pt1.y);
                    stretchWindow[UpperLeft] = boundingBox.UpperLeft;
                    stretchWindow[UpperRight] = new gPoint(boundingBox.Right, boundingBox.Top);
                    stretchWindow[LowerRight] = new gPoint(boundingBox.Right, pt1.y);
                    break;
                case StretchDirection.Right:
                    stretchWindow[LowerLeft] = new gPoint(boundingBox.Left, boundingBox.Bottom);
                    stretchWindow[UpperLeft] = boundingBox.UpperLeft;
                    stretchWindow[UpperRight] = new gPoint(pt1.x, boundingBox.Top);
                    stretchWindow[LowerRight] = new gPoint(pt1.x, boundingBox.Bottom);
                    break;
                case StretchDirection.Up:
                    stretchWindow[LowerLeft] = new gPoint(boundingBox.Left, boundingBox.Bottom);
                    stretchWindow[UpperLeft] = new gPoint(boundingBox.Left, pt1.y);
                    stretchWindow[UpperRight] = new gPoint(boundingBox.Right, pt1.y);
                    stretchWindow[LowerRight] = boundingBox.LowerRight;
                    break;
                case StretchDirection.Left:
                    stretchWindow[LowerLeft] = new gPoint(pt1.x, boundingBox.Bottom);
                    stretchWindow[UpperLeft] = new gPoint(pt1.x, boundingBox.Top);
                    stretchWindow[UpperRight] = new gPoint(boundingBox.Right, boundingBox.Top);
                    stretchWindow[LowerRight] = boundingBox.LowerRight;
                    break;
            }

            var selection = new vdSelection();
            selection.SetUnRegisterDocument(drawing);
            selection.Select(RenderSelect.SelectingMode.Window, new gPoints(stretchWindow));
            // With nothing in the window there is nothing to stretch, so the construction line is
            // removed and the method returns false.
            if (selection.Count == 0)
            {
                EraseInfinityLine();
                return false;
            }

            if (drawing.CommandAction.CmdStretch(selection, stretchWindow[LowerLeft], stretchWindow[UpperRight], pt1, "USER"))
            {
                EraseInfinityLine();
                return false;
            }

            EraseInfinityLine();
            return true;
        }

        /// <summary>
        /// Always true, because all interaction with the user happens inside ExecuteNonInteractive.
        /// </summary>
        public override bool GetUserInput()
        {
            return true;
        }

        /// <summary>
        /// The field is cleared after the erase, so a second call does nothing.
        /// </summary>
        private void EraseInfinityLine()
        {
            if (_infinityLine != null)
            {
                CadDocument.Drawing.CadObjects.Erase(_infinityLine.Handle.ToStringValue());
                _infinityLine = null;
            }
        }

        /// <summary>
        /// The angle between the drawing direction and the X axis is mapped to one of four sectors
        /// using degree thresholds. Below 45 or from 315 gives Up, 45 to 135 gives Left, 135 to 225
        /// gives Down, and the rest gives Right. For example, 90 gives Left.
        /// </summary>
        private StretchDirection GetStretchDirection(gPoint direction)
        {
            StretchDirection stretchDirection;
            var rotation = CadMath.GetRotation(new Teigha.Geometry.Vector2d(direction.x, direction.y),
                Teigha.Geometry.Vector2d.XAxis);
            if (rotation < 45 || rotation >= 315)
                stretchDirection = StretchDirection.Up;
            else if (rotation >= 45 && rotation < 135)
                stretchDirection = StretchDirection.Left;
            else if (rotation >= 135 && rotation < 225)
                stretchDirection = StretchDirection.Down;
            else
                stretchDirection = StretchDirection.Right;
            return stretchDirection;
        }
    }
}
