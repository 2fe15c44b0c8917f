/*
 * Temperature units GradCelsius and GradFahrenheit, with implicit values 0 and 1.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum TemperaturEinheit
	{
		GradCelsius,
		GradFahrenheit,
	}
}
