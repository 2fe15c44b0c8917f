using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
	public class OverlappingLineFinderAlgorithm : SweepLineAlgorithm<OverlappingLineFinderItem>
	{
		/// <summary>
		/// if this algorithm has been executed then this will give you overlapping pipes
		/// </summary>
		public IEnumerable<CadLine> OverlappedPipes
		{
			// An item overlapped several times is listed again for each overlap.
			get { return _items.Where(item => item.OverlappingItem != null).Select(item => item.OverlappingItem.Line).ToList(); }
		}
	}
}
