/*
 * Eight length units, Meter through Miles, with implicit values 0 to 7.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum LängenEinheit
	{
		Meter,
		Dezimeter,
		Zentimeter,
		Millimeter,
		Feet,
		Inch,
		Yards,
		Miles,
	}
}
