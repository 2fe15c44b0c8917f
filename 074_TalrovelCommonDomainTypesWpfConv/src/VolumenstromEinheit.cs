/*
 * Ten volume flow units in litre, cubic metre and gallon variants, with implicit values 0 to 9.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum VolumenstromEinheit
	{
		LtrProMin,
		LtrProH,
		M3ProH,
		LtrProS,
		IGallonsProSec,
		IGallonsProMin,
		IGallonsProH,
		UsGallonsProSec,
		UsGallonsProMin,
		UsGallonsProH,
	}
}
