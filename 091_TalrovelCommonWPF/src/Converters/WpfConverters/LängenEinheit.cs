/*
 * Length unit choices from Meter down to Millimeter, explicitly numbered 0 to 3.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters;

public enum LängenEinheit
{
    Meter = 0,
    Dezimeter = 1,
    Zentimeter = 2,
    Millimeter = 3
}
