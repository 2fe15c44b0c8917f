/*
 * Builds composite format strings of the form "{0:F<n>}" for displaying measured values, where n
 * is the number of decimal places that the Global instance of each unit globalizer reports for a
 * chosen Precision level. Each property is a static get-only auto-property, so its initializer
 * runs once when the class is first used and the string stays fixed afterwards. Several quantities
 * share a globalizer but ask for a different precision level, which yields different decimal
 * counts for the same unit.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class FormatStringGlobalizer
{
    public static string LängeInMeter { get; } =
        CreateFormatString(LängeMGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string LängeInMm { get; } =
        CreateFormatString(LängeMmGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string VolumenstromLs { get; } =
        CreateFormatString(VolumenstromLsGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string Rohrrauhigkeit { get; } =
        CreateFormatString(RohrrauigkeitMmGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string VolumenInLtr { get; } =
        CreateFormatString(VolumenLtrGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    /// <summary>
    /// Reads the same globalizer as VolumenInLtr but with Precision.Minus2, so the two strings can
    /// show litres with different decimal counts.
    /// </summary>
    public static string VolumenInLtrSum { get; } =
        CreateFormatString(VolumenLtrGlobalizer.Global.TryGetDecimalPlaces(Precision.Minus2));

    public static string FließgeschwInMs { get; } =
        CreateFormatString(StrömungsgeschwindigkeitMsGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string DruckInHPa { get; } =
        CreateFormatString(DruckHPaGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    /// <summary>
    /// Same unit as DruckInHPa, but Precision.Plus2 gives pressure losses their own decimal count.
    /// </summary>
    public static string DruckverlustInHPa { get; } =
        CreateFormatString(DruckHPaGlobalizer.Global.TryGetDecimalPlaces(Precision.Plus2));

    public static string Wärmeleitfähigkeit { get; } = CreateFormatString(
        WärmeleitfähigkeitWmkGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string WärmeleitfähigkeitRohr { get; } = CreateFormatString(
        WärmeleitfähigkeitWmkGlobalizer.Global.TryGetDecimalPlaces(Precision.Minus1));

    public static string Temperatur { get; } =
        CreateFormatString(TemperaturGlobalizer.Global.TryGetDecimalPlaces(Precision.Standard));

    public static string Prozent { get; } =
        CreateFormatString(VerhältnisProzentGlobalizer.Global.TryGetDecimalPlaces(Precision.Minus1));

    /// <summary>
    /// Turns a decimal count into a format string, for example 2 gives "{0:F2}" because each
    /// doubled brace in the interpolated string becomes one literal brace.
    /// </summary>
    private static string CreateFormatString(int? decimalPlaces)
    {
        // If the globalizer reports no decimal places for the precision, the empty string is
        // returned instead of a format pattern.
        if (!decimalPlaces.HasValue)
        {
            return "";
        }

        return $"{{0:F{decimalPlaces.Value}}}";
    }
}
