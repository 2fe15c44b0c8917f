/*
 * Decides, for each pair of lines the sweep meets, whether one line that carries a pipe-network
 * entity is crossed by one that does not. When it is, it marks the entity-carrying item.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
	public class CrossingPointLineSweepLineItem : SweepLineItem
	{
		/// <summary>
		/// The second tolerance value, 0.001, sets how close points must be for the intersection
		/// test to count them as meeting.
		/// </summary>
		private readonly Tolerance _tolerance = new Tolerance(0.0, 0.001);

		public bool IsRohrnetzEntityAndIntersectedByLine { get; set; }

		public RohrnetzEntity RohrnetzEntity { get; set; }

		public override void ProcessItem(SweepLineItem item)
		{
			bool isRohrnetzEntityItem = false;
			bool isRohrnetzEntityAssociatedItem = false;

			var crossingPointLineSweepLineItem = item as CrossingPointLineSweepLineItem;

			if (crossingPointLineSweepLineItem.RohrnetzEntity != null)
			{
				isRohrnetzEntityItem = true;
			}

			if (RohrnetzEntity != null)
			{
				isRohrnetzEntityAssociatedItem = true;
			}

			// The XOR limits the test to mixed pairs. Pairs where both items carry an entity, or
			// neither does, are ignored.
			if (isRohrnetzEntityItem ^ isRohrnetzEntityAssociatedItem)
			{
				var point = Line.LineSegment3d.IntersectWith(item.Line.LineSegment3d, _tolerance);
				// A null result means the segments do not meet within the tolerance, so neither
				// item is flagged.
				if (point == null) return;

				// Only the item that carries the entity is flagged, whichever side of the pair it
				// is on.
				if (isRohrnetzEntityItem)
				{
					crossingPointLineSweepLineItem.IsRohrnetzEntityAndIntersectedByLine = true;
				}
				else
				{
					IsRohrnetzEntityAndIntersectedByLine = true;
				}
			}
		}
	}
}
