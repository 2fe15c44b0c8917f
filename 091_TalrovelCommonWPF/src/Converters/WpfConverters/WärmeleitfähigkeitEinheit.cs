/*
 * Has the single unit choice WattProMeterKelvin, value 0, which is also the enum default.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters;

public enum WärmeleitfähigkeitEinheit
{
    WattProMeterKelvin = 0,
}
