/*
 * Volume unit choices read by VolumenConverter; Ltr, value 0, is the enum default.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters;

public enum VolumenEinheit
{
    Ltr = 0, // Liter
    M3  = 1 // m³
}
