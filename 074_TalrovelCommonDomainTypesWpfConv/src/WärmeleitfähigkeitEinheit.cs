/*
 * Three thermal conductivity units, WattProMeterKelvin first, with implicit values 0 to 2.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum WärmeleitfähigkeitEinheit
	{
		WattProMeterKelvin,
		BtuInProHFt2F,
		BtuProHFtF,
	}
}
