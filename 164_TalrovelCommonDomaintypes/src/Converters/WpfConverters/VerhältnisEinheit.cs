/*
 * Unit choice with Prozent and Promille; Prozent is the default value.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum VerhältnisEinheit
    {
        Prozent,
        Promille
    }
}
