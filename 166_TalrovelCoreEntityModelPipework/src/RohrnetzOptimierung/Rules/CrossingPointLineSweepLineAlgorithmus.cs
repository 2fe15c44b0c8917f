/*
 * Extends the generic sweep line so that it records which pipe-network entities are crossed by
 * other lines. Lines that carry an entity are added in pairs by
 * AddConnectedPointsFromRohrnetzEntity. During the sweep, each item sets its crossing flag, and
 * GetCrossedRohrnetzEnties collects the flagged entities.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
	public class CrossingPointLineSweepLineAlgorithmus : SweepLineAlgorithm<CrossingPointLineSweepLineItem>
	{
		/// <summary>
		/// Reads flags set during processing, so call it after the sweep has run. The result is
		/// enumerated lazily over _items.
		/// </summary>
		public IEnumerable<RohrnetzEntity> GetCrossedRohrnetzEnties()
		{
			return _items
				.Where(item => item.IsRohrnetzEntityAndIntersectedByLine)
				.Select(item => item.RohrnetzEntity);
		}

		public void AddConnectedPointsFromRohrnetzEntity(RohrnetzEntity rohrnetzEntity, Point3d point1, Point3d point2)
		{
			// The entity is set on both the item and its AssociatedItem, so whichever of the pair
			// the sweep handles carries it.
			var item = AddLineWithRoundedPoints(3, new CadLine(point1, point2));
			item.RohrnetzEntity = rohrnetzEntity;
			((CrossingPointLineSweepLineItem)item.AssociatedItem).RohrnetzEntity = rohrnetzEntity;
		}
	}
}
