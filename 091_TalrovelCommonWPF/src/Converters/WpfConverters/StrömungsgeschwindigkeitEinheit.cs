/*
 * Has the single unit choice MeterProSec, value 0, which is also the enum default.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum StrömungsgeschwindigkeitEinheit
    {
        MeterProSec = 0
    }
}
