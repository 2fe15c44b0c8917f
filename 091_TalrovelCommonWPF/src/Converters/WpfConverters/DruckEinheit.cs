/*
 * Unit choices Bar, HPa and Pa, with the explicit values 0, 1 and 2.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum DruckEinheit
    {
        Bar = 0,
        HPa = 1,
        Pa = 2
    }
}
