/*
 * Units for VolumenstromConverter, each handled in both of its switches.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum VolumenstromEinheit
    {
        LtrProMin,
        LtrProH,
        M3ProH,
        LtrProS
    }
}
