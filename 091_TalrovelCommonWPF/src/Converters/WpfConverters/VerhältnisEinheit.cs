/*
 * Ratio choices Prozent, Promille, Wert and CmProM, with the explicit values 0 to 3.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public enum VerhältnisEinheit
    {
        Prozent = 0,
        Promille = 1, 
        Wert = 2,
        CmProM = 3
    }
}
