/*
 * Four Kv value units, M3ProH through LtrProH, with implicit values 0 to 3.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum KvWertEinheit
	{
		M3ProH,
		GalProM,
		UsGalProM,
		LtrProH,
	}
}
