/*
 * Stretches the part of a schema drawing on one side of a dividing line the user draws.
 * ExecuteInternal runs only for schema drawings; it turns snap off and ortho on, makes layer "0"
 * active, and colours that layer red while SmartStretch runs. SmartStretch asks for an infinite
 * line, gets a direction from the line's angle through GetStretchDirection, and builds a box from
 * the line to one edge of the drawing extents. It then stretches the objects in that box with a
 * crossing window, using the line's start point as the base. The result of SmartStretch is
 * ignored, so any schema run returns Success.
 */
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.DrawingInfos;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using System;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{

	internal class SmartStretchFunction : DrawingFunction
	{
		public SmartStretchFunction(ICadEditor cadEditor) : base(cadEditor)
		{
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			if (Drawing.DrawingInfo.DrawingType != DrawingType.schema)
			{
				return DrawingFunctionReturnValue.Cancel;
			}

			using (new SnapModeModifiedSection(CadEditor, false))
			using (new OrthoModifiedSection(CadEditor, true))
			{
				Drawing.Layers.ActiveLayer = Drawing.Layers["0"];
				var activeLayer = Drawing.Layers.ActiveLayer;
				var oldFormat = activeLayer.Format;
				activeLayer.Format = new CadFormat(CadApi.CadFormat.CadColors.Red, null, null);
				SmartStretch();
				// The layer's format is restored only when SmartStretch returns normally.
				activeLayer.Format = oldFormat;
			}
			return DrawingFunctionReturnValue.Success;
		}

		private bool SmartStretch()
		{
			// The arrows in the prompt match the four directions that GetStretchDirection picks
			// from the line's angle.
			var promptMessage = "Trennline? ←:Unten →:Oben ↑:Links ↓:Rechts";

			CadInfiniteLine selectedLine;
			using (new ActiveLayerChangedSection(Drawing, "0"))
			{
				selectedLine = CadEditor.UserActions.StartInfiniteLine(promptMessage);
			}
			if (selectedLine == null)
			{
				return false;
			}

			var drawingExtends = Drawing.GetDrawingExtends();
			// Without extents, or with zero-size extents, there is no area to stretch, so the
			// function stops.
			if ((drawingExtends == null) || drawingExtends.IsZero())
			{
				return false;
			}

			StretchDirection stretchDirection = GetStretchDirection(selectedLine.LineSegment3d.Direction);

			var line = selectedLine.StartPoint;
			BoundingBox boundingBox;
			// The box covers the drawing on one side of the line: Down and Right run from the line
			// to the top or right edge, and Up and Left run from the bottom or left edge to the
			// line. For example, with extents (0,0)-(100,50), a line starting at (30,20) and Up,
			// the box is (0,0)-(100,20).
			switch (stretchDirection)
			{
				case StretchDirection.Down:
					boundingBox = new BoundingBox(new Point3d(drawingExtends.BottomLeft.X, line.Y, 0), new Point3d(drawingExtends.TopRight.X, drawingExtends.TopRight.Y, 0));
					break;
				case StretchDirection.Right:
					boundingBox = new BoundingBox(new Point3d(line.X, drawingExtends.BottomLeft.Y, 0), new Point3d(drawingExtends.TopRight.X, drawingExtends.TopRight.Y, 0));
					break;
				case StretchDirection.Up:
					boundingBox = new BoundingBox(new Point3d(drawingExtends.BottomLeft.X, drawingExtends.BottomLeft.Y, 0), new Point3d(drawingExtends.TopRight.X, line.Y, 0));
					break;
				case StretchDirection.Left:
					boundingBox = new BoundingBox(new Point3d(drawingExtends.BottomLeft.X, drawingExtends.BottomLeft.Y, 0), new Point3d(line.X, drawingExtends.TopRight.Y, 0));
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(stretchDirection));
			}
		
			var handlesInBox = CadEditor.UserActions.GetWindowSelection(boundingBox, true);
			// Clears the prompt left over from the line input before the stretch starts.
			CadEditor.SetPrompt("");
			if (handlesInBox == null || !handlesInBox.Any())
			{
				return false;
			}

			// The crossing-window stretch gets the handles as strings, the same box and the line's
			// start point as its base.
			var stretchSuccess = CadEditor.UserActions.StartCrossingWindowStretch(handlesInBox.Select(h => h.ToString()), boundingBox, line);
			if (!stretchSuccess)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sorts the angle into four 90-wide bins centred on 0, 90, 180 and 270: 45 gives Left, 135
		/// gives Down, 225 gives Right and 315 gives Up. Any value below 45, including a negative
		/// one, and any value of 315 or more, including one over 360, gives Up.
		/// </summary>
		private StretchDirection GetStretchDirection(Vector3d direction)
		{
			StretchDirection stretchDirection;
			var angle = CadMath.GetRotation(new Vector2d(direction.X, direction.Y), Vector2d.XAxis);
			if (angle < 45 || angle >= 315)
			{
				stretchDirection = StretchDirection.Up;
			}
			else if (angle >= 45 && angle < 135)
			{
				stretchDirection = StretchDirection.Left;
			}
			else if (angle >= 135 && angle < 225)
			{
				stretchDirection = StretchDirection.Down;
			}
			else //	(angle >= 225 && angle < 315)
			{
				stretchDirection = StretchDirection.Right;
			}

			return stretchDirection;
		}


		enum StretchDirection
		{
			Up,
			Left,
			Down,
			Right
		}
	}

}
