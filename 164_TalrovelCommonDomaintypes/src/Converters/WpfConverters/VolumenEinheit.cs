/*
 * Units for VolumenConverter; Ltr, the first member, is the default.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum VolumenEinheit
    {
        Ltr,
        M3
    }
}
