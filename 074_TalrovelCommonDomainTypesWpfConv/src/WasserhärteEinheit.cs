/*
 * Water hardness units InDH, InEH and InFH, with implicit values 0 to 2.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum WasserhärteEinheit
	{
		InDH,
		InEH,
		InFH,
	}
}
