/*
 * Unit choice whose only member, WattProMeterKelvin, is its default.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum WärmeleitfähigkeitEinheit
    {
        WattProMeterKelvin
    }
}
