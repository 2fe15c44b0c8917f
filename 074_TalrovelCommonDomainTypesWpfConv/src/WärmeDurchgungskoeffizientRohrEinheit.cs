/*
 * Two units WattProMeterKelvin and BtuProHFtF, with implicit values 0 and 1.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum WärmeDurchgungskoeffizientRohrEinheit
	{
		WattProMeterKelvin,
		BtuProHFtF,
	}
}
