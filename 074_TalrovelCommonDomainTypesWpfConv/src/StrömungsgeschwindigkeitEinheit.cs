/*
 * Flow speed units MeterProSec, FeetProSec and YardProSec, with implicit values 0 to 2.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum StrömungsgeschwindigkeitEinheit
	{
		MeterProSec,
		FeetProSec,
		YardProSec,
	}
}
