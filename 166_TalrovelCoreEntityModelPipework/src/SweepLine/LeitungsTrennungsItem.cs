/*
 * Collects points that lie strictly inside a line and splits the line at them. ProcessItem records
 * another item's point when it lies on this segment but not within 0.01 of either end. CutLine
 * sorts those points together with both ends by distance from the start. It emits one piece per
 * consecutive distinct pair, keeping the layer and format.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class LeitungsTrennungsItem : SweepLineItem
	{
		readonly List<Point3d> _cutterPoints = new List<Point3d>();
		readonly List<CadLine> _cuttedLines = new List<CadLine>();
		static readonly Tolerance Tolerance = new Tolerance(0.01, 0.01);

		public IEnumerable<CadLine> CuttedLines => _cuttedLines;

		public void CutLine()
		{
			if (_cutterPoints.Count == 0)
			{
				return;
			}
			List<Point3d> points = new List<Point3d>();
			points.AddRange(_cutterPoints);
			points.Add(Line.StartPoint);
			points.Add(Line.EndPoint);
			// For example, line (0,0)-(10,0) with cutters at (7,0) and (4,0) orders to 0, 4, 7, 10
			// and gives the pieces 0-4, 4-7 and 7-10.
			var orderedPoints = points.OrderBy(x => (x - Line.StartPoint).Length).ToArray();
			for (int i = 0; i < orderedPoints.Length - 1; i++)
			{
				if (orderedPoints[i] != orderedPoints[i + 1])
				{
					_cuttedLines.Add(new CadLine(orderedPoints[i], orderedPoints[i + 1])
					{
						LayerID = Line.LayerID,
						Format = Line.Format,
					});
				}
			}
		}

		public override void ProcessItem(SweepLineItem item)
		{
			var point = item.Point;
			if (LineSegmentContainsPoint(point))
			{
				if (point.IsEqualTo(LineStartPoint, Tolerance) || point.IsEqualTo(LineEndPoint, Tolerance))
				{
					return;
				}
				_cutterPoints.Add(point);
			}
		}

		private bool LineSegmentContainsPoint(Point3d point)
		{
			return Math3d.LineSegmentContainsPoint(LineStartPoint, LineEndPoint, point);
		}
	}
}
