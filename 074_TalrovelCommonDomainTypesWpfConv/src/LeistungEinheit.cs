/*
 * Power units W, kW, BtuProH and KbtuProH, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum LeistungEinheit
	{
		W,
		kW,
		BtuProH,
		KbtuProH,
	}
}
