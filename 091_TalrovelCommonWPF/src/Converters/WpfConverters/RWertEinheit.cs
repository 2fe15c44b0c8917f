/*
 * Unit choices PaProM and HPaProM, with the explicit values 0 and 1.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum RWertEinheit
    {
        PaProM = 0,
        HPaProM = 1
    }
}
