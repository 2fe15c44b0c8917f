using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	/// <summary>
	/// One item per connection point; IsConnected is set by its own pass or by another item's pass.
	/// </summary>
	public class IsConnectedItem : SweepLineItem
	{
		public CadEntityConnection EntityConnection { get; set; }
		public bool IsConnected { get; set; }

		public override void ProcessItem(SweepLineItem item)
		{
			var isConnectedItem = item as IsConnectedItem;
			if (isConnectedItem != null)
			{
				// ich schließe mich selber aus
				if (EntityConnection == isConnectedItem.EntityConnection)
				{
					return;
				}
				// Pairs whose items are both already marked are skipped so the connect check runs
				// at most until one partner is found.
				if (IsConnected && isConnectedItem.IsConnected)
				{
					return;
				}
				if (EntityConnection.CanConnectToConnection(isConnectedItem.EntityConnection))
				{
					isConnectedItem.IsConnected = true;
					IsConnected = true;
				}
			}
		}
	}
}
