/*
 * Area unit choices MM2 and M2, with the explicit values 0 and 1.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum FlächeEinheit
    {
        MM2 = 0,
        M2 = 1
    }
}
