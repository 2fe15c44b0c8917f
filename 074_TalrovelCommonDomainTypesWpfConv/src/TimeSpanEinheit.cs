/*
 * Time span units Milliseconds through Days, plus Ticks, with implicit values 0 to 5.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum TimeSpanEinheit
	{
		Milliseconds,
		Seconds,
		Minutes,
		Hours,
		Days,
		Ticks,
	}
}
