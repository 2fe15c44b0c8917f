/*
 * Flow unit choices read by VolumenstromConverter; LtrProMin, value 0, matches the converter's
 * constructor default.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters;

public enum VolumenstromEinheit
{
    LtrProMin = 0,
    LtrProH = 1,
    M3ProH = 2,
    LtrProS  = 3,
}
