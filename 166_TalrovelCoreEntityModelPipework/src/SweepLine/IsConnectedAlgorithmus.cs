/*
 * Finds which pipe-network connection points have a partner they can connect to.
 * AddRohrnetzEntites adds one item per connection and keys it by that connection. Execute sorts
 * the items and compares each with later ones, and IsConnectedItem.ProcessItem marks both sides
 * when CanConnectToConnection holds. IsConnected reads these flags once Execute has run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class IsConnectedAlgorithmus : SweepLineAlgorithm<IsConnectedItem>
	{
		private readonly Dictionary<CadEntityConnection, IsConnectedItem> _isConnectedItemDict;

		public IsConnectedAlgorithmus()
		{
			_isConnectedItemDict = new Dictionary<CadEntityConnection, IsConnectedItem>();
		}

		public void AddRohrnetzEntites(IEnumerable<RohrnetzBaseEntity> rohrNetzEntities)
		{
			foreach (RohrnetzBaseEntity rohrNetzBaseEntity in rohrNetzEntities)
			{
				foreach (CadEntityConnection connection in rohrNetzBaseEntity.Connections)
				{
					IsConnectedItem item = AddPoint(connection.VerbindungsPunkt);
					item.SetConnectionPoint(connection.VerbindungsPunkt);
					item.EntityConnection = connection;
					_isConnectedItemDict.Add(connection, item);
				}
			}
		}

		public override void Execute()
		{
			IsConnectedItem[] sweepLineItems = _items.OrderBy(c => c).ToArray();
			Parallel.For(0, sweepLineItems.Length, i =>
			{
				IsConnectedItem sweepLineItem = sweepLineItems[i];
				// Later items are compared until one's point X exceeds this item's LineEndPoint X
				// by 0.001 or more; for example, an end X of 10 continues to a point at 10.0005
				// and stops at 10.002.
				for (int j = i + 1; j < sweepLineItems.Length && sweepLineItem.LineEndPoint.X.IsEqualOrBigger(sweepLineItems[j].Point.X); j++)
				{
					sweepLineItem.ProcessItem(sweepLineItems[j]);
				}
			});
		}

		public bool IsConnected(CadEntityConnection connection)
		{
			IsConnectedItem item;
			// A connection that was never added reports false.
			return _isConnectedItemDict.TryGetValue(connection, out item) && item.IsConnected;
		}
	}
}
