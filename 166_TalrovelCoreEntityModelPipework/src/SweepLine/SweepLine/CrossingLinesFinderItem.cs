/*
 * ProcessItem does nothing; crossings come from the grouping in
 * CrossingLinesFinderAlgorithm.Execute.
 */
namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
	public class CrossingLinesFinderItem : SweepLineItem
	{
		public override void ProcessItem(SweepLineItem item)
		{
		}
	}
}
