/*
 * Unit choice whose only member, MeterProSec, is also its default.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum StrömungsgeschwindigkeitEinheit
    {
        MeterProSec
    }
}
