/*
 * Records, for each pipe, the other pipes and network symbols that touch its ends.
 * AddRohrSegmentEntities adds pipe lines and tags their items with the line handle.
 * AddRohrnetzEntities adds one point item per symbol connection, tagged with the symbol's handle
 * and graphic object. LeitungsVerzweigungsItem.ProcessItem fills the branch sets, and
 * GetVerzweigungen gathers them by handle.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class LeitungsVerzweigungsAlgorithmus : SweepLineAlgorithm<LeitungsVerzweigungsItem>
	{
		public IEnumerable<LeitungsVerzweigungsItem> GetVerzweigungen(string handle)
		{
			// A handle can own several items, so their sets are concatenated without removing
			// duplicates.
			return _items.Where(i => i.Handle == handle).SelectMany(selectedItem => selectedItem.LeitungsVerzweigungsItems).ToList();
		}

		public void AddRohrSegmentEntities(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
		{
			// Lines that are not CadLine are skipped here.
			CadLine[] lines = rohrsegmentEntities.Select(n => n.GetCadObject() as CadLine).Where(l => l != null).ToArray();
			this.AddLines(lines);
			// Symbol items have no line and are not touched here.
			foreach (var item in _items.Where(i => i.Line != null))
			{
				item.Handle = item.Line.Handle;
				item.CadGraphicObject = null;
				item.IsPipe = true;
				item.IsSymbol = false;
			}
		}

		public void AddRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities)
		{
			foreach (var rohrnetzEntity in rohrnetzEntities)
			{
				foreach (var connection in rohrnetzEntity.Connections)
				{
					LeitungsVerzweigungsItem leitungsVerzweigungsItem = this.AddPoint(connection.VerbindungsPunkt);
					leitungsVerzweigungsItem.Handle = rohrnetzEntity.Handle;
					leitungsVerzweigungsItem.CadGraphicObject = rohrnetzEntity.GetCadObject();
					leitungsVerzweigungsItem.Line = null;
					leitungsVerzweigungsItem.IsSymbol = true;
					leitungsVerzweigungsItem.IsPipe = false;
				}
			}
		}
	}
}
