/*
 * Finds spots where exactly four item points coincide, which are taken as crossings. Execute
 * groups the points by exact X and then exact Y, with no tolerance. It adds the first item of each
 * four-point group to CrossingLinesFinderItemList, and repeated runs add to the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
	public class CrossingLinesFinderAlgorithm : SweepLineAlgorithm<CrossingLinesFinderItem>
	{
		public List<CrossingLinesFinderItem> CrossingLinesFinderItemList;
		public CrossingLinesFinderAlgorithm()
		{
			CrossingLinesFinderItemList = new List<CrossingLinesFinderItem>();
		}

		/// <summary>
		/// Algorithmus der kreuzende Leitungen findet. 
		/// </summary>
		public override void Execute()
		{
			// suchen ob zwei Punkte auf einem 4 Eckigenkreuzungs Objekt sich befinden 
			foreach (var pointsWithXYCoordinates in _items.OrderBy(item => item.Point.X).ThenBy(item => item.Point.Y).ToList()
				.GroupBy(item => item.Point.X).Select(g => new { g.Key, yValue = g }))
			{
				foreach (var pointsWithSameXYCoordinates in pointsWithXYCoordinates.yValue.GroupBy(item => item.Point.Y).Where(g => g.Count() == 4).Select(g => new { g.Key, xValue = g }))
				{
					CrossingLinesFinderItemList.Add(pointsWithSameXYCoordinates.xValue.First());
				}
			}
		}
	}
}
