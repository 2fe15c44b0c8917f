using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class FormatStringGlobalizer
{
    public static string LängeInMeter { get; } =
        CreateFormatString(LängeMGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string LängeInMm { get; } =
        CreateFormatString(LängeMmGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string VolumenstromLs { get; } =
        CreateFormatString(VolumenstromLsGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string Rohrrauhigkeit { get; } =
        CreateFormatString(RohrrauigkeitMmGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string VolumenInLtr { get; } =
        CreateFormatString(VolumenLtrGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string VolumenInLtrSum { get; } =
        CreateFormatString(VolumenLtrGlobalizer.Global.TryGetDecimalPlaces(Precision.Lowest));

    public static string FließgeschwInMs { get; } =
        CreateFormatString(StrömungsgeschwindigkeitMsGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string DruckInHPa { get; } =
        CreateFormatString(DruckHPaGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string DruckverlustInHPa { get; } =
        CreateFormatString(DruckHPaGlobalizer.Global.TryGetDecimalPlaces(Precision.Highest));

    public static string Wärmeleitfähigkeit { get; } = CreateFormatString(
        WärmeleitfähigkeitWmkGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string WärmeleitfähigkeitRohr { get; } = CreateFormatString(
        WärmeleitfähigkeitWmkGlobalizer.Global.TryGetDecimalPlaces(Precision.Low));

    public static string Temperatur { get; } =
        CreateFormatString(TemperaturGlobalizer.Global.TryGetDecimalPlaces(Precision.Normal));

    public static string Prozent { get; } =
        CreateFormatString(VerhältnisProzentGlobalizer.Global.TryGetDecimalPlaces(Precision.Low));

    private static string CreateFormatString(int? decimalPlaces)
    {
        if (!decimalPlaces.HasValue)
        {
            return "";
        }

        return $"{{0:F{decimalPlaces.Value}}}";
    }
}
