/*
 * Area units MM2, M2, Ft2 and In2, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum FlächeEinheit
	{
		MM2,
		M2,
		Ft2,
		In2,
	}
}
