/*
 * Pressure units Bar, HPa, Pa and Psi, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum DruckEinheit
	{
		Bar,
		HPa,
		Pa,
		Psi,
	}
}
