/*
 * RWertConverter's unit choice; HPaProM is the only member and the default.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum RWertEinheit
    {
        HPaProM
    }
}
