/*
 * Builds the tooltip that describes the rain event of a drainage section result. It returns null
 * when the result, its RegenspendenInfo or that info's Jährlichkeit is null. Otherwise it puts the
 * text from ToRegenereignis first, then the resource format filled with rain duration in minutes,
 * return period and the rain yield shown by the globalizer.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

internal static class AbwasserTeilstreckenErgebnisExtensions
{
    public static string GetRegenereignisTooltip(this AbwasserTeilstreckenErgebnis? abwasserTeilstreckenErgebnis)
    {
        if (abwasserTeilstreckenErgebnis?.RegenspendenInfo?.Jährlichkeit is null)
            return null;

        return $"{abwasserTeilstreckenErgebnis.RegenspendenInfo.ToRegenereignis()}: {string.Format(Properties.Resources.AbwasserRegenereignisTooltip, abwasserTeilstreckenErgebnis.RegenspendenInfo.RegendauerInMinuten.ToString(), abwasserTeilstreckenErgebnis.RegenspendenInfo.Jährlichkeit.ToString(), RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(abwasserTeilstreckenErgebnis.RegenspendenInfo.Regenspende))}";
    }
}
