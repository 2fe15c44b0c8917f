/*
 * Holds one sweep item per pipe or per symbol connection point and, for pipes, the set of touching
 * neighbours. ProcessItem ignores items that share this item's handle. It adds a pipe that shares
 * any end point with this pipe, and a symbol whose point lies on either end. When this item is a
 * symbol, nothing is recorded.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class LeitungsVerzweigungsItem : SweepLineItem
	{
		public LeitungsVerzweigungsItem()
		{
			LeitungsVerzweigungsItems = new HashSet<LeitungsVerzweigungsItem>();
		}

		public bool IsSymbol { get; set; }

		public bool IsPipe { get; set; }

		public CadGraphicObject CadGraphicObject { get; set; }

		public HashSet<LeitungsVerzweigungsItem> LeitungsVerzweigungsItems { get; }

		public string Handle { get; set; }

		public override void ProcessItem(SweepLineItem item)
		{
			var leitungsVerzweigungsItem = item as LeitungsVerzweigungsItem;
			// ich selber kann nicht mein Verzweiger sein
			if (this.Handle == leitungsVerzweigungsItem.Handle)
			{
				return;
			}
			if (this.IsPipe && leitungsVerzweigungsItem.IsPipe)
			{
				// All four end-point pairings are checked, so end-to-start contact counts as well
				// as end-to-end.
				if (item.LineEndPoint.IsEqualTo(this.LineEndPoint)
					|| item.LineStartPoint.IsEqualTo(this.LineEndPoint)
					|| item.LineEndPoint.IsEqualTo(this.LineStartPoint)
					|| item.LineStartPoint.IsEqualTo(this.LineStartPoint))
				{
					if (!this.LeitungsVerzweigungsItems.Contains(leitungsVerzweigungsItem))
					{
						this.LeitungsVerzweigungsItems.Add(leitungsVerzweigungsItem);
					}
				}
			}
			else if (this.IsPipe && leitungsVerzweigungsItem.IsSymbol)
			{
				if (item.Point.IsEqualTo(LineEndPoint) || item.Point.IsEqualTo(LineStartPoint))
				{
					if (!this.LeitungsVerzweigungsItems.Contains(leitungsVerzweigungsItem))
					{
						this.LeitungsVerzweigungsItems.Add(leitungsVerzweigungsItem);
					}
				}
			}
		}
	}
}
