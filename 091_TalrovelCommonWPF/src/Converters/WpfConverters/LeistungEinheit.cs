/*
 * Unit choices W and kW, with the explicit values 0 and 1.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum LeistungEinheit
    {
        W = 0,
        kW = 1
    }
}
