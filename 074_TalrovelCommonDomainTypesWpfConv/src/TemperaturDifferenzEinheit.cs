/*
 * Temperature difference units Kelvin and Fahrenheit, with implicit values 0 and 1.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum TemperaturDifferenzEinheit
	{
		Kelvin,
		Fahrenheit,
	}
}
