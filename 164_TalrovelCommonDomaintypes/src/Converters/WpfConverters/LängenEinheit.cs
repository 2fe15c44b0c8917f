/*
 * Units DurchmesserValueConverter uses for parsing and showing a Durchmesser.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum LängenEinheit
    {
        Meter,
        Dezimeter,
        Zentimeter,
        Millimeter
    }
}
