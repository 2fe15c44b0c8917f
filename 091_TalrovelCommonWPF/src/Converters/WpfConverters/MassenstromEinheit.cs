/*
 * Has the single unit choice KgProH, value 0, which is also the enum default.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum MassenstromEinheit
    {
        KgProH = 0
    }
}
