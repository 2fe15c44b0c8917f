/*
 * Heat flow units WattProMeter and BtuProHFt, with implicit values 0 and 1.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum WärmestromRohrEinheit
	{
		WattProMeter,
		BtuProHFt,
	}
}
