/*
 * Volume units Ltr, M3, IGallons and UsGalllons, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum VolumenEinheit
	{
		Ltr,
		M3,
		IGallons,
		UsGalllons,
	}
}
