/*
 * Three rain rate units, LtrPerSecHa first, with implicit values 0 to 2.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum RegenspendenEinheit
	{
		LtrPerSecHa,
		GalPerHourSqrFeet,
		UsGalPerHourSqrFeet,
	}
}
