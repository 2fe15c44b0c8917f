/*
 * Wraps a dialog id string; the internal constructor lets only this assembly create instances.
 */
namespace Talrovel.Core.Dpni.Contracts.Ui
{
	public class DialogId
	{
		public string Id { get; }

		internal DialogId(string id)
		{
			Id = id;
		}
	}
}
