/*
 * Detects overlapping parallel lines. When another line's start lies on this line or at its start,
 * but not at its end, OverlappingItem points to whichever of the two has the shorter associated
 * line. On a tie it points to the other item.
 */
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
	public class OverlappingLineFinderItem : SweepLineItem
	{
		public SweepLineItem OverlappingItem { get; set; }

		public override void ProcessItem(SweepLineItem item)
		{
			if (!item.IsLineStartPoint)
			{
				return;
			}
			if (item.LineStartPoint.IsEqual(LineEndPoint))
			{
				return;
			}
			if (!Line.IsPointOn(item.Point) && !item.Point.IsEqual(LineStartPoint))
			{
				return;
			}
			if (!Line.IsParallelTo(item.Line))
			{
				return;
			}
			if (item.AssociatedItem.Line != null && AssociatedItem.Line != null)
			{
				OverlappingItem = AssociatedItem.Line.Length < item.AssociatedItem.Line.Length ? this : item;
			}
		}
	}
}
