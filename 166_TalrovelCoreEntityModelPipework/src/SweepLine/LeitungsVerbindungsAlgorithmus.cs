/*
 * Merges chains of collinear pipe lines that meet end to start into one line.
 * LeitungsVerbindungsItem.ProcessItem links the items through ContiguousCollinearTo. ConnectPipes
 * starts at each chain head, erases every line along the chain and draws one line from the head's
 * start to the last line's end on the head's layer. It stores that line as a pipe segment, which
 * is buried if any erased segment was.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class LeitungsVerbindungsAlgorithmus : SweepLineAlgorithm<LeitungsVerbindungsItem>
	{
		public IEnumerable<string> ConnectPipes(IDrawing cadDocument)
		{
			List<string> handles = new List<string>();
			foreach (var item in GetLeitungsVerbindungsItems())
			{
				var start = item.LineStartPoint;
				var end = item.LineEndPoint;
				var layerId = item.Line.LayerID;
				LeitungsVerbindungsItem currentItem = item;
				bool istErdverlegt = false;
				while (currentItem != null)
				{
					if ((cadDocument.GetEntityRepository().GetEntity(currentItem.Line.Handle) as RohrsegmentEntity).IstErdVerlegt)
					{
						istErdverlegt = true;
					}
					cadDocument.CadObjects.Erase(currentItem.Line);
					end = currentItem.LineEndPoint;
					// This follows the next line through the associated item of the linked item,
					// and null ends the chain.
					currentItem = currentItem.ContiguousCollinearTo?.AssociatedItem as LeitungsVerbindungsItem;
				}
				var line = new CadLine(start, end){LayerID = layerId};
				cadDocument.CadObjects.Add(line, true);
				// An existing RohrsegmentEntity for the new handle is reused; otherwise one is
				// created and saved.
				if (!(cadDocument.GetEntityRepository().GetEntity(line.Handle) is RohrsegmentEntity cadEntity))
				{
					cadEntity = new RohrsegmentEntity {Drawing = cadDocument};
					cadEntity.Save(line);
				}
				cadEntity.IstErdVerlegt = istErdverlegt;
				cadEntity.UpdateDrawing(true, false);
				handles.Add(line.Handle);
			}
			return handles;
		}

		public IEnumerable<LeitungsVerbindungsItem> GetLeitungsVerbindungsItems()
		{
			// Only chain heads pass, meaning lines linked to a successor that are not themselves a
			// successor.
			return _items.Where(item => item.ContiguousCollinearTo != null && item.IsFirstLine);
		}

		protected override bool FilterItem(LeitungsVerbindungsItem sweepLineItem)
		{
			return sweepLineItem.IsLineStartPoint;
		}

		protected override bool ShouldContinue(LeitungsVerbindungsItem sweepLineItem, LeitungsVerbindungsItem[] sweepLineItems, int index)
		{
			return sweepLineItem.LineEndPoint.IsEqualTo(sweepLineItems[index].Point) || sweepLineItem.Point.IsEqualTo(sweepLineItems[index].Point);
		}

		public override bool CanBeRunParallel()
		{
			// ProcessItem writes to both items and, through IsFirstLine, to their partners.
			return false;
		}
	}
}
