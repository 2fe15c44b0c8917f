/*
 * Declares an empty class with no members and no data.
 */
namespace Talrovel.Core.Dpni.Implementation.Shared
{
	public class OptionenChangedEvent
	{
	}
}
