/*
 * Five ratio units, Prozent through InProFt, with implicit values 0 to 4.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum VerhältnisEinheit
	{
		Prozent,
		Promille,
		Wert,
		CmProM,
		InProFt,
	}
}
