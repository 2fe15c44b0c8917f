/*
 * Draws a component symbol in two passes over its graphic elements: a dry run that only collects
 * the screen-space bounding box, then a real pass after the subclass has been given those bounds.
 * Each element type is reduced to rectangles, ellipses, lines or solids, with Y negated so that
 * upward source coordinates point down on screen; arcs become line segments and connections become
 * coloured circles. The protected Min/Max fields are the state shared between the passes and the
 * subclass, which also supplies colours and marker sizes.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using PointF = System.Drawing.PointF;

namespace Talrovel.Studio.SymbolReport.Services
{

	/// <summary>
	/// Walks the elements of a symbol graphic, tracks their bounds and hands the
	/// primitives to the concrete renderer.
	/// </summary>
	public abstract class SymbolRendererBase
	{
		private const double FullCircle = 2 * Math.PI;
		/// <summary>
		/// Every arc becomes exactly eight straight lines, whatever its sweep or radius.
		/// </summary>
		private const int ArcSegments = 8;

		/// <summary>
		/// Bounds in screen space, with Y already negated; NaN means no point has been seen yet.
		/// </summary>
		protected double MaxX;
		protected double MaxY;
		protected double MinX;
		protected double MinY;

		/// <summary>
		/// Called once between the two passes, before any primitive is drawn, so an implementation
		/// can prepare its canvas and coordinate mapping here.
		/// </summary>
		protected abstract void SetRenderBounds(double x1, double y1, double x2, double y2);

		protected abstract void RenderRectangle(double x, double y, double width, double height, Color? color);

		protected abstract void RenderEllipse(double cx, double cy, double radiusX, double radiusY, Color? color);

		protected abstract void RenderLine(double x1, double y1, double x2, double y2);

		internal abstract void RenderSolid(Point3D[] vertices);

		protected abstract Color GetLayerColor(string layer);

		/// <summary>
		/// The dry run only widens the bounds; the second pass draws with the same element order.
		/// Resetting the bounds first keeps the previous symbol's extent out of this one.
		/// </summary>
		protected void RenderElements(Graphic graphic)
		{
			InvalidateBounds();

			// First pass only determines the bounds
			RenderElements(graphic, true);

			if (double.IsNaN(MinX) && double.IsNaN(MaxX))
			{
				MinX = 0;
				MaxX = 1;
			}

			if (double.IsNaN(MinY) && double.IsNaN(MaxY))
			{
				MinY = 0;
				MaxY = 1;
			}

			SetRenderBounds(MinX, MinY, MaxX, MaxY);
			RenderElements(graphic, false);
		}

		private void RenderElements(Graphic graphic, bool dryRun)
		{
			// Element types not matched here are skipped without notice; later elements paint over
			// earlier ones.
			foreach (var element in graphic.Elements)
			{
				if (element is Circle circle)
				{
					RenderEllipse(circle, dryRun);
				}
				else if (element is Line line)
				{
					RenderLine(line, dryRun);
				}
				else if (element is Rectangle rectangle)
				{
					RenderRectangle(rectangle, dryRun);
				}
				else if (element is Arc arc)
				{
					RenderArc(arc, dryRun);
				}
				else if (element is Solid solid)
				{
					RenderSolid(solid, dryRun);
				}
				else if (element is Connection connection)
				{
					RenderConnection(connection, dryRun);
				}
			}

			// The origin marker is drawn in every image and also counts toward the bounds, so the
			// box always includes the area around (0,0).
			RenderOrigin(dryRun);
		}

		private void RenderSolid(Solid solid, bool dryRun)
		{
			var vertices = solid.Vertices;
			foreach (var vertex in vertices)
			{
				TransformAndCalculateMinMaxX(vertex.X);
				TransformAndCalculateMinMaxY(vertex.Y);
			}

			if (!dryRun)
			{
				// Only the bounds use transformed values; the vertices go out unchanged, so an
				// implementation has to flip Y itself.
				RenderSolid(vertices);
			}
		}

		private void RenderRectangle(Rectangle rect, bool dryRun, Color? color = null)
		{
			var left = rect.InsertionPoint.X;
			var top = rect.InsertionPoint.Y;
			var right = rect.InsertionPoint.X + rect.Width;
			var bottom = rect.InsertionPoint.Y + rect.Height;

			var x1 = TransformAndCalculateMinMaxX(left);
			var y1 = TransformAndCalculateMinMaxY(top);
			var x2 = TransformAndCalculateMinMaxX(right);
			var y2 = TransformAndCalculateMinMaxY(bottom);

			// Because Y is negated, the transformed top can lie below the bottom; Min and Abs turn
			// this into a top-left corner and positive size. Example: Y from 0 to 2 becomes 0 and
			// -2, giving y -2 and height 2.
			var x = Math.Min(x1, x2);
			var y = Math.Min(y1, y2);
			var width = Math.Abs(x2 - x1);
			var height = Math.Abs(y2 - y1);

			if (!dryRun)
			{
				RenderRectangle(x, y, width, height, color);
			}
		}

		private void RenderEllipse(Circle circle, bool dryRun, Color? color = null)
		{
			var x1 = TransformAndCalculateMinMaxX(circle.InsertionPoint.X);
			var y1 = TransformAndCalculateMinMaxY(circle.InsertionPoint.Y);
			var x2 = TransformAndCalculateMinMaxX(circle.InsertionPoint.X + circle.Width);
			var y2 = TransformAndCalculateMinMaxY(circle.InsertionPoint.Y + circle.Height);

			// Width and Height are full extents of the circle's box, so a circle 0.4 wide gets
			// radius 0.2 around the centre of the transformed corners.
			var cx = 0.5 * (x1 + x2);
			var cy = 0.5 * (y1 + y2);
			var radiusX = Math.Abs(0.5 * (x2 - x1));
			var radiusY = Math.Abs(0.5 * (y2 - y1));

			if (!dryRun)
			{
				RenderEllipse(cx, cy, radiusX, radiusY, color);
			}
		}

		private void RenderLine(Line line, bool dryRun)
		{
			var x1 = TransformAndCalculateMinMaxX(line.InsertionPoint.X);
			var x2 = TransformAndCalculateMinMaxX(line.EndPoint.X);
			var y1 = TransformAndCalculateMinMaxY(line.InsertionPoint.Y);
			var y2 = TransformAndCalculateMinMaxY(line.EndPoint.Y);

			if (!dryRun)
			{
				RenderLine(x1, y1, x2, y2);
			}
		}

		private void RenderArc(Arc arc, bool dryRun)
		{
			// The sweep is taken modulo a full turn and made positive, so segments always run from
			// StartAngle toward increasing angle. Example: start 3π/2, end π/2 gives -π, then π.
			// Equal angles give a sweep of zero, not a full circle.
			var sweep = (arc.EndAngle - arc.StartAngle) % FullCircle;
			if (sweep < 0)
			{
				sweep += FullCircle;
			}

			// Approximate the arc with straight segments
			for (var i = 0; i < ArcSegments; i++)
			{
				var startAngle = arc.StartAngle + i / (double)ArcSegments * sweep;
				var start = GetPoint(arc, startAngle);
				var endAngle = arc.StartAngle + (i + 1) / (double)ArcSegments * sweep;
				var end = GetPoint(arc, endAngle);

				var x1 = TransformAndCalculateMinMaxX(start.X);
				var y1 = TransformAndCalculateMinMaxY(start.Y);
				var x2 = TransformAndCalculateMinMaxX(end.X);
				var y2 = TransformAndCalculateMinMaxY(end.Y);

				// The points are already transformed; negating Y back lets RenderLine apply the
				// flip again and land on the same screen Y, while X passes through because its
				// transform is the identity.
				RenderLine(new Line(new Point3D(x1, -y1, 0), new Point3D(x2, -y2, 0)), dryRun);
			}
		}

		private PointF GetPoint(Arc arc, double angle)
		{
			// Angles are radians around the arc's centre at InsertionPoint.
			return new PointF(
				(float)(arc.InsertionPoint.X + Math.Cos(angle) * arc.Radius),
				(float)(arc.InsertionPoint.Y + Math.Sin(angle) * arc.Radius));
		}

		private void InvalidateBounds()
		{
			MinX = MinY = double.NaN;
			MaxX = MaxY = double.NaN;
		}

		private double TransformAndCalculateMinMaxX(double x)
		{
			// X needs no change; the call exists to widen the bounds as a side effect.
			var transformed = x;

			// The first point seeds both ends, since Math.Min or Math.Max with NaN would return
			// NaN and the bounds would never become valid.
			if (double.IsNaN(MinX))
			{
				MinX = transformed;
			}

			if (double.IsNaN(MaxX))
			{
				MaxX = transformed;
			}

			MinX = Math.Min(MinX, transformed);
			MaxX = Math.Max(MaxX, transformed);
			return transformed;
		}

		private double TransformAndCalculateMinMaxY(double y)
		{
			// Screen coordinates grow downwards
			var transformed = -y;

			if (double.IsNaN(MinY))
			{
				MinY = transformed;
			}

			if (double.IsNaN(MaxY))
			{
				MaxY = transformed;
			}

			MinY = Math.Min(MinY, transformed);
			MaxY = Math.Max(MaxY, transformed);
			return transformed;
		}

		private void RenderConnection(Connection connection, bool dryRun)
		{
			// A circle centred on the insertion point, sized by GetConnectionDiameter and coloured
			// from the first layer name, which is null when the connection has no layers.
			var diameter = GetConnectionDiameter();
			var circle = new Circle(
				new Point3D(connection.InsertionPoint.X - diameter / 2, connection.InsertionPoint.Y - diameter / 2, connection.InsertionPoint.Z),
				diameter, diameter, 0, 0, 0);
			var color = GetLayerColor(connection.Layers.FirstOrDefault());
			RenderEllipse(circle, dryRun, color);
		}

		private void RenderOrigin(bool dryRun)
		{
			// A blue square of side GetOriginExtent centred on (0,0) marks the symbol origin.
			var extent = GetOriginExtent();
			var rectangle = new Rectangle(new Point3D(-extent / 2, -extent / 2, 0), extent, extent, 0, 0, 0, 0, 0);
			RenderRectangle(rectangle, dryRun, Colors.Blue);
		}

		/// <summary>
		/// Defaults in drawing units; subclasses can scale them to the output.
		/// </summary>
		protected virtual double GetConnectionDiameter()
		{
			return 0.015;
		}

		protected virtual double GetOriginExtent()
		{
			return 0.035;
		}
	}
}
