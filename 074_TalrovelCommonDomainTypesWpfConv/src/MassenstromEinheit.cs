/*
 * Four mass flow units, KgProH through LbProSec, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum MassenstromEinheit
	{
		KgProH,
		LbProH,
		LbProMin,
		LbProSec,
	}
}
