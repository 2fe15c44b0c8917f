/*
 * Units for LeistungConverter, mapped to FromWatt/InWatt or FromKW/InKW.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum LeistungEinheit
    {
        W,
        kW
    }
}
